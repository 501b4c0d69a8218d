// Stand-in for the LiveCharts chart library, which is not served here: only what MeasureWindow uses.
// The parts are logical children of the chart, so they take the window's DataContext and their
// bindings reach it.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public class LineSeries : FrameworkElement
    {
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(
            nameof(Values), typeof(object), typeof(LineSeries), new PropertyMetadata(null, OnValuesChanged));

        public object Values
        {
            get { return GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        public string Title { get; set; }
        /// <summary>
        /// Stored but never used, so no point markers are drawn, unlike LiveCharts, which marks
        /// each point with this geometry.
        /// </summary>
        public Geometry PointGeometry { get; set; }

        private static void OnValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineSeries series = (LineSeries)d;
            if (e.OldValue is IChartValues oldValues) oldValues.Changed -= series.ValuesChanged;
            if (e.NewValue is IChartValues newValues) newValues.Changed += series.ValuesChanged;
            CartesianChart.Redraw(series);
        }

        private void ValuesChanged(object sender, EventArgs e)
        {
            CartesianChart.Redraw(this);
        }
    }

    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty LabelFormatterProperty =
            CartesianChart.Register<Axis>(nameof(LabelFormatter), typeof(Func<double, string>), null);
        public static readonly DependencyProperty MaxValueProperty =
            CartesianChart.Register<Axis>(nameof(MaxValue), typeof(double), double.NaN);
        public static readonly DependencyProperty MinValueProperty =
            CartesianChart.Register<Axis>(nameof(MinValue), typeof(double), double.NaN);
        public static readonly DependencyProperty UnitProperty =
            CartesianChart.Register<Axis>(nameof(Unit), typeof(double), 0.0);

        private Separator separator;

        public Func<double, string> LabelFormatter
        {
            get { return (Func<double, string>)GetValue(LabelFormatterProperty); }
            set { SetValue(LabelFormatterProperty, value); }
        }

        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public double Unit
        {
            get { return (double)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        public Separator Separator
        {
            get { return separator; }
            set
            {
                if (separator != null) RemoveLogicalChild(separator);
                separator = value;
                if (separator != null) AddLogicalChild(separator);
                CartesianChart.Redraw(this);
            }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return (separator == null ? new object[0] : new object[] { separator }).GetEnumerator(); }
        }
    }

    public class Separator : FrameworkElement
    {
        /// <summary>
        /// Step defaults to NaN, and the chart then draws no X labels at all; LiveCharts picks a
        /// step itself when none is set.
        /// </summary>
        public static readonly DependencyProperty StepProperty =
            CartesianChart.Register<Separator>(nameof(Step), typeof(double), double.NaN);

        public double Step
        {
            get { return (double)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }
    }
}
