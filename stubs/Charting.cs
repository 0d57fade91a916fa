// Stand-in for System.Windows.Forms.DataVisualization.Charting. Mono's assembly throws
// NotImplementedException from Chart.BeginInit, so the program is built with this file in its
// place. It holds only what the program calls, and paints each series plainly: a column for each
// point, labelled with its X value.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The library chart draws each series by its chart type with axes; this stub paints every
        /// series as plain columns scaled to its own highest Y value over the same area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int labelHeight = Font.Height + 4;
            int plotHeight = ClientSize.Height - labelHeight;
            foreach (Series series in Series.Where(s => s.Points.Count > 0))
            {
                double highest = series.Points.Max(p => p.YValue);
                int columnWidth = ClientSize.Width / series.Points.Count;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    int height = highest > 0 ? (int)(Math.Max(point.YValue, 0) / highest * plotHeight) : 0;
                    Rectangle column = new Rectangle(i * columnWidth + 2, plotHeight - height, columnWidth - 4, height);
                    e.Graphics.FillRectangle(Brushes.SteelBlue, column);
                    Rectangle label = new Rectangle(i * columnWidth, plotHeight, columnWidth, labelHeight);
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(point.XValue), Font, label, ForeColor);
                }
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPoint
    {
        /// <summary>
        /// The library's DataPoint keeps XValue as a double and its Y values in a YValues array;
        /// here X stays the object given to AddXY.
        /// </summary>
        public object XValue;
        public double YValue;
    }

    /// <summary>
    /// Repaints its chart whenever a series is added or its points change.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Points.Changed += chart.Invalidate;
            chart.Invalidate();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal event Action Changed = delegate { };

        public void AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }
    }
}
