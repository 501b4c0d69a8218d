/*
 * Holds one model's specification as a row of the Specifications table: a name that serves as key,
 * one numeric output voltage and the rest as free text.
 */
namespace Wpf207Project1._0
{
    /// <summary>
    /// Паспорт модели источника питания. id — название модели и ключ.
    /// </summary>
    public class Specification
    {
        /// <summary>
        /// EF Core takes a property named id as the primary key by its naming rule, so two models
        /// can't share a name and saving a duplicate throws DbUpdateException, as the tests check.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// The only number among the fields; CreateWindow won't save unless it parses, while every
        /// string below may hold any text, empty included.
        /// </summary>
        public double OutputVoltage { get; set; }
        public string OutputCurrent { get; set; }
        public string OutputPower { get; set; }
        public string VoltageStability { get; set; }
        public string LinearStability { get; set; }
        public string LoadStability { get; set; }
        public string Weight { get; set; }
        public string LevelNoise { get; set; }
        public string Overheat { get; set; }
        public string ActiveInsulationResistance { get; set; }
        public string OutputVoltageRange { get; set; }
        public string FixingTime { get; set; }
        public string InputVoltageRangeAC { get; set; }
        public string InputVoltageRangeDC { get; set; }
        public string Frequency { get; set; }
        public string OperatingCurrentAC { get; set; }
        public string OperatingCurrentDC { get; set; }
        public string StartingCurrent { get; set; }
        public string LeakageCurrent { get; set; }
        public string ExcessLoad { get; set; }
        public string ExcessVoltage { get; set; }
        public string Standard { get; set; }
        public string BreakdownVoltage { get; set; }
        public string ElectromagneticCompatibility { get; set; }
        public string NoiseImmunity { get; set; }
        public string TimeToFailure { get; set; }
        public string Dimensions { get; set; }
        public string Efficiency { get; set; }
    }
}
