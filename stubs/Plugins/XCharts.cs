// Stand-in for the XCharts asset (the v1/v2 API, namespace XCharts): a chart that keeps its
// series, their data and the x axis labels, without drawing them. GetIndexAction is the customised
// chart's hook that maps a value to its index on the axis.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace XCharts
{
    public enum SerieType
    {
        Line,
    }

    public enum LineType
    {
        Smooth,
    }

    public class MainComponent
    {
        public bool show { get; set; } = true;
    }

    public class Location
    {
        public enum Align
        {
            TopRight,
        }

        public Align align { get; set; }
        public float top { get; set; }
        public float right { get; set; }
    }

    public class Legend : MainComponent
    {
        public Location location { get; set; } = new Location();
    }

    public class Axis : MainComponent
    {
        public readonly List<string> data = new List<string>();
        public int splitNumber { get; set; }

        public void ClearData()
        {
            data.Clear();
        }
    }

    public class XAxis : Axis
    {
    }

    public class Serie
    {
        public readonly List<double> data = new List<double>();
        public string name { get; set; }
        public SerieType type { get; set; }
        public LineType lineType { get; set; }
    }

    public class Series
    {
        public readonly List<Serie> list = new List<Serie>();

        public Serie GetSerie(int index)
        {
            return index >= 0 && index < list.Count ? list[index] : null;
        }
    }

    public class BaseChart : UIBehaviour
    {
        public Legend legend { get; } = new Legend();
        public Series series { get; } = new Series();

        public Serie AddSerie(SerieType type, string serieName = null, bool show = true)
        {
            var serie = new Serie { type = type, name = serieName };
            series.list.Add(serie);
            return serie;
        }

        public bool AddData(int serieIndex, double data, string dataName = null)
        {
            var serie = series.GetSerie(serieIndex);
            if (serie == null)
            {
                return false;
            }
            serie.data.Add(data);
            return true;
        }

        /// <summary>Removes the series and the axis labels.</summary>
        public virtual void RemoveData()
        {
            series.list.Clear();
        }
    }

    public class CoordinateChart : BaseChart
    {
        public List<XAxis> xAxes { get; } = new List<XAxis> { new XAxis(), new XAxis() };
        public Func<float, float> GetIndexAction { get; set; }

        public void AddXAxisData(string category, int xAxisIndex = 0)
        {
            xAxes[xAxisIndex].data.Add(category);
        }

        public override void RemoveData()
        {
            base.RemoveData();
            foreach (var axis in xAxes)
            {
                axis.ClearData();
            }
        }
    }

    public class LineChart : CoordinateChart
    {
    }
}
