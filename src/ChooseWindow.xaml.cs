/*
 * Lists the names of all stored models and opens the measuring window for the one picked, or the
 * creation window instead; either way this window closes once the next one is shown.
 */
using System.Linq;
using System.Windows;

namespace Wpf207Project1._0
{
    /// <summary>
    /// Логика взаимодействия для ChooseWindow.xaml
    /// </summary>
    public partial class ChooseWindow : Window
    {
        public ChooseWindow()
        {
            InitializeComponent();
            using (ApplicationContext db = new ApplicationContext())
            {
                listModels.ItemsSource = db.Specifications.Select(model => model.id).ToList();
            }
        }

        private void Button_Choose_Click(object sender, RoutedEventArgs e)
        {
            // Items are the id strings loaded in the constructor; with nothing selected
            // SelectedItem is null, the test fails and a prompt is shown instead.
            if (listModels.SelectedItem is string id)
            {
                MeasureWindow window = new MeasureWindow(id);
                window.Show();
                Close();
            }
            else
            {
                MessageBox.Show("Выберите модель");
            }
        }

        private void Button_Create_Click(object sender, RoutedEventArgs e)
        {
            CreateWindow window = new CreateWindow();
            window.Show();
            Close();
        }
    }
}
