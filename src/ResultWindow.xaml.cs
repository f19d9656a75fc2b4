/*
 * Window whose public ExPlaceSource field exposes the CollectionViewSource declared in its XAML
 * resources to outside code.
 */
using System.Windows;
using System.Windows.Data;

namespace ExamPlace2
{
    public partial class ResultWindow : Window
    {
        public CollectionViewSource ExPlaceSource;

        public ResultWindow()
        {
            InitializeComponent();

            ExPlaceSource = ((CollectionViewSource)(this.FindResource("ExPlaceSource")));
        }
    }
}
