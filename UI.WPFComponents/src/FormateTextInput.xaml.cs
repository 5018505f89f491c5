/*
 * Labelled text box that checks input against a chosen format, marks failures with a red border
 * and tooltip, and keeps a committed Text value apart from what the box shows. Values arrive
 * through the Text setter. It formats the display by ValidStyle and, when DataBindString names a
 * property of DataContent, writes the value to that object by reflection. Losing focus validates a
 * writable box; if it passes, the box text is committed and written back again, converted by the
 * target property's type, before ControlLostFocusEvent is raised. Reading Text runs IsValid, so it
 * has side effects and returns empty while the box is invalid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using UI.WPFComponents;
using System.Text.RegularExpressions;

namespace UI.WPFComponents
{
    public  partial class FormateTextInput : UserControl,IBaseControl
    {
        #region Dependency Property

        #region ValidStyle
        /// <summary>
        /// Chooses which check IsValid runs and how the Text setter formats the display. The
        /// default None accepts any text.
        /// </summary>
        private static readonly System.Windows.DependencyProperty ValidStyleProperty = System.Windows.DependencyProperty.Register
            ("ValidStyle", typeof(ValidStyles), typeof(FormateTextInput), new System.Windows.PropertyMetadata(ValidStyles.None));

        /// <summary>
        /// 获取或设置效验格式
        /// </summary>
        public ValidStyles ValidStyle
        {
            get { return (ValidStyles)GetValue(ValidStyleProperty); }
            set { this.SetValue(ValidStyleProperty, value); }
        }
        #endregion

        #region MaxLength
        /// <summary>
        /// Default limit is 50, and TextBox.MaxLength counts characters. The registration has no
        /// change callback, so the limit reaches the inner box only through this CLR setter.
        /// </summary>
        private static readonly System.Windows.DependencyProperty MaxLengthProperty = System.Windows.DependencyProperty.Register
            ("MaxLength", typeof(int), typeof(FormateTextInput), new System.Windows.PropertyMetadata(50));


        /// <summary>
        /// 获取或设置最大字节数
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set 
            {
                this.SetValue(MaxLengthProperty, value);
                txt_Value.MaxLength = value; 
            }
        }
        #endregion

        #region CanEmpty

        /// <summary>
        /// Default true. When CanEmpty becomes false the callback below shows the txt_NotEmpty
        /// marker, and IsValid then rejects an empty box.
        /// </summary>
        private static readonly System.Windows.DependencyProperty CanEmptyProperty = System.Windows.DependencyProperty.Register
            ("CanEmpty", typeof(bool), typeof(FormateTextInput), new System.Windows.PropertyMetadata(true, ChangeCanEmptyProperty));

        /// <summary>
        /// 获取或设置是否可以为空
        /// </summary>
        public bool CanEmpty
        {
            get { return (bool)GetValue(CanEmptyProperty); }
            set { this.SetValue(CanEmptyProperty, value); }
        }

        public static void ChangeCanEmptyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            if ((bool)e.NewValue)
                fTextInput.txt_NotEmpty.Visibility = System.Windows.Visibility.Hidden;
            else
                fTextInput.txt_NotEmpty.Visibility = System.Windows.Visibility.Visible;

        }

        #endregion

        #region Label

        private static readonly System.Windows.DependencyProperty LabelProperty = System.Windows.DependencyProperty.Register
            ("Label", typeof(string), typeof(FormateTextInput), new System.Windows.PropertyMetadata(string.Empty, ChangeLabelProperty));

        /// <summary>
        /// 获取或设置输入框显示的标题
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { this.SetValue(LabelProperty, value); }

        }

        public static void ChangeLabelProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            fTextInput.txt_Label.Text = (string)e.NewValue;

        }

        #endregion

        #region Unit
        private static readonly System.Windows.DependencyProperty UnitProperty = System.Windows.DependencyProperty.Register
           ("Unit", typeof(string), typeof(FormateTextInput), new System.Windows.PropertyMetadata(string.Empty, ChangeUnitProperty));

        /// <summary>
        /// 获取或设置单位
        /// </summary>
        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { this.SetValue(UnitProperty, value); }
        }

        /// <summary>
        /// A non-empty unit shows txt_Unit; an empty one collapses it so it takes no space. A null
        /// value is not equal to string.Empty, so it leaves the unit visible.
        /// </summary>
        public static void ChangeUnitProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            string txt = (string)e.NewValue;
            fTextInput.txt_Unit.Text = txt;
            if (txt != string.Empty)
                fTextInput.txt_Unit.Visibility = Visibility.Visible;
            else
                fTextInput.txt_Unit.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Text
        
        /// <summary>
        /// Holds the committed value, which can differ from the box. A Money box shows currency
        /// text while this holds the plain number, and typing changes only the box until focus is
        /// lost.
        /// </summary>
        private static readonly System.Windows.DependencyProperty TextProperty = System.Windows.DependencyProperty.Register
           ("Text", typeof(string), typeof(FormateTextInput), new System.Windows.PropertyMetadata(string.Empty, ChangeTextProperty));


        /// <summary>
        /// The accessors combine or remove the handler in a compare-and-swap loop. If another
        /// thread replaced textChangedHandler between the read and the exchange, the loop retries
        /// with the newer delegate, so no subscription is lost.
        /// </summary>
        public event InputTextChangedHandler TextChanged
        {
            add { InputTextChangedHandler current = this.textChangedHandler; InputTextChangedHandler previous; do { previous = current; InputTextChangedHandler combined = (InputTextChangedHandler)System.Delegate.Combine(previous, value); current = System.Threading.Interlocked.CompareExchange<InputTextChangedHandler>(ref this.textChangedHandler, combined, previous); } while (current != previous); }
            remove { InputTextChangedHandler current = this.textChangedHandler; InputTextChangedHandler previous; do { previous = current; InputTextChangedHandler remaining = (InputTextChangedHandler)System.Delegate.Remove(previous, value); current = System.Threading.Interlocked.CompareExchange<InputTextChangedHandler>(ref this.textChangedHandler, remaining, previous); } while (current != previous); }
        }

        /// <summary>
        /// Reading this.Text here runs IsValid, so while a TextChanged subscriber exists every edit
        /// re-validates the box and updates its border and tooltip. OldValue is the last committed
        /// value, or empty if the box is currently invalid, not the text before the edit.
        /// </summary>
        protected virtual void OnTextChanged()
        {
            if (this.textChangedHandler != null)
            {
                this.textChangedHandler(this, new InputTextChangedEventArgs { OldValue = this.Text, NewValue = this.txt_Value.Text });
            }
        }



        /// <summary>
        /// 获取或设置输入框的文本
        /// </summary>
        public string Text
        {
            // The getter has side effects: IsValid sets Error, the border and the tooltip, and for
            // TimeOnly it can rewrite the box. While the box is invalid, Text reads as empty even
            // though the stored value is unchanged.
            get {
                if (this.IsValid())
                    return (string)GetValue(TextProperty);
                else
                    return string.Empty;
            }
            set
            {
                this.SetValue(TextProperty, value);
                

                // Example: "1234.5" is stored as given and shown as dNum.ToString("C2"), e.g.
                // $1,234.50 under en-US. Text that doesn't parse is replaced by "0" and shown as
                // zero in currency form.
                if (this.ValidStyle == ValidStyles.Money)
                {
                    decimal dNum = 0;
                    if (decimal.TryParse(value, out dNum))
                    {
                        txt_Value.Text = dNum.ToString("C2");
                      
                    }
                    else
                    {
                        this.SetValue(TextProperty, "0");
                        txt_Value.Text = dNum.ToString("C2");
                    }
                }
                else if (this.ValidStyle == ValidStyles.Ration)
                {
                    // A non-integer value is still stored, but the box keeps showing its previous
                    // text.
                    int i = 0;
                    if (Int32.TryParse(value, out i))
                        txt_Value.Text = i.ToString();
                }
                else
                {
                    //根据格式设置值
                    if (this.ValidStyle == ValidStyles.TimeOnly)
                    {
                        DateTime dt;
                        // A parseable value is shown as a long date without its time of day; other
                        // text is shown unchanged.
                        if (DateTime.TryParse(value, out dt))
                        {
                            txt_Value.Text = dt.ToLongDateString();
                        }
                        else
                            txt_Value.Text = value;
                      
                    }
                    else
                        txt_Value.Text = value;

                }

                #region 绑定的数据源，自动赋值
                // Write-back runs on every assignment, including loads triggered by DataContent.
                // It reads this.Text, which re-validates the box that was just filled.
                if (this.DataBindString != string.Empty && DataContent != null)
                {
                    System.Type t = DataContent.GetType();
                    string propertyType = string.Empty;
                    try
                    {
                        // For a generic property type the first type argument decides the
                        // conversion, so an int? property is handled as System.Int32. If no
                        // property has that name, GetProperty returns null and the dereference
                        // throws. The error is then shown and propertyType stays empty, so nothing
                        // is written.
                        System.Type[] genericTypes =(t.GetProperty(this.DataBindString).PropertyType).GetGenericArguments();

                        if (genericTypes != null && genericTypes.Length > 0)
                            propertyType = genericTypes[0].FullName;
                        else
                            propertyType = t.GetProperty(this.DataBindString).PropertyType.FullName;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    // Only these four target types are written. A failed parse writes 0, because
                    // TryParse sets its out value to zero; the lost-focus path writes null
                    // instead.
                    switch (propertyType)
                    {
                        
                        case "System.String":
                            t.GetProperty(this.DataBindString).SetValue(DataContent, this.Text, null);
                            break;
                       
                        case "System.Int32":
                            int iData = 0;
                            int.TryParse(this.Text, out iData);
                            t.GetProperty(this.DataBindString).SetValue(DataContent, iData, null);
                            break;

                        case "System.Decimal":
                            decimal dData = 0;
                            decimal.TryParse(this.Text, out dData);

                            t.GetProperty(this.DataBindString).SetValue(DataContent, dData, null);
                            break;
                        case "System.Double":
                            double num = 0;
                            double.TryParse(this.Text, out num);
                            t.GetProperty(this.DataBindString).SetValue(DataContent, num, null);
                            break;

                        default:
                            break;

                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// This callback only reads the new value; formatting and write-back live in the Text
        /// setter. SetValue(TextProperty, ...) elsewhere therefore changes the stored value without
        /// touching the box or the bound object.
        /// </summary>
        public static void ChangeTextProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            string txt = (string)e.NewValue;
        }
        #endregion

        #region DataBindString

        /// <summary>
        /// Name of the DataContent property that this box mirrors. The empty default turns off all
        /// loading and write-back.
        /// </summary>
        private static readonly System.Windows.DependencyProperty DataBindStringProperty = System.Windows.DependencyProperty.Register
           ("DataBindString", typeof(string), typeof(FormateTextInput), new System.Windows.PropertyMetadata(string.Empty, null));


        /// <summary>
        /// 获取或设置绑定的数据属性
        /// </summary>
        public string DataBindString
        {
            get { return (string)GetValue(DataBindStringProperty); }
            set { this.SetValue(DataBindStringProperty, value); }
        }

        #endregion

        #region ReadOnly

        private static readonly System.Windows.DependencyProperty ReadOnlyProperty = System.Windows.DependencyProperty.Register
            ("ReadOnly", typeof(bool), typeof(FormateTextInput), new System.Windows.PropertyMetadata(false, ChangeReadOnlyProperty));


        /// <summary>
        /// 获取或设置输入框是否为只读
        /// </summary>
        public bool ReadOnly
        {
            // The CLR setter and the change callback both set IsReadOnly, so the box follows
            // direct assignment as well as SetValue or bindings. A read-only box also skips
            // validation and commit on lost focus.
            get { return (bool)GetValue(ReadOnlyProperty); }
            set 
            {
                this.SetValue(ReadOnlyProperty, value);
                txt_Value.IsReadOnly = value;
            }
        }
        public static void ChangeReadOnlyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            fTextInput.txt_Value.IsReadOnly = (bool)e.NewValue;
        }
        #endregion

        #region DataContect

        /// <summary>
        /// Set DataBindString before DataContent: the change callback only loads the named property
        /// if the name is already known.
        /// </summary>
        private static readonly System.Windows.DependencyProperty DataContentProperty = System.Windows.DependencyProperty.Register
            ("DataContent", typeof(object), typeof(FormateTextInput), new System.Windows.PropertyMetadata(null, ChangeDataContentProperty));

        /// <summary>
        /// 获取或设置数据源
        /// </summary>
        public object DataContent
        {
            get { return GetValue(DataContentProperty); }
            set
            {
                this.SetValue(DataContentProperty, value);
            }
        }
        public static void ChangeDataContentProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null || !(d is FormateTextInput))
                return;
            FormateTextInput fTextInput = d as FormateTextInput;
            object newDataSource = e.NewValue;

            // A missing property makes GetProperty return null, and the next line throws. A null
            // property value leaves Text unchanged. Assigning Text runs its setter, which formats
            // the box and immediately writes the same value back to the source.
            if (fTextInput.DataBindString != string.Empty && newDataSource != null)
            {
                System.Type type = newDataSource.GetType();
                if (type.GetProperty(fTextInput.DataBindString).GetValue(newDataSource, null) != null)
                    fTextInput.Text = type.GetProperty(fTextInput.DataBindString).GetValue(newDataSource, null).ToString();
            }
        }
        #endregion

        #region Error

        /// <summary>
        /// A non-empty message is also shown as the box tooltip. An empty message leaves the
        /// tooltip alone; IsValid clears it itself.
        /// </summary>
        private string _Error = string.Empty;
        public string Error
        {
            get { return _Error; }
            set
            {
                _Error = value;
                if (!string.IsNullOrEmpty(_Error))
                    txt_Value.ToolTip = _Error;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// InitializeComponent creates txt_Value, txt_Label and the other named parts, which the
        /// property setters and callbacks use.
        /// </summary>
        public FormateTextInput()
        {
            InitializeComponent();
        }

        //是否获取焦点
        public bool IsFocuse()
        {
            // True only when the inner text box holds keyboard focus, not merely some part of this
            // control.
            return Keyboard.FocusedElement != null && Keyboard.FocusedElement.Equals(txt_Value);
        }

        //验证 必填、数据验证
        public  bool IsValid()
        {

            string labelname = txt_Label.Text.ToString();

            #region 编辑验证

            // The required check runs first and returns early, so an empty required box never
            // reaches the format checks and gets its tooltip from the Error setter. With CanEmpty
            // true, an empty box passes whatever the ValidStyle, because the format checks only
            // run on non-empty text.
            if (!CanEmpty)
            {
                if (string.IsNullOrEmpty(txt_Value.Text))
                {
                    Error = "不能为空";
                    txt_Value.BorderBrush = new SolidColorBrush(Colors.Red);
                    return false;
                }
                else
                    txt_Value.BorderBrush = new SolidColorBrush(Color.FromArgb(0xff,0xd0,0xd0,0xd0));
            }
            #endregion

            bool bool_valid = true;

            #region 数据验证
            if (!string.IsNullOrEmpty(txt_Value.Text))
            {
                switch (ValidStyle)
                {
                    //不验证
                    case  ValidStyles.None:
                        break;
                  
                    //数字
                    case ValidStyles.NumberOnly:
                        // Any character other than 0–9 fails: "123" passes, while "12.5", "-1" and
                        // " 1" fail.
                        bool_valid = !(new System.Text.RegularExpressions.Regex("[^0-9]")).IsMatch(txt_Value.Text);
                        if (!bool_valid)
                        {
                            Error = "请输入数字";
                        }
                        break;

                    //中文
                    case ValidStyles.WorldCnOnly:
                        // Every character must fall in the range 一 to 龥, so spaces, digits or
                        // Latin letters make it fail.
                        bool_valid = !(new System.Text.RegularExpressions.Regex("[^一-龥]")).IsMatch(txt_Value.Text);
                        if (!bool_valid)
                        {
                            Error = "请输入汉字";
                        }
                        break;

                    case ValidStyles.TimeOnly:
                        DateTime dt_time;
                        // Parsed with the current culture. A valid date is rewritten in short date
                        // form once the box no longer has keyboard focus, so typing is not
                        // disturbed; the rewrite raises TextChanged.
                        bool_valid = DateTime.TryParse(txt_Value.Text, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeLocal, out dt_time);
                        if (!bool_valid)
                        {
                            Error = "请输入时间";
                        }
                        else if (!txt_Value.IsKeyboardFocused)
                        {
                            txt_Value.Text = dt_time.ToShortDateString();
                        }

                        break;

                    //整数
                    case ValidStyles.IntNumberOnly:
                        int num;
                        // int.TryParse allows a leading sign, surrounding spaces and the Int32
                        // range: "-42" passes, while "2147483648" and "4.0" fail.
                        bool_valid = int.TryParse(txt_Value.Text, out num);
                        if (!bool_valid)
                        {
                            Error = "请输入整数";
                        }
                        break;

                    //电话
                    case ValidStyles.Phone:
                        // The pattern isn't anchored. The text passes if it contains 3–4 digits, a
                        // hyphen and 7–8 digits anywhere, e.g. "010-12345678".
                        bool_valid = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text,@"\d{3,4}-\d{7,8}");
                        if (!bool_valid)
                        {
                            Error = "请输入电话号码";
                        }
                        break;

                    //Email
                    case ValidStyles.Email:
                        bool_valid = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                        if (!bool_valid)
                        {
                            Error = "请输入电子邮件";
                        }
                        break;

                    //Fax
                    case ValidStyles.Fax:
                        // Unanchored like the Phone check: it passes when the text contains "86-",
                        // 2–3 digits, a hyphen and 7–8 digits, e.g. "86-10-12345678".
                        bool_valid = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"86-\d{2,3}-\d{7,8}");
                        if (!bool_valid)
                        {
                            Error = "请输入传真号码";
                        }
                        break;

                    //IP 地址
                    case ValidStyles.IPAddress:
                        bool_valid = System.Text.RegularExpressions.Regex.IsMatch(txt_Value.Text, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
                        if (!bool_valid)
                        {
                            Error = "请输入IP地址";
                        }
                        break;

                    //实数
                    case ValidStyles.Decimal:
                        Decimal dNum;
                        // Parsed with the current culture, so the accepted decimal and group
                        // separators follow the user's settings.
                        bool_valid= Decimal.TryParse(txt_Value.Text, out dNum);
                        if (!bool_valid)
                        {
                            Error = "请输入实数";
                        }
                        break;

                    //金额
                    case ValidStyles.Money:
                        // Validity depends only on StringConvert.MoneyToNum returning a non-empty
                        // string for the box text.
                        bool_valid = !(string.IsNullOrEmpty(StringConvert.MoneyToNum(txt_Value.Text)));
                        if (!bool_valid)
                        {
                            Error = "请输入数字";
                        }
                        break;

                    //比例
                    case ValidStyles.Ration:
                        int count;
                        // TryParse accepts "-3", so the sign is checked separately: -3 fails with
                        // the same message as non-numbers, and 0 passes.
                        bool_valid = Int32.TryParse(txt_Value.Text, out count);
                        if (!bool_valid)
                        {
                            Error = "请输入大于等于0的正整数";
                        }
                        else
                        {
                            if (count < 0)
                            {
                                Error = "请输入大于等于0的正整数";
                                bool_valid = false;
                            }
                        }
                        break;
                    default:
                        // Any ValidStyles value not handled above fails validation with the
                        // administrator message.
                        Error = "异常情况，请联系系统管理员";
                        bool_valid = false;
                        break;
                }
            }
            #endregion

            //设置错误提示样式
            if (bool_valid)
            {
                // A pass restores the grey border and clears the message and tooltip; a failure
                // shows red and puts the message in the tooltip.
                Error = string.Empty;
                txt_Value.BorderBrush = new SolidColorBrush(Color.FromArgb(0xff, 0xd0, 0xd0, 0xd0));
                txt_Value.ToolTip = null;
            }
            else
            {
                txt_Value.BorderBrush = new SolidColorBrush(Colors.Red);
                txt_Value.ToolTip = Error;
            }
            return bool_valid;
        }

        //获取错误信息
        public string GetError()
        {
            // Message from the most recent validation; it is empty after a pass.
            return Error;
        }

        //设置焦点
        public void SetFocus()
        {
            this.txt_Value.Focus();
        }

        //添加事件处理
        public System.EventHandler ValueChangeEvent;//设置值的另一个处理事件




        /// <summary>
        /// textBox 控件失去焦点的时候触发 
        /// 控件验证通过的情况下  将内容写入text 验证不通过则还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Value_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Read-only boxes skip validation and commit but still raise
                // ControlLostFocusEvent. An invalid box keeps its text on screen, while the stored
                // value and the bound object stay as they were.
                if (!this.ReadOnly)
                {
                    if (this.IsValid())
                    {
                        switch (ValidStyle)
                        {
                            case ValidStyles.Money:
                                decimal dNum = 0;
                                // The currency display is turned back into a number first. On
                                // success it goes through the Text setter, which redisplays it
                                // with "C2" and writes back, and then the write-back below runs
                                // again.
                                if (decimal.TryParse(StringConvert.MoneyToNum(txt_Value.Text), out dNum))
                                {
                                    this.Text = dNum.ToString();
                                }
                                else if (string.IsNullOrEmpty(txt_Value.Text))
                                {
                                    // A cleared optional field is stored empty, so a number source gets null.
                                    this.SetValue(TextProperty, txt_Value.Text);
                                }
                                break;
                            case ValidStyles.Ration:
                                int count = 0;
                                // A failed parse here can only mean an empty box, because IsValid
                                // rejects any other non-integer text.
                                if (Int32.TryParse(txt_Value.Text, out count))
                                {
                                    if (count < 0)
                                        return;
                                    this.SetValue(TextProperty, count.ToString());
                                }
                                else if (CanEmpty)
                                {
                                    this.Text = txt_Value.Text;
                                }
                                break;
                            default:
                                // Other styles commit the raw text with SetValue, bypassing both
                                // the setter's formatting and its write-back.
                                this.SetValue(TextProperty, txt_Value.Text);
                                break;
                        }
                    

                        // Same reflection lookup as in the Text setter. Reading this.Text re-runs
                        // IsValid, which has just passed.
                        if (this.DataBindString != string.Empty && DataContent != null)
                        {
                            System.Type t = DataContent.GetType();
                            string propertyType = string.Empty;
                            try
                            {
                                System.Type[] genericTypes = (t.GetProperty(this.DataBindString).PropertyType).GetGenericArguments();

                                if (genericTypes != null && genericTypes.Length > 0)
                                    propertyType = genericTypes[0].FullName;
                                else
                                    propertyType = t.GetProperty(this.DataBindString).PropertyType.FullName;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }
                            
                            // Unlike the setter, a number that doesn't parse, such as a cleared
                            // box, is written as null rather than 0.
                            switch (propertyType)
                            {
                                 

                                case "System.String":
                                    t.GetProperty(this.DataBindString).SetValue(DataContent, this.Text, null);
                                    break;
                                case "System.Int32":
                                    int iData = 0;
                                    if (int.TryParse(this.Text, out iData))
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, iData, null);
                                    else
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, null, null);
                                    break;
                                case "System.Decimal":
                                    decimal dData = 0;
                                    if (decimal.TryParse(this.Text, out dData))
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, dData, null);
                                    else
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, null, null);
                                    break;
                                case "System.Double":
                                    double num = 0;
                                    if (double.TryParse(this.Text, out num))
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, num, null);
                                    else
                                        t.GetProperty(this.DataBindString).SetValue(DataContent, null, null);
                                    break;

                                default:
                                    break;

                            }
                        }

                    }
                }
                // Raised with null event args after each focus loss that completes, valid or not;
                // an exception caught below skips it.
                if (this.ControlLostFocusEvent != null)
                {
                    this.ControlLostFocusEvent(this, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including reflection errors from a bad DataBindString, is
                // shown in a message box rather than thrown.
                MessageBox.Show(ex.ToString());
            }
        }

        //设置是否可读
        public void SetReadOnly(bool isReadOnly)
        {
            this.ReadOnly = isReadOnly;
        }

        //绑定数据
        public void SetDataBindString(string bindstr)
        {
            this.DataBindString = bindstr;
        }

        //设置数据源
        public void SetDataContent(object obj)
        {
            // Assigning DataContent already loads the value through its change callback when the
            // object changed. The repeat below also covers setting the same object again, for
            // which WPF raises no change callback, so the box is refreshed from the source either
            // way.
            DataContent = obj;
            if (this.DataBindString != string.Empty && obj != null)
            {
                System.Type type = obj.GetType();
                if (type.GetProperty(this.DataBindString).GetValue(obj, null) != null)
                    this.Text = type.GetProperty(this.DataBindString).GetValue(obj, null).ToString();
            }
        }

        private void txt_Value_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ValueChangeEvent is a public delegate field, raised with null args before the
            // TextChanged subscribers on every change of the box text.
            if (this.ValueChangeEvent != null)
            {
                this.ValueChangeEvent(this, null);  
            }
            this.OnTextChanged();
        }

        private void txt_Value_GotFocus(object sender, RoutedEventArgs e)
        {
            // On entry a Money box swaps its currency display for the stored plain number so the
            // user edits digits, e.g. $1,234.50 becomes 1234.5. The value comes through the Text
            // getter, so it is empty if the box is invalid.
            if (this.ValidStyle == ValidStyles.Money)
            {
                txt_Value.Text = this.Text;
            }
        }

        private void txt_Value_FormateTextInput(object sender, TextCompositionEventArgs e)
        {
            
        }


        public event System.EventHandler ControlLostFocusEvent;
        /// <summary>
        /// Backing delegate for TextChanged, updated only through its compare-and-swap accessors.
        /// </summary>
        private InputTextChangedHandler textChangedHandler;
    }

}
