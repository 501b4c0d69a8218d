/*
 * Saves a new model's specification from the form, then opens the measuring window for it and
 * closes this one. The name must be non-empty and unused, and the output voltage must parse as a
 * number; only then is a row added, with every other field stored as the text typed in.
 */
using System.Linq;
using System.Windows;

namespace Wpf207Project1._0
{
    /// <summary>
    /// Логика взаимодействия для CreateWindow.xaml
    /// </summary>
    public partial class CreateWindow : Window
    {
        public CreateWindow()
        {
            InitializeComponent();
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            string id = textBoxName.Text;
            // Only an exactly empty name is refused; a name made of spaces passes and is saved as
            // it stands.
            if (id == "")
            {
                MessageBox.Show("Введите название модели");
                return;
            }
            using (ApplicationContext db = new ApplicationContext())
            {
                // The name is the table's key, so a repeat would fail on SaveChanges; checking
                // first gives a message instead of an exception.
                if (db.Specifications.Any(model => model.id == id))
                {
                    MessageBox.Show("Модель с таким названием уже есть");
                    return;
                }
                // Parsed with the current culture, so the decimal separator follows system
                // settings: under a culture with a comma, "12,5" gives 12.5 while "12.5" may be
                // refused.
                if (!double.TryParse(textBoxOutputVoltage.Text, out double outputVoltage))
                {
                    MessageBox.Show("Выходное напряжение должно быть числом");
                    return;
                }
                // Only OutputVoltage is checked; all other fields are copied as raw text, empty
                // ones included.
                db.Specifications.Add(new Specification
                {
                    id = id,
                    OutputVoltage = outputVoltage,
                    Standard = textBoxStandard.Text,
                    BreakdownVoltage = textBoxBreakdownVoltage.Text,
                    ActiveInsulationResistance = textBoxActiveInsulationResistance.Text,
                    ElectromagneticCompatibility = textBoxElectromagneticCompatibility.Text,
                    NoiseImmunity = textBoxNoiseImmunity.Text,
                    TimeToFailure = textBoxTimeToFailure.Text,
                    Dimensions = textBoxDimensions.Text,
                    Weight = textBoxWeight.Text,
                    OutputCurrent = textBoxOutputCurrent.Text,
                    OutputPower = textBoxOutputPower.Text,
                    LevelNoise = textBoxLevelNoise.Text,
                    OutputVoltageRange = textBoxOutputVoltageRange.Text,
                    VoltageStability = textBoxVoltageStability.Text,
                    LinearStability = textBoxLinearStability.Text,
                    LoadStability = textBoxLoadStability.Text,
                    FixingTime = textBoxFixingTime.Text,
                    InputVoltageRangeAC = textBoxInputVoltageRangeAC.Text,
                    InputVoltageRangeDC = textBoxInputVoltageRangeDC.Text,
                    Frequency = textBoxFrequency.Text,
                    Efficiency = textBoxEfficiency.Text,
                    OperatingCurrentAC = textBoxOperatingCurrentAC.Text,
                    OperatingCurrentDC = textBoxOperatingCurrentDC.Text,
                    StartingCurrent = textBoxStartingCurrent.Text,
                    LeakageCurrent = textBoxLeakageCurrent.Text,
                    ExcessLoad = textBoxExcessLoad.Text,
                    ExcessVoltage = textBoxExcessVoltage.Text,
                    Overheat = textBoxOverheat.Text,
                });
                db.SaveChanges();
            }
            // Reached only when the save returned without throwing; the new window gets just the
            // name.
            MeasureWindow window = new MeasureWindow(id);
            window.Show();
            Close();
        }
    }
}
