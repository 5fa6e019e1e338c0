// Stand-in for the XCharts asset's bar chart: it holds the categories of its x axis and the data
// of its series (the series exist as the chart's art sets them up), and draws each bar as a child
// text "Bar<i>" (the tooltip's formatter, {b} the category, {c<n>} the value of series n).
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace XCharts
{
    public class Axis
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

        public void ClearData()
        {
            data.Clear();
        }
    }

    public class Series
    {
        private readonly List<Serie> mList = new List<Serie>();

        public Serie GetSerie(int index)
        {
            while (mList.Count <= index)
            {
                mList.Add(new Serie());
            }
            return mList[index];
        }
    }

    public class BarChart : UIBehaviour
    {
        public Axis xAxis0 { get; } = new Axis();
        public Axis yAxis1 { get; } = new Axis();
        public Series series { get; } = new Series();
        public Tooltip tooltip { get; } = new Tooltip();

        private readonly List<GameObject> mBars = new List<GameObject>();

        public void AddXAxisData(string category)
        {
            xAxis0.data.Add(category);
        }

        public void AddData(int serieIndex, double value)
        {
            series.GetSerie(serieIndex).data.Add(value);
        }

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
