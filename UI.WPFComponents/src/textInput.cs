/*
 * A labelled WPF text box with validation and two-way reflection binding. Dependency properties
 * configure the inner txt_Value box, its label, its unit and its required-field marker. IsValid
 * checks the box's current text against the chosen ValidStyle and repaints the border and tooltip
 * to match. Values come in through the Text setter, which formats them for display and writes them
 * back to the DataContent property named by DataBindString. Edits leave through
 * txt_Value_LostFocus, which validates, commits to TextProperty, writes back and then raises
 * ControlLostFocusEvent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Data;

namespace UI.WPFComponents
{
    public partial class textInput : UserControl, IBaseControl
    {
        /// <summary>
        /// Chooses which check IsValid applies and how the Text setter and the lost-focus handler
        /// format the value; None accepts any text.
        /// </summary>
        private static readonly DependencyProperty ValidStyleProperty = DependencyProperty.Register("ValidStyle", typeof(ValidStyles), typeof(textInput), new PropertyMetadata(ValidStyles.None,null));

        /// <summary>
        /// No change callback is registered, so only the MaxLength wrapper copies the limit into
        /// txt_Value; a direct SetValue on this property leaves the inner box's limit unchanged.
        /// </summary>
        private static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(textInput), new PropertyMetadata(50, null));

        /// <summary>
        /// When false, empty text fails IsValid and the change callback shows the txt_NotEmpty
        /// marker.
        /// </summary>
        private static readonly DependencyProperty CanEmptyProperty = DependencyProperty.Register("CanEmpty", typeof(bool), typeof(textInput), new PropertyMetadata(true, new PropertyChangedCallback(textInput.ChangeCanEmptyProperty)));

        private static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(textInput), new PropertyMetadata(string.Empty, new PropertyChangedCallback(textInput.ChangeLabelProperty)));

        private static readonly DependencyProperty UnitProperty = DependencyProperty.Register("Unit", typeof(string), typeof(textInput), new PropertyMetadata(string.Empty, new PropertyChangedCallback(textInput.ChangeUnitProperty)));

        /// <summary>
        /// Holds the committed value, which can differ from what txt_Value shows. For Money it is
        /// the plain number while the box shows currency. It changes only through the Text setter
        /// and on lost focus, not on each keystroke.
        /// </summary>
        private static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(textInput), new PropertyMetadata(string.Empty, new PropertyChangedCallback(textInput.ChangeTextProperty)));

        /// <summary>
        /// Name of a public property on DataContent's runtime type that the control loads from and
        /// writes back to through reflection; an empty name turns off both directions.
        /// </summary>
        private static readonly DependencyProperty DataBindStringProperty = DependencyProperty.Register("DataBindString", typeof(string), typeof(textInput), new PropertyMetadata(string.Empty, null));

        private static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register("ReadOnly", typeof(bool), typeof(textInput), new PropertyMetadata(false, new PropertyChangedCallback(textInput.ChangeReadOnlyProperty)));

        /// <summary>
        /// The object whose DataBindString property is mirrored; the change callback loads its
        /// current value into Text.
        /// </summary>
        private static readonly DependencyProperty DataContentProperty = DependencyProperty.Register("DataContent", typeof(object), typeof(textInput), new PropertyMetadata(null, new PropertyChangedCallback(textInput.ChangeDataContentProperty)));

        /// <summary>
        /// Raised before TextChanged on every change of txt_Value's text, with null event args.
        /// </summary>
        public EventHandler ValueChangeEvent;

        public event InputTextChangedHandler TextChanged;

        public EventHandler ControlLostFocusEvent;

        public ValidStyles ValidStyle
        {
            get { return (ValidStyles)this.GetValue(textInput.ValidStyleProperty); }
            set { this.SetValue(textInput.ValidStyleProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)this.GetValue(textInput.MaxLengthProperty); }
            set { this.SetValue(textInput.MaxLengthProperty, value); txt_Value.MaxLength = value; }
        }

        public bool CanEmpty
        {
            get { return (bool)this.GetValue(textInput.CanEmptyProperty); }
            set { this.SetValue(textInput.CanEmptyProperty, value); }
        }

        public string Label
        {
            get { return (string)this.GetValue(textInput.LabelProperty); }
            set { this.SetValue(textInput.LabelProperty, value); }
        }

        public string Unit
        {
            get { return (string)this.GetValue(textInput.UnitProperty); }
            set { this.SetValue(textInput.UnitProperty, value); }
        }

        /// <summary>
        /// Reading Text runs IsValid, so every read repaints the border and tooltip, and for
        /// TimeOnly it rewrites an unfocused box as a short date. Invalid input reads as an empty string,
        /// never as the raw text.
        /// </summary>
        public string Text
        {
            get
            {
                if (IsValid())
                {
                    return (string)this.GetValue(textInput.TextProperty);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.SetValue(textInput.TextProperty, value);
                // Money shows a parsable value in the current culture's C2 currency format. An
                // unparsable one, e.g. "abc", is replaced by "0" in TextProperty, and the box
                // shows zero as currency.
                if (ValidStyle == ValidStyles.Money)
                {
                    decimal money = 0;
                    if (decimal.TryParse(value, out money))
                    {
                        txt_Value.Text = money.ToString("C2");
                    }
                    else
                    {
                        this.SetValue(textInput.TextProperty, "0");
                        txt_Value.Text = money.ToString("C2");
                    }
                }
                else if (ValidStyle == ValidStyles.Ration)
                {
                    // Ration stores a non-integer value in TextProperty, but the box keeps its
                    // previous text.
                    int num = 0;
                    if (int.TryParse(value, out num))
                    {
                        txt_Value.Text = num.ToString();
                    }
                }
                else
                {
                    // TimeOnly shows a parsed date in long-date form. IsValid rewrites it as a
                    // short date whenever it runs while the box lacks keyboard focus, and that
                    // includes the this.Text read in the write-back below.
                    if (ValidStyle == ValidStyles.TimeOnly)
                    {
                        DateTime dateTime;
                        if (DateTime.TryParse(value, out dateTime))
                        {
                            txt_Value.Text = dateTime.ToLongDateString();
                        }
                        else
                        {
                            txt_Value.Text = value;
                        }
                    }
                    else
                    {
                        txt_Value.Text = value;
                    }
                }
                // Write-back: the DataBindString property receives the validated Text, converted
                // by its type. A generic property type is matched by its first type argument, so
                // int? counts as System.Int32. If the property is missing, the exception appears
                // in a message box, typestr stays empty and nothing is written. Here an unparsable
                // number is written as zero, whereas the lost-focus handler writes null.
                if (DataBindString != string.Empty)
                {
                    if (DataContent != null)
                    {
                        Type type = DataContent.GetType();
                        string typestr=string.Empty;
                        try
                        {
                            Type[] types = type.GetProperty(DataBindString).PropertyType.GetGenericArguments();
                            typestr = (types != null && types.Length > 0) ? types[0].FullName : type.GetProperty(DataBindString).PropertyType.FullName;
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.ToString());
                        }
                        switch (typestr)
                        {
                            // this.Text runs IsValid on the box text, so an invalid box writes an
                            // empty string.
                            case "System.String": type.GetProperty(DataBindString).SetValue(DataContent, this.Text, null); break;
                            case "System.Int32":
                                int temp_int = 0;
                                int.TryParse(this.Text, out temp_int);
                                type.GetProperty(DataBindString).SetValue(DataContent, temp_int, null);
                                break;
                            case "System.Decimal":
                                decimal temp_de = 0;
                                decimal.TryParse(this.Text, out temp_de);
                                type.GetProperty(DataBindString).SetValue(DataContent, temp_de, null);
                                break;
                            case "System.Double":
                                double temp_do = 0;
                                double.TryParse(this.Text, out temp_do);
                                type.GetProperty(DataBindString).SetValue(DataContent, temp_do, null);
                                break;
                        }
                    }
                }
            }
        }

        public string DataBindString
        {
            get { return (string)this.GetValue(textInput.DataBindStringProperty); }
            set { this.SetValue(textInput.DataBindStringProperty, value); }
        }

        /// <summary>
        /// ReadOnly also makes the lost-focus handler skip validation and write-back, though it
        /// still raises ControlLostFocusEvent.
        /// </summary>
        public bool ReadOnly
        {
            get { return (bool)this.GetValue(textInput.ReadOnlyProperty); }
            set { this.SetValue(textInput.ReadOnlyProperty, value); txt_Value.IsReadOnly = value; }
        }

        public object DataContent
        {
            get { return this.GetValue(textInput.DataContentProperty); }
            set { this.SetValue(textInput.DataContentProperty, value); }
        }

        /// <summary>
        /// Message of the last failed check; a passing IsValid resets it to empty.
        /// </summary>
        private string _Error = string.Empty;

        public string Error
        {
            get { return _Error; }
            // A non-empty message is copied to the box tooltip. Setting an empty one leaves the
            // tooltip as it is, so IsValid clears the tooltip itself when it passes.
            set
            {
                _Error = value;
                if (string.IsNullOrEmpty(_Error))
                    return;
                txt_Value.ToolTip = _Error;
            }
        }

        public textInput()
        {
            InitializeComponent();
        }

        public static void ChangeCanEmptyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    // A required field (false) shows the txt_NotEmpty marker; an optional one
                    // hides it.
                    if ((bool)e.NewValue == true)
                    {
                        t.txt_NotEmpty.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        t.txt_NotEmpty.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        public static void ChangeLabelProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    t.txt_Label.Text = (string)e.NewValue;
                }
            }
        }

        public static void ChangeUnitProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    string unit = (string)e.NewValue;
                    t.txt_Unit.Text = unit;
                    // Only an exact empty string hides the unit text; a null unit leaves it
                    // visible with no text.
                    if (unit != string.Empty)
                        t.txt_Unit.Visibility = Visibility.Visible;
                    else
                        t.txt_Unit.Visibility = Visibility.Collapsed;
                }
            }
        }

        public static void ChangeTextProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    string text = (string)e.NewValue;

                }
            }
        }

        public static void ChangeReadOnlyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    bool readonly1 = (bool)e.NewValue;
                    t.txt_Value.IsReadOnly = readonly1;
                }
            }
        }

        /// <summary>
        /// Loads the bound property's value into Text when DataContent changes. DataBindString must
        /// already be set, or nothing loads. The named property must exist on the object's type,
        /// because the GetProperty result is used without a check. A null property value leaves
        /// Text unchanged. Assigning Text runs the setter, which formats the value and writes it
        /// straight back to the same property.
        /// </summary>
        public static void ChangeDataContentProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null)
            {
                if (d is textInput)
                {
                    textInput t = d as textInput;
                    object obj = e.NewValue;
                    if (t.DataBindString != string.Empty && obj != null)
                    {
                        Type type = obj.GetType();
                        if (type.GetProperty(t.DataBindString).GetValue(obj, null) != null)
                        {
                            t.Text = type.GetProperty(t.DataBindString).GetValue(obj, null).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when keyboard focus is on the inner box itself, not merely somewhere inside
        /// this control.
        /// </summary>
        public bool IsFocuse()
        {
            return Keyboard.FocusedElement != null && Keyboard.FocusedElement.Equals(txt_Value);
        }

        /// <summary>
        /// Validates txt_Value.Text rather than the committed TextProperty. On failure it sets
        /// Error, paints the border red and shows the message as the tooltip; on success it resets
        /// border, Error and tooltip. Empty text passes unless CanEmpty is false, and then it fails
        /// before any style check runs.
        /// </summary>
        public bool IsValid()
        {
            if (CanEmpty == false)
            {
                if (string.IsNullOrEmpty(txt_Value.Text))
                {
                    this.Error = "不能为空";
                    txt_Value.BorderBrush = new SolidColorBrush(Colors.Red);
                    return false;
                }
                else
                {
                    // Non-empty required text resets the border here, but the style checks below
                    // can still paint it red.
                    txt_Value.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 208, 208, 208));
                }
            }
            bool temp = true;
            if (!string.IsNullOrEmpty(txt_Value.Text))
            {
                switch (ValidStyle)
                {
                    case ValidStyles.None:
                        break;
                    case ValidStyles.NumberOnly:
                        // Any non-digit character fails, so signs, decimal points and spaces are
                        // rejected: "123" passes, while "-5" and "1.5" fail.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
                        temp = !regex.IsMatch(txt_Value.Text);
                        if (temp == false)
                        {
                            this.Error = "请输入数字";
                        }
                        break;
                    case ValidStyles.WorldCnOnly:
                        // Passes only if every character lies between U+4E00 and U+9FA5.
                        System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex(@"[^\u4e00-\u9fa5]");
                        temp = !regex1.IsMatch(txt_Value.Text);
                        if (temp == false)
                        {
                            this.Error = "请输入汉字";
                        }
                        break;
                    case ValidStyles.TimeOnly:
                        DateTime datetime;
                        // When parsing succeeds and the box no longer has keyboard focus, it is
                        // rewritten as a short date and the time part is dropped. This raises
                        // TextChanged again.
                        temp = DateTime.TryParse(txt_Value.Text, null, System.Globalization.DateTimeStyles.AssumeLocal, out datetime);
                        if (temp == false)
                        {
                            this.Error = "请输入时间";
                        }
                        else if (!txt_Value.IsKeyboardFocused)
                            txt_Value.Text = datetime.ToShortDateString();
                        break;
                    case ValidStyles.IntNumberOnly:
                        int rr;
                        // Unlike NumberOnly, int.TryParse accepts a leading sign and surrounding
                        // spaces but rejects values outside the Int32 range: "-5" passes and
                        // "99999999999" fails.
                        temp = int.TryParse(txt_Value.Text, out rr);
                        if (temp == false)
                        {
                            this.Error = "请输入整数";
                        }
                        break;
                    case ValidStyles.Phone:
                        // The pattern is not anchored, so a match anywhere in the text is enough:
                        // "tel 010-12345678" passes and "12345678" fails.
                        temp = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"\d{3,4}-\d{7,8}");
                        if (temp == false)
                        {
                            this.Error = "请输入电话号码";
                        }
                        break;
                    case ValidStyles.Email:
                        temp = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");

                        if (temp == false)
                        {
                            this.Error = "请输入电子邮件";
                        }
                        break;
                    case ValidStyles.Fax:
                        // Like Phone, this pattern is unanchored; it needs the literal 86- prefix,
                        // so "86-10-12345678" passes.
                        temp = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"86-\d{2,3}-\d{7,8}");
                        if (temp == false)
                        {
                            this.Error = "请输入传真号码";
                        }
                        break;
                    case ValidStyles.IPAddress:
                        temp = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
                        if (temp == false)
                        {
                            this.Error = "请输入IP地址";
                        }
                        break;
                    case ValidStyles.Decimal:
                        decimal rrr;
                        temp = decimal.TryParse(txt_Value.Text, out rrr);
                        if (temp == false)
                        {
                            this.Error = "请输入实数";
                        }
                        break;
                    case ValidStyles.Money:
                        // Validity depends on StringConvert.MoneyToNum returning a non-empty
                        // string for the box text, which outside focus is the currency-formatted
                        // value.
                        temp = !string.IsNullOrEmpty(StringConvert.MoneyToNum(txt_Value.Text));
                        if (temp == false)
                        {
                            this.Error = "请输入数字";
                        }
                        break;
                    case ValidStyles.Ration:
                        int i;
                        // Ration accepts only integers of zero or more; "-1" parses but then fails
                        // the sign check.
                        temp = int.TryParse(txt_Value.Text, out i);
                        if (temp == false)
                        {
                            this.Error = "请输入大于等于0的正整数";
                        }
                        else if (i < 0)
                        {
                            this.Error = "请输入大于等于0的正整数";
                            temp = false;
                        }
                        break;
                    // Reached for any ValidStyles value that has no case of its own, and that
                    // value fails.
                    default:
                        this.Error = "异常情况，请联系系统管理员";
                        temp = false;
                        break;
                }
            }
            // A failed CanEmpty check has already returned, so this point sees style results and
            // empty optional input; empty input passes with temp still true.
            if (temp)
            {
                this.Error = string.Empty;
                txt_Value.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 208, 208, 208));
                txt_Value.ToolTip = null;
            }
            else
            {
                txt_Value.BorderBrush = new SolidColorBrush(Colors.Red);
                txt_Value.ToolTip = Error;
            }
            return temp;
        }

        public string GetError()
        {
            return this.Error;
        }

        public void SetFocus()
        {
            txt_Value.Focus();
        }

        /// <summary>
        /// Commits an edit: validates the box, stores its text in TextProperty in the style's form,
        /// writes it back to DataContent, then raises ControlLostFocusEvent. Read-only or invalid
        /// input skips storing and write-back and keeps the previous committed value. Any exception
        /// is shown in a message box instead of propagating.
        /// </summary>
        private void txt_Value_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ReadOnly)
                {
                    if (IsValid())
                    {
                        switch (ValidStyle)
                        {
                            // The box text is converted through MoneyToNum and stored through the
                            // Text setter. The setter reformats the box as currency and runs its
                            // own write-back before the one below.
                            case ValidStyles.Money:
                                decimal num = 0;
                                if (decimal.TryParse(StringConvert.MoneyToNum(txt_Value.Text), out num))
                                {
                                    this.Text = num.ToString();
                                }
                                else if (string.IsNullOrEmpty(txt_Value.Text))
                                {
                                    // A cleared optional field is stored empty, so a number source gets null.
                                    this.SetValue(textInput.TextProperty, txt_Value.Text);
                                }
                                break;
                            case ValidStyles.Ration:
                                int num1 = 0;
                                if (int.TryParse(txt_Value.Text, out num1))
                                {
                                    if (num1 < 0)
                                        return;
                                    this.SetValue(textInput.TextProperty, num1.ToString());
                                }
                                else
                                {
                                    // IsValid lets a non-integer through only when the box is
                                    // empty, so this stores an empty optional value. For a number
                                    // property, the setter's write-back first sets 0, and the
                                    // block below then overwrites it with null.
                                    if (CanEmpty == true)
                                    {
                                        this.Text = txt_Value.Text;
                                    }
                                }
                                break;
                            default:
                                // Other styles store the raw box text; for TimeOnly that can be
                                // the short date IsValid has just written.
                                this.SetValue(textInput.TextProperty, txt_Value.Text);
                                break;
                        }
                        // This second write-back runs after TextProperty is committed. Unlike the
                        // setter's, it writes a number that does not parse as null, so an empty
                        // Decimal field sets a decimal? property to null.
                        if (DataBindString != string.Empty)
                        {
                            if (DataContent != null)
                            {
                                Type type = DataContent.GetType();
                                string typestr=string.Empty;
                                try
                                {
                                    Type[] types = type.GetProperty(DataBindString).PropertyType.GetGenericArguments();
                                    typestr = (types != null && types.Length > 0) ? types[0].FullName : type.GetProperty(DataBindString).PropertyType.FullName;
                                }
                                catch (Exception e1)
                                {
                                    MessageBox.Show(e1.ToString());
                                }
                                switch (typestr)
                                {
                                    case "System.String": type.GetProperty(DataBindString).SetValue(DataContent, this.Text, null); break;
                                    case "System.Int32":
                                        int temp_int = 0;
                                        if (int.TryParse(this.Text, out temp_int))
                                        {
                                            type.GetProperty(DataBindString).SetValue(DataContent, temp_int, null);
                                        }
                                        else
                                        {
                                            type.GetProperty(DataBindString).SetValue(DataContent, null, null);
                                        }
                                        break;
                                    case "System.Decimal":
                                        decimal temp_de = 0;
                                        if (decimal.TryParse(this.Text, out temp_de))
                                        {
                                            type.GetProperty(DataBindString).SetValue(DataContent, temp_de, null);
                                        }
                                        else {
                                            type.GetProperty(DataBindString).SetValue(DataContent, null, null);
                                        }
                                        break;
                                    case "System.Double":
                                        double temp_do = 0;
                                        if (double.TryParse(this.Text, out temp_do))
                                        {
                                            type.GetProperty(DataBindString).SetValue(DataContent, temp_do, null);
                                        }
                                        else {
                                            type.GetProperty(DataBindString).SetValue(DataContent, null, null);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Raised after storing and write-back, so handlers see the committed Text.
                if (ControlLostFocusEvent != null)
                    ControlLostFocusEvent(this, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void SetReadOnly(bool isReadOnly)
        {
            this.ReadOnly = isReadOnly;
        }

        public void SetDataBindString(string bindstr)
        {
            // Must be called before SetDataContent, because loading reads DataBindString.
            this.DataBindString = bindstr;
        }

        /// <summary>
        /// Sets DataContent and then repeats the load that the change callback performs. The repeat
        /// matters when the same object is passed again: the property value does not change, no
        /// callback fires, and only this code refreshes Text. When the object does change, Text is
        /// loaded twice.
        /// </summary>
        public void SetDataContent(object obj)
        {
            this.DataContent = obj;
            if (DataBindString != string.Empty && obj != null)
            {
                Type type = obj.GetType();
                if (type.GetProperty(DataBindString).GetValue(obj, null) != null)
                {
                    Text = type.GetProperty(DataBindString).GetValue(obj, null).ToString();
                }
            }
        }

        /// <summary>
        /// Fires on every change of the box text, including changes made by the Text setter, by
        /// IsValid's date rewrite and by GotFocus.
        /// </summary>
        private void txt_Value_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ValueChangeEvent != null)
            {
                ValueChangeEvent(this, null);
            }
            this.OnTextChanged();
        }

        /// <summary>
        /// OldValue reads this.Text, which runs IsValid on the new box text. It is the committed
        /// value when the new text is valid and an empty string when it is not, and each keystroke
        /// repaints the border this way.
        /// </summary>
        protected virtual void OnTextChanged()
        {
            if (this.TextChanged != null)
            {
                this.TextChanged(this, new InputTextChangedEventArgs
                {
                    OldValue = this.Text,
                    NewValue = this.txt_Value.Text
                });
            }
        }
        /// <summary>
        /// For Money, focus replaces the currency-formatted text with the committed plain number
        /// for editing, and lost focus formats it again. Reading Text validates the formatted text
        /// first, so if that check fails the box becomes empty.
        /// </summary>
        private void txt_Value_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ValidStyle == ValidStyles.Money)
            {
                txt_Value.Text = Text;
            }
        }

        private void txt_Value_TextInput(object sender, TextCompositionEventArgs e)
        {
        }
    }
}
