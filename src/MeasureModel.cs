using System;

namespace Wpf207Project1._0
{
    /// <summary>
    /// Одна точка графика: время измерения и значение.
    /// </summary>
    public class MeasureModel
    {
        public DateTime DateTime { get; set; }
        public double Value { get; set; }
    }
}
