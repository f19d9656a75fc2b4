using System.Windows;

namespace ExamPlace2
{
    public partial class App : Application
    {
    }
}
