// Stand-in for the LiveCharts chart library, which is not served here: it draws each series as a
// line, X labels and a legend, and no more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public class CartesianChart : FrameworkElement
    {
        private const double RowHeight = 20;
        private static readonly Brush[] Palette = { Brushes.RoyalBlue, Brushes.OrangeRed, Brushes.ForestGreen, Brushes.DarkOrchid };

        public CartesianChart()
        {
            Series.CollectionChanged += PartsChanged;
            AxisX.CollectionChanged += PartsChanged;
        }

        public ObservableCollection<LineSeries> Series { get; } = new ObservableCollection<LineSeries>();
        public ObservableCollection<Axis> AxisX { get; } = new ObservableCollection<Axis>();
        /// <summary>
        /// Only stored, never read, in this stub; LiveCharts uses Hoverable, DataTooltip and
        /// AnimationsSpeed for hover, tooltips and animation.
        /// </summary>
        public bool Hoverable { get; set; }
        public object DataTooltip { get; set; }
        public TimeSpan AnimationsSpeed { get; set; }
        /// <summary>
        /// The legend is always drawn under the plot here, whatever this holds; LiveCharts shows
        /// none unless a location is set.
        /// </summary>
        public LegendLocation LegendLocation { get; set; }

        protected override IEnumerator LogicalChildren
        {
            get { return Series.Cast<object>().Concat(AxisX).GetEnumerator(); }
        }

        /// <summary>
        /// A property of a chart part whose change redraws the chart.
        /// </summary>
        internal static DependencyProperty Register<TOwner>(string name, Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(TOwner),
                new PropertyMetadata(defaultValue, (d, e) => Redraw((FrameworkElement)d)));
        }

        /// <summary>
        /// Redraws the chart that holds the part, on the UI thread; may be called from any thread.
        /// </summary>
        internal static void Redraw(FrameworkElement part)
        {
            part.Dispatcher.BeginInvoke(new Action(() =>
            {
                DependencyObject chart = part;
                while (chart != null && !(chart is CartesianChart)) chart = LogicalTreeHelper.GetParent(chart);
                (chart as CartesianChart)?.InvalidateVisual();
            }));
        }

        private void PartsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (object part in e.OldItems ?? new object[0]) RemoveLogicalChild(part);
            foreach (object part in e.NewItems ?? new object[0]) AddLogicalChild(part);
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            Axis axis = AxisX.FirstOrDefault();
            double plotHeight = ActualHeight - 2 * RowHeight;
            // Nothing is drawn unless the first X axis has MinValue and MaxValue set with max
            // above min; LiveCharts fits unset limits to the data.
            if (axis == null || !(axis.MaxValue > axis.MinValue) || plotHeight <= 0) return;
            double minX = axis.MinValue, maxX = axis.MaxValue;

            List<List<Point>> lines = Series
                .Select(series => series.Values is IChartValues values
                    ? values.Points().Where(p => p.X >= minX && p.X <= maxX).ToList()
                    : new List<Point>())
                .ToList();
            List<double> ys = lines.SelectMany(line => line.Select(p => p.Y)).ToList();
            double minY = ys.Count > 0 ? ys.Min() : 0, maxY = ys.Count > 0 ? ys.Max() : 0;
            if (maxY == minY)
            {
                minY -= 1;
                maxY += 1;
            }
            Func<Point, Point> toScreen = p => new Point(
                (p.X - minX) / (maxX - minX) * ActualWidth,
                (maxY - p.Y) / (maxY - minY) * plotHeight);

            for (int i = 0; i < lines.Count; i++)
            {
                Pen pen = new Pen(Palette[i % Palette.Length], 2);
                // Straight segments only, without the smoothing and fill that LiveCharts line
                // series have by default.
                for (int j = 1; j < lines[i].Count; j++)
                    dc.DrawLine(pen, toScreen(lines[i][j - 1]), toScreen(lines[i][j]));
            }

            double step = axis.Separator != null ? axis.Separator.Step : double.NaN;
            if (step > 0)
            {
                for (double k = Math.Ceiling(minX / step); k * step <= maxX; k++)
                {
                    double x = k * step;
                    FormattedText label = Text(axis.LabelFormatter != null ? axis.LabelFormatter(x) : x.ToString(CultureInfo.CurrentCulture));
                    dc.DrawText(label, new Point(toScreen(new Point(x, minY)).X - label.Width / 2, plotHeight + 2));
                }
            }

            double legendX = 0;
            for (int i = 0; i < Series.Count; i++)
            {
                FormattedText title = Text(Series[i].Title ?? "");
                dc.DrawRectangle(Palette[i % Palette.Length], null, new Rect(legendX, plotHeight + RowHeight + 5, 10, 10));
                dc.DrawText(title, new Point(legendX + 14, plotHeight + RowHeight + 2));
                legendX += 14 + title.Width + 16;
            }
        }

        private FormattedText Text(string text)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 12, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}
