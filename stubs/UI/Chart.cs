// Stand-in for the vendor chart library (SELBERO.Chart.Controls, SELBERO.Chart.Classes): a time chart
// with one date/time X axis, value axes left and right, line data sets and a draggable range marker.
// Written from the callers in src/UI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELBERO.Chart.Classes;

namespace SELBERO.Chart.Classes.Internal
{
    public enum enumChartLegendPosition { Left }
}

namespace SELBERO.Chart.Classes
{
    /// <summary>FollowNewValues: a newer value moves the window along; Auto: the window spans all values; Fixed: it stays.</summary>
    public enum enumChartScaleMode { FollowNewValues, Auto, Fixed }
    public enum enumChartType { Line }
    public enum enumYAxisPosition { Left, Right }

    public class ChartXAxisDateTime
    {
        public ChartXAxisDateTime(string name) { Name = name; }

        public string Name { get; }
        public int NumberOfTickmarks { get; set; }
        public bool ShowTickLines { get; set; }
        public bool Visible { get; set; } = true;
        public enumChartScaleMode ScaleMode { get; set; }
        public DateTime MinValue { get; private set; }
        public DateTime MaxValue { get; private set; }

        public void SetRange(DateTime min, DateTime max) { MinValue = min; MaxValue = max; }

        internal void Include(DateTime t)
        {
            if (ScaleMode == enumChartScaleMode.FollowNewValues && t > MaxValue)
                SetRange(MinValue + (t - MaxValue), t);
            else if (ScaleMode == enumChartScaleMode.Auto)
                SetRange(t < MinValue ? t : MinValue, t > MaxValue ? t : MaxValue);
        }
    }

    public class ChartYAxis
    {
        public ChartYAxis(string name) { Name = name; }

        public string Name { get; }
        public string Legend { get; set; }
        public Internal.enumChartLegendPosition LegendPosition { get; set; }
        public bool ShowTickMarks { get; set; }
        public bool ShowTickLines { get; set; }
        public float TickmarkOffset { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; } = 100;
        public int AxisWidth { get; set; } = 40;
        public int NumberOfTickmarks { get; set; }
        public bool TicMarcRotateText { get; set; }
        public bool ScrollArea { get; set; }
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Black;
        public Dictionary<float, string> AxisTickmarks { get; set; }
        public enumYAxisPosition AxisPosition { get; set; }
    }

    public struct ChartValue
    {
        public ChartValue(DateTime time, float value) { Time = time; Value = value; }
        public DateTime Time { get; }
        public float Value { get; }
    }

    public class ChartDataset
    {
        public ChartDataset(string name, ChartXAxisDateTime xAxis, ChartYAxis yAxis) { Name = name; XAxis = xAxis; YAxis = yAxis; }

        public string Name { get; }
        public ChartXAxisDateTime XAxis { get; }
        public ChartYAxis YAxis { get; }
        public Color Color { get; set; }
        public enumChartType ChartType { get; set; }
        public bool Visible { get; set; } = true;
        public List<ChartValue> ValueList { get; private set; } = new List<ChartValue>();
        internal Control Owner;

        public void AddValue(DateTime time, float value)
        {
            ValueList.Add(new ChartValue(time, value));
            XAxis.Include(time);
            Owner?.Invalidate();
        }

        /// <summary>Shows the values of another data set (shared, not copied).</summary>
        public void SetValueList(List<ChartValue> values)
        {
            ValueList = values;
            if (values.Count > 0) { XAxis.Include(values[0].Time); XAxis.Include(values[values.Count - 1].Time); }
            Owner?.Invalidate();
        }

        public void ClearValues()
        {
            ValueList = new List<ChartValue>();
            Owner?.Invalidate();
        }
    }

    /// <summary>A marked time range on a chart; the user moves it by clicking where its middle should be.</summary>
    public class ChartScrollXArea
    {
        public ChartScrollXArea(string name, ChartXAxisDateTime axis) { Name = name; }

        public string Name { get; }
        public bool Visible { get; set; } = true;
        public DateTime MinValue { get; private set; }
        public DateTime MaxValue { get; private set; }
        public event EventHandler RangeChanged;

        public void SetRange(DateTime min, DateTime max) { MinValue = min; MaxValue = max; }

