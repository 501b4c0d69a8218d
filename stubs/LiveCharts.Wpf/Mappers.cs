// Stand-in for the LiveCharts chart library, which is not served here: only what MeasureWindow uses.
using System;

namespace LiveCharts.Configurations
{
    public static class Mappers
    {
        public static CartesianMapper<T> Xy<T>()
        {
            return new CartesianMapper<T>();
        }
    }

    /// <summary>
    /// Tells where a value stands: X across the chart, Y up it.
    /// </summary>
    public class CartesianMapper<T>
    {
        internal Func<T, double> XValue { get; private set; }
        internal Func<T, double> YValue { get; private set; }

        public CartesianMapper<T> X(Func<T, double> x)
        {
            XValue = x;
            return this;
        }

        public CartesianMapper<T> Y(Func<T, double> y)
        {
            YValue = y;
            return this;
        }
    }
}
