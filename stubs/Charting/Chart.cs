// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's assembly throws when a series is added).
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public class Axis
    {
        public double Minimum = 0;
        /// <summary>
        /// In the library chart, Minimum and Maximum default to NaN, meaning automatic scaling.
        /// This stub fixes them at 0 and 100, so an axis only fits the data where code sets
        /// Maximum.
        /// </summary>
        public double Maximum = 100;
        public string Title;
    }

    public class ChartArea
    {
        public string Name;
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea this[string name] { get { return this.First(a => a.Name == name); } }
    }

    public class DataPointCollection
    {
        internal Chart chart;
        internal readonly System.Collections.Generic.List<PointF> list = new System.Collections.Generic.List<PointF>();

        public int Count { get { lock (list) return list.Count; } }

        public void AddXY(double x, double y)
        {
            lock (list) list.Add(new PointF((float)x, (float)y));
            chart?.Invalidate();
        }

        public void Clear()
        {
            lock (list) list.Clear();
            chart?.Invalidate();
        }
    }

    public class Series
    {
        public string Name;
        public string ChartArea;
        public SeriesChartType ChartType;
        public Color Color = Color.Blue;
        public int BorderWidth = 1;
        public DataPointCollection Points = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Chart chart;

        public Series this[string name] { get { return this.First(s => s.Name == name); } }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, System.ComponentModel.ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public Chart()
        {
            Series.chart = this;
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Both methods are empty here, while the library chart uses this pair to defer its setup.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Only a frame and each series as straight lines are drawn: axis titles and ChartType are
        /// never read, unlike the library chart, which renders titles and chart types.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(30, 10, Width - 40, Height - 30);
            if (r.Width < 2 || r.Height < 2) return;
            e.Graphics.DrawRectangle(Pens.Black, r);
            foreach (Series s in Series)
            {
                ChartArea a = ChartAreas.FirstOrDefault(c => c.Name == s.ChartArea) ?? ChartAreas.FirstOrDefault();
                if (a == null) continue;
                double dx = a.AxisX.Maximum - a.AxisX.Minimum, dy = a.AxisY.Maximum - a.AxisY.Minimum;
                if (dx <= 0 || dy <= 0) continue;
                PointF[] p;
                lock (s.Points.list)
                    p = s.Points.list.Select(q => new PointF(r.X + (float)((q.X - a.AxisX.Minimum) / dx * r.Width),
                        r.Bottom - (float)((q.Y - a.AxisY.Minimum) / dy * r.Height))).ToArray();
                if (p.Length < 2) continue;
                using (Pen pen = new Pen(s.Color, s.BorderWidth))
                    e.Graphics.DrawLines(pen, p);
            }
        }
    }
}
