// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's chart throws
// NotImplementedException from BeginInit, EndInit and Points.AddXY. A chart is a renderer, so this
// one only holds what Form1 gives it and draws nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum AxisType { Primary, Secondary }

    public enum MarkerStyle { None, Circle }

    public enum ChartValueType { Auto, Date }

    public enum DateTimeIntervalType { Auto, Days }

    public enum ChartColorPalette { None, Bright }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();

        public List<Legend> Legends { get; } = new List<Legend>();

        /// <summary>
        /// The library's SeriesCollection rejects a second series with a name already used; this
        /// plain list accepts it, and FindByName returns the first match.
        /// </summary>
        public SeriesCollection Series { get; } = new SeriesCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public string Title { get; set; }

        public Font TitleFont { get; set; }

        public Color TitleForeColor { get; set; }

        public double Interval { get; set; }

        public bool IsReversed { get; set; }

        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; }

        public AxisType XAxisType { get; set; }

        public ChartValueType XValueType { get; set; }

        public int MarkerSize { get; set; }

        public MarkerStyle MarkerStyle { get; set; }

        public Color Color { get; set; }

        public Color ShadowColor { get; set; }

        public ChartColorPalette Palette { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        public Series FindByName(string name)
        {
            return Find(series => series.Name == name);
        }
    }

    /// <summary>Each point is its x and y value.</summary>
    public class DataPointCollection : List<object[]>
    {
        /// <summary>
        /// The library's AddXY stores a DataPoint with its values converted to numbers; this one
        /// keeps the two objects as given.
        /// </summary>
        public int AddXY(object xValue, object yValue)
        {
            Add(new[] { xValue, yValue });
            return Count - 1;
        }
    }
}
