// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart, which Mono does not
// implement (Chart.BeginInit throws NotImplementedException). Only the members that
// GraphControl uses are here. The chart paints its area's back colour, the enabled grids and
// each series as a line of its points inside the axes' minimum and maximum.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Line exists here, and OnPaint draws every series as a polyline whatever its ChartType
    /// is. The real enum has many chart types, each drawn in its own way.
    /// </summary>
    public enum SeriesChartType { Line }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Legends and each axis's LabelStyle are only stored here. Nothing paints legends or axis
        /// labels, which the real chart draws.
        /// </summary>
        public List<object> Legends { get; } = new List<object>();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; }

        public Chart()
        {
            DoubleBuffered = true;
            Series = new SeriesCollection(this);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;
            ChartArea area = ChartAreas[0];
            RectangleF outer = area.Position.Of(ClientRectangle);
            RectangleF plot = area.InnerPlotPosition.Of(Rectangle.Round(outer));
            using (Brush back = new SolidBrush(area.BackColor))
                e.Graphics.FillRectangle(back, plot);

            DrawGrid(e.Graphics, area.AxisX, plot, true);
            DrawGrid(e.Graphics, area.AxisY, plot, false);

            e.Graphics.SetClip(plot);
            foreach (Series series in Series)
            {
                PointF[] points = series.Points.Select(p => new PointF(
                    plot.Left + (float)area.AxisX.Scale(p.XValue) * plot.Width,
                    plot.Bottom - (float)area.AxisY.Scale(p.YValue) * plot.Height)).ToArray();
                if (points.Length < 2)
                    continue;
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                    e.Graphics.DrawLines(pen, points);
            }
            e.Graphics.ResetClip();
        }

        static void DrawGrid(Graphics g, Axis axis, RectangleF plot, bool vertical)
        {
            foreach (Grid grid in new[] { axis.MajorGrid, axis.MinorGrid })
            {
                if (!grid.Enabled || grid.Interval <= 0 || axis.Maximum <= axis.Minimum)
                    continue;
                using (Pen pen = new Pen(grid.LineColor))
                {
                    // At most a line a pixel, so a tiny interval cannot stall the paint.
                    double step = Math.Max(grid.Interval, (axis.Maximum - axis.Minimum) / Math.Max(1, vertical ? plot.Width : plot.Height));
                    for (double v = Math.Ceiling(axis.Minimum / step) * step; v <= axis.Maximum; v += step)
                    {
                        float f = (float)axis.Scale(v);
                        if (vertical)
                            g.DrawLine(pen, plot.Left + f * plot.Width, plot.Top, plot.Left + f * plot.Width, plot.Bottom);
                        else
                            g.DrawLine(pen, plot.Left, plot.Bottom - f * plot.Height, plot.Right, plot.Bottom - f * plot.Height);
                    }
                }
            }
        }
    }

    public class ChartArea
    {
        public ChartArea(string name) { Name = name; }
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition(0, 0, 100, 100);
        public ElementPosition Position { get; set; } = new ElementPosition(0, 0, 100, 100);
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea this[string name] => this.First(a => a.Name == name);
    }

    /// <summary>A rectangle in percent of the element that holds it.</summary>
    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        internal RectangleF Of(Rectangle r) =>
            new RectangleF(r.Left + r.Width * X / 100, r.Top + r.Height * Y / 100, r.Width * Width / 100, r.Height * Height / 100);
    }

    public class Axis
    {
        /// <summary>
        /// Fixed defaults of 0 and 100 apply here, while the real Axis defaults Minimum and Maximum
        /// to NaN and fits them to the data. Points outside this range are clipped away in OnPaint.
        /// </summary>
        public double Minimum { get; set; } = 0;
        public double Maximum { get; set; } = 100;
        /// <summary>
        /// This stub never reads Axis.Interval, while in the real chart it spaces the axis labels
        /// and grid lines.
        /// </summary>
        public double Interval { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>Where a value lies between Minimum (0) and Maximum (1).</summary>
        internal double Scale(double value) => Maximum > Minimum ? (value - Minimum) / (Maximum - Minimum) : 0;
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Series
    {
        public Series(string name) { Name = name; Points = new DataPointCollection(this); }
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; }
        internal Chart Chart;
    }

    public class SeriesCollection : List<Series>
    {
        readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public new void Add(Series series)
        {
            series.Chart = chart;
            base.Add(series);
            chart.Invalidate();
        }

        public new void Clear()
        {
            base.Clear();
            chart.Invalidate();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public void AddXY(double x, double y)
        {
            Add(new DataPoint { XValue = x, YValue = y });
            series.Chart?.Invalidate();
        }

        public new void Clear()
        {
            base.Clear();
            series.Chart?.Invalidate();
        }
    }
}
