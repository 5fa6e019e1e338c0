// Stand-in for the XCharts asset (the v1/v2 API, namespace XCharts): charts that hold the
// categories of their x axis and the data of their series, without drawing lines. The bar chart
// draws each bar as a child text "Bar<i>" (the tooltip's formatter, {b} the category, {c<n>} the
// value of series n); a bar chart's series exist as the chart's art sets them up, a line chart's
// are added. GetIndexAction is the customised chart's hook that maps a value to its index on the
// axis.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using TMPro;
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
        public enum AxisMinMaxType
        {
            Default,
            MinMax,
            Custom,
        }

        internal readonly List<string> data = new List<string>();

        public AxisMinMaxType minMaxType;
        public float min;
        public float max;
        public int splitNumber;
        public AxisLabel axisLabel = new AxisLabel();

        public void ClearData()
        {
            data.Clear();
        }
    }

    public class XAxis : Axis
    {
    }

    public class AxisLabel
    {
        public string formatter;
    }

    public class Tooltip
    {
        public string formatter;
    }

    public class Serie
    {
        internal readonly List<double> data = new List<double>();

        public string name { get; set; }
        public SerieType type { get; set; }
        public LineType lineType { get; set; }

        public void ClearData()
        {
            data.Clear();
        }
    }

    public class Series
    {
        internal readonly List<Serie> mList = new List<Serie>();

        public Serie GetSerie(int index)
        {
            while (mList.Count <= index)
            {
                mList.Add(new Serie());
            }
            return mList[index];
        }
    }

    public class BaseChart : UIBehaviour
    {
        public Legend legend { get; } = new Legend();
        public Series series { get; } = new Series();
        public Tooltip tooltip { get; } = new Tooltip();

        public Serie AddSerie(SerieType type, string serieName = null, bool show = true)
        {
            var serie = new Serie { type = type, name = serieName };
            series.mList.Add(serie);
            return serie;
        }

        public bool AddData(int serieIndex, double value, string dataName = null)
        {
            series.GetSerie(serieIndex).data.Add(value);
            return true;
        }

        /// <summary>Removes the series and the axis labels.</summary>
        public virtual void RemoveData()
        {
            series.mList.Clear();
        }
    }

    public class CoordinateChart : BaseChart
    {
        public List<XAxis> xAxes { get; } = new List<XAxis> { new XAxis(), new XAxis() };
        public XAxis xAxis0 => xAxes[0];
        public Axis yAxis1 { get; } = new Axis();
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

    public class BarChart : CoordinateChart
    {
        private readonly List<GameObject> mBars = new List<GameObject>();

        // Draws the bars once a frame, from the data as it stands.
        private void Update()
        {
            for (int i = 0; i < xAxis0.data.Count; i++)
            {
                if (mBars.Count <= i)
                {
                    var bar = new GameObject("Bar" + i);
                    bar.transform.SetParent(transform, false);
                    bar.AddComponent<TextMeshProUGUI>();
                    mBars.Add(bar);
                }
                mBars[i].SetActive(true);
                mBars[i].GetComponent<TextMeshProUGUI>().text = Label(i);
            }
            for (int i = xAxis0.data.Count; i < mBars.Count; i++)
            {
                mBars[i].SetActive(false);
            }
        }

        private string Label(int index)
        {
            string text = string.IsNullOrEmpty(tooltip.formatter) ? "{b}: {c0}" : tooltip.formatter;
            text = text.Replace("{b}", xAxis0.data[index]);
            return Regex.Replace(text, @"\{c(\d+)\}", m =>
            {
                var data = series.GetSerie(int.Parse(m.Groups[1].Value)).data;
                return index < data.Count ? data[index].ToString("0.##", CultureInfo.InvariantCulture) : "";
            });
        }
    }
}
