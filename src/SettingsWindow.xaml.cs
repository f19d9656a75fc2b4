/*
 * Edits the application settings through the MySettings XAML resource; Save writes them to the
 * user's config and closes the window, while closing otherwise keeps nothing.
 */
using System.Windows;

namespace ExamPlace2
{
    public partial class SettingsWindow : Window
    {
        ExamPlace2.Properties.Settings MySet;

        public SettingsWindow()
        {
            InitializeComponent();

            MySet = (ExamPlace2.Properties.Settings)(this.FindResource("MySettings"));
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            MySet.Save();
            this.Close();
        }
    }
}
