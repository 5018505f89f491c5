using System;

namespace UI.WPFComponents
{
    public delegate void InputTextChangedHandler(object sender, InputTextChangedEventArgs e);

    /// <summary>
    /// The field's text before and after a change.
    /// </summary>
    public class InputTextChangedEventArgs : EventArgs
    {
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
