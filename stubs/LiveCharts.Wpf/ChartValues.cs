// Stand-in for the LiveCharts chart library, which is not served here: only what MeasureWindow uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LiveCharts.Configurations;

namespace LiveCharts
{
    public enum LegendLocation { Bottom }

    internal interface IChartValues
    {
        event EventHandler Changed;
        List<Point> Points();
    }

    /// <summary>
    /// Values that a worker thread adds while the chart draws on the UI thread: every change
    /// and the chart's copy are made under one lock.
    /// </summary>
    public class ChartValues<T> : IChartValues
    {
        private readonly List<T> values = new List<T>();
        private EventHandler changed;

        event EventHandler IChartValues.Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public int Count
        {
            get { lock (values) return values.Count; }
        }

        public void Add(T value)
        {
            lock (values) values.Add(value);
            changed?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveAt(int index)
        {
            lock (values) values.RemoveAt(index);
            changed?.Invoke(this, EventArgs.Empty);
        }

        List<Point> IChartValues.Points()
        {
            T[] copy;
            lock (values) copy = values.ToArray();
            CartesianMapper<T> mapper = Charting.MapperFor<T>();
            return copy.Select(value => new Point(mapper.XValue(value), mapper.YValue(value))).ToList();
        }
    }

    /// <summary>
    /// Keeps the mapper of each value type for every chart.
    /// </summary>
    public static class Charting
    {
        private static readonly Dictionary<Type, object> mappers = new Dictionary<Type, object>();

        public static void For<T>(CartesianMapper<T> mapper)
        {
            lock (mappers) mappers[typeof(T)] = mapper;
        }

        internal static CartesianMapper<T> MapperFor<T>()
        {
            lock (mappers) return (CartesianMapper<T>)mappers[typeof(T)];
        }
    }
}
