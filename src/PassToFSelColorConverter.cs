/*
 * Turns a bound integer flag into a brush. Convert yields white for every value, including 1, and
 * ConvertBack yields null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;


namespace ExamPlace2
{
    public class PassToFSelColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is still cast to int, so a value that is not a boxed int throws before
            // either branch.
            return ((int)(value) == 1) ? new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White) : new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
        }

        public object ConvertBack(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {

            return null;
        }
    }
}
