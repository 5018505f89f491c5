using System.Windows.Controls;

namespace UI.WPFComponents
{
    /// <summary>
    /// Date field; Text reads and sets the picked date as text.
    /// </summary>
    public class DateTimeInput : DatePicker
    {
    }
}