        internal void MoveTo(DateTime middle)
        {
            TimeSpan half = TimeSpan.FromTicks((MaxValue - MinValue).Ticks / 2);
            SetRange(middle - half, middle + half);
            RangeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace SELBERO.Chart.Controls
{
    public class ChartControl : UserControl
    {
        private ChartXAxisDateTime m_XAxis;
        private readonly List<ChartYAxis> m_YAxes = new List<ChartYAxis>();
        private readonly List<ChartDataset> m_Datasets = new List<ChartDataset>();
        private readonly List<ChartScrollXArea> m_Areas = new List<ChartScrollXArea>();

        public ChartControl() { DoubleBuffered = true; }

        public Color ChartAreaBackColor { get; set; } = Color.White;
        public IEnumerable<ChartDataset> DatasetList { get { return m_Datasets; } }

        public void AddXAxis(ChartXAxisDateTime axis) { m_XAxis = axis; }
        public void AddYAxis(ChartYAxis axis) { m_YAxes.Add(axis); }
        public void AddDataset(ChartDataset dataset) { dataset.Owner = this; m_Datasets.Add(dataset); }
        public void AddUserArea(ChartScrollXArea area) { m_Areas.Add(area); }
        public ChartDataset GetDataset(string name) { return m_Datasets.FirstOrDefault(d => d.Name == name); }

        /// <summary>The plot area: the client area less the visible axes on each side and a line for the time labels.</summary>
        private Rectangle PlotArea()
        {
            int left = m_YAxes.Where(a => a.Visible && a.AxisPosition == enumYAxisPosition.Left).Sum(a => a.AxisWidth);
            int right = m_YAxes.Where(a => a.Visible && a.AxisPosition == enumYAxisPosition.Right).Sum(a => a.AxisWidth);
            int bottom = m_XAxis != null && m_XAxis.NumberOfTickmarks > 0 ? Font.Height + 2 : 0;
            return new Rectangle(left, 2, Math.Max(1, Width - left - right - 1), Math.Max(1, Height - bottom - 4));
        }

        private float X(Rectangle r, DateTime t)
        {
            double span = (m_XAxis.MaxValue - m_XAxis.MinValue).TotalMilliseconds;
            return r.Left + (float)(span <= 0 ? 0 : (t - m_XAxis.MinValue).TotalMilliseconds / span * r.Width);
        }

        private static float Y(Rectangle r, ChartYAxis a, float v)
        {
            float span = a.MaxValue - a.MinValue;
            return r.Bottom - (span == 0 ? 0 : (v - a.MinValue) / span * r.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_XAxis == null) return;
            Graphics g = e.Graphics;
            Rectangle r = PlotArea();
            using (var back = new SolidBrush(ChartAreaBackColor)) g.FillRectangle(back, r);
            g.DrawRectangle(Pens.Gray, r);
            foreach (var area in m_Areas.Where(a => a.Visible))
                using (var b = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                    g.FillRectangle(b, X(r, area.MinValue), r.Top, Math.Max(2, X(r, area.MaxValue) - X(r, area.MinValue)), r.Height);
            for (int i = 0; i <= m_XAxis.NumberOfTickmarks && m_XAxis.NumberOfTickmarks > 0; i++)
            {
                float x = r.Left + r.Width * i / (float)m_XAxis.NumberOfTickmarks;
                if (m_XAxis.ShowTickLines) g.DrawLine(Pens.LightGray, x, r.Top, x, r.Bottom);
                if (i % 2 == 0)
                    g.DrawString(new DateTime(m_XAxis.MinValue.Ticks + (m_XAxis.MaxValue - m_XAxis.MinValue).Ticks * i / m_XAxis.NumberOfTickmarks).ToString("HH:mm:ss"), Font, Brushes.Black, x - 20, r.Bottom + 1);
            }
            int leftX = r.Left, rightX = r.Right;
            foreach (var a in m_YAxes.Where(a => a.Visible && a.AxisWidth > 0))
            {
                bool left = a.AxisPosition == enumYAxisPosition.Left;
                int x = left ? leftX : rightX;
                using (var pen = new Pen(a.Color)) using (var brush = new SolidBrush(a.Color))
                {
                    g.DrawLine(pen, x, r.Top, x, r.Bottom);
                    var marks = a.AxisTickmarks ?? Ticks(a);
                    foreach (var m in marks)
                        g.DrawString(m.Value, Font, brush, left ? x - a.AxisWidth + 2 : x + 3, Y(r, a, m.Key) - Font.Height / 2);
                }
                if (left) leftX -= a.AxisWidth; else rightX += a.AxisWidth;
            }
            g.SetClip(r);
            foreach (var ds in m_Datasets.Where(d => d.Visible && d.ValueList.Count > 1))
                using (var pen = new Pen(ds.Color))
                    g.DrawLines(pen, ds.ValueList.Select(v => new PointF(X(r, v.Time), Y(r, ds.YAxis, v.Value))).ToArray());
        }

        private static Dictionary<float, string> Ticks(ChartYAxis a)
        {
            var marks = new Dictionary<float, string>();
            if (a.ShowTickMarks && a.TickmarkOffset > 0)
                for (float v = a.MinValue; v <= a.MaxValue && marks.Count < 50; v += a.TickmarkOffset)
                    marks[v] = v.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return marks;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Rectangle r = PlotArea();
            foreach (var area in m_Areas.Where(a => a.Visible))
                area.MoveTo(m_XAxis.MinValue + TimeSpan.FromTicks((long)((m_XAxis.MaxValue - m_XAxis.MinValue).Ticks * (double)(e.X - r.Left) / r.Width)));
        }
    }
}
