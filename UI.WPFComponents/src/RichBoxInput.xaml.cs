/*
 * A WPF user control that pairs a label with a rich text box, exposes the box's content as plain
 * text through dependency properties, and checks it against a chosen validation style. Setting
 * Text replaces the box's document with one paragraph, and reading it walks the whole document.
 * DataBindString names a property on the DataContent object: assigning DataContent copies that
 * property's value into the box by reflection, and text edits are written back into it. IsValid
 * applies CanEmpty and then ValidStyle, and stores a message in Error for GetError; it also runs
 * when the box loses focus. Label, CanEmpty and ReadOnly push their changes into the inner
 * elements through change callbacks.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace UI.WPFComponents
{
    public partial class RichBoxInput : UserControl, IBaseControl
    {
        /// <summary>
        /// Selects the check IsValid applies to the text; None skips format checks, but CanEmpty is
        /// still enforced.
        /// </summary>
        public enum ValidStyles
        {
            /// <summary>
            /// 不验证
            /// </summary>
            None,
            /// <summary>
            /// 只数字
            /// </summary>
            NumberOnly,       
            /// <summary>
            /// 只汉字
            /// </summary>
            WorldCnOnly,        
            /// <summary>
            /// 时间
            /// </summary>
            TimeOnly,        
            /// <summary>
            /// 整数
            /// </summary>
            IntNumberOnly,      
            /// <summary>
            /// 电话
            /// </summary>
            Phone,             
            /// <summary>
            /// 电子邮件
            /// </summary>
            Email,              
            /// <summary>
            /// 传真
            /// </summary>
            Fax,                
            /// <summary>
            /// IP地址
            /// </summary>
            IPAddress 
        }
        /// <summary>
        /// Registered with default None, so a control with no style set only gets the emptiness
        /// check.
        /// </summary>
        static readonly DependencyProperty ValidStyleProperty = DependencyProperty.Register(
"ValidStyle",
typeof(ValidStyles),
typeof(RichBoxInput),
new PropertyMetadata(ValidStyles.None));
        public ValidStyles ValidStyle
        {
            get { return (ValidStyles)GetValue(ValidStyleProperty); }
            set { SetValue(ValidStyleProperty, value); }
        }
        /// <summary>
        /// Defaults to true; when false, IsValid rejects blank or whitespace-only text and the
        /// required marker is shown.
        /// </summary>
        static readonly DependencyProperty CanEmptyProperty = DependencyProperty.Register(
"CanEmpty",
typeof(Boolean),
typeof(RichBoxInput),
new PropertyMetadata(true, new PropertyChangedCallback(ChangeCanEmptyProperty)));
        /// <summary>
        /// Shows txt_NotEmpty when the field becomes required (false) and collapses it when empty
        /// input is allowed; it runs only when the value actually changes.
        /// </summary>
        public static void ChangeCanEmptyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null)
                return;
            if (!(d is RichBoxInput))
                return;

            RichBoxInput uc = d as RichBoxInput;
            if ((Boolean)e.NewValue)
                uc.txt_NotEmpty.Visibility = Visibility.Collapsed;
            else
                uc.txt_NotEmpty.Visibility = Visibility.Visible;
        }
        public bool CanEmpty
        {
            get
            {
                return (Boolean)GetValue(CanEmptyProperty);
            }
            set
            {
                SetValue(CanEmptyProperty, value);
            }
        }
        static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
"Label",
typeof(String),
typeof(RichBoxInput),
new PropertyMetadata("", new PropertyChangedCallback(ChangeLabelProperty)));
        /// <summary>
        /// Mirrors the new Label into txt_Label, which IsValid later reads to build its messages.
        /// </summary>
        public static void ChangeLabelProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null)
                return;
            if (!(d is RichBoxInput))
                return;

            RichBoxInput uc = d as RichBoxInput;
            uc.txt_Label.Text = (String)e.NewValue;
        }
        public String Label
        {
            get
            {
                return (String)GetValue(LabelProperty);
            }
            set
            {
                SetValue(LabelProperty, value);
            }
        }
        /// <summary>
        /// Written by the Text setter but not read by the getter, so it holds the last assigned
        /// value, not later edits.
        /// </summary>
        static readonly DependencyProperty TextProperty = DependencyProperty.Register(
 "Text",
 typeof(String),
 typeof(RichBoxInput),
 new PropertyMetadata("", null));

        /// <summary>
        /// The getter reads the box's document, not TextProperty, so it reflects what the user
        /// typed, without the line break that ends the document's last paragraph.
        /// </summary>
        public String Text
        {
            get
            {
                TextRange textRange = new TextRange(txt_Value.Document.ContentStart,
                                                     txt_Value.Document.ContentEnd);
                string text = textRange.Text;
                return text.EndsWith("\r\n") ? text.Substring(0, text.Length - 2) : text;
            }
            // Null or empty clears all blocks; otherwise the document is replaced by one paragraph
            // holding the value as a single run, discarding any earlier content and formatting.
            set
            {
                SetValue(TextProperty, value);
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    {
                        Paragraph p = new Paragraph();
                        p.Inlines.Add(value);
                        txt_Value.Document.Blocks.Clear();
                        txt_Value.Document.Blocks.Add(p);
                    }
                    catch (Exception) { }
                }
                else
                    txt_Value.Document.Blocks.Clear();
            }
        }
        /// <summary>
        /// Name of a public property on DataContent that the box reads from and writes to by
        /// reflection; an empty string turns the binding off.
        /// </summary>
        static readonly DependencyProperty DataBindStringProperty = DependencyProperty.Register(
 "DataBindString",
 typeof(String),
 typeof(RichBoxInput),
 new PropertyMetadata("", null));
        public String DataBindString
        {
            get
            {
                return (String)GetValue(DataBindStringProperty);
            }
            set
            {
                SetValue(DataBindStringProperty, value);
            }
        }
        static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register(
 "ReadOnly",
 typeof(bool),
 typeof(RichBoxInput),
 new PropertyMetadata(false, new PropertyChangedCallback(ChangeReadOnlyProperty)));

        /// <summary>
        /// Makes the inner box read-only and marks it with a light gray background, or restores the
        /// default background by clearing it.
        /// </summary>
        public static void ChangeReadOnlyProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null)
                return;
            if (!(d is RichBoxInput))
                return;

            RichBoxInput uc = d as RichBoxInput;
            Boolean b = (bool)e.NewValue;
            uc.txt_Value.IsReadOnly = b;
            if (b)
            {
                uc.txt_Value.Background = new SolidColorBrush(Colors.LightGray);
            }
            else
                uc.txt_Value.Background = null;
        }
        public bool ReadOnly
        {
            get
            {
                return (bool)GetValue(ReadOnlyProperty);
            }
            set 
            {
                SetValue(ReadOnlyProperty, value);
                txt_Value.IsReadOnly = value;
            }
        }
         /// <summary>
         /// Holds the object whose DataBindString property the box mirrors.
         /// </summary>
         static readonly DependencyProperty DataContentProperty = DependencyProperty.Register(
 "DataContent",
 typeof(object),
 typeof(RichBoxInput),
 new PropertyMetadata(null, new PropertyChangedCallback(ChangeDataContentProperty)));
        /// <summary>
        /// On a new object, reads the property named by DataBindString and shows its string form; a
        /// null object, an empty binding name or a null property value leaves the current text
        /// unchanged.
        /// </summary>
        public static void ChangeDataContentProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null)
                return;
            if (!(d is RichBoxInput))
                return;

            RichBoxInput uc = d as RichBoxInput;
            var o = e.NewValue;
            if (uc.DataBindString == string.Empty || o == null)
                return;
            var t = o.GetType();
            if (t.GetProperty(uc.DataBindString).GetValue(o, null) == null)
                return;
            uc.Text = t.GetProperty(uc.DataBindString).GetValue(o, null).ToString();
        }
         public object DataContent
        {
            get
            {
                return GetValue(DataContentProperty);
            }
            set
            {
                SetValue(DataContentProperty, value);
            }
        }

        /// <summary>
        /// Last validation message; IsValid sets it and clears it only when every check passes.
        /// </summary>
        private string _Error=string.Empty;
        public string Error
        {
            get { return _Error;}
            set { _Error = value; }
        }

        public RichBoxInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns whether the current text passes CanEmpty and ValidStyle, setting Error to match.
        /// Every style case ends by jumping to the None case, which clears Error only on success,
        /// so a failed case keeps its own message.
        /// </summary>
        public bool IsValid()
        {
            string strLabel = txt_Label.Text.ToString();
            // Drops the label's last character, so "Name:" becomes "Name" in messages; an empty
            // label stays empty.
            var n = strLabel.Length > 0 ? strLabel.Substring(0, strLabel.Length - 1) : strLabel;
            bool b;
            // Only this check trims the text; with CanEmpty true, blank text still goes through
            // the style check, so "" passes NumberOnly but fails IntNumberOnly.
            if (!CanEmpty && string.IsNullOrEmpty(Text.Trim()))
            {
                Error = "输入框" + n + "不能为空";
                return false;
            }
            else
                b = true;
            
            switch (ValidStyle)
            {
                case ValidStyles.None:
                    if (b)
                        Error = string.Empty;
                    return b ;
                case ValidStyles.NumberOnly:
                    // Fails on any non-digit character, so "12.5" and "-3" are rejected while ""
                    // passes.
                    b = !new System.Text.RegularExpressions.Regex("[^0-9]").IsMatch(Text);
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入数字";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.WorldCnOnly:
                    // Passes only when every character lies in the range 一 to 龥; any Latin letter,
                    // digit or space fails.
                    b = !new System.Text.RegularExpressions.Regex("[^一-龥]").IsMatch(Text);
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入汉字";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.TimeOnly:
                    DateTime dt;
                    // Parses with the current culture and treats an unzoned value as local time.
                    b = DateTime.TryParse(Text, null, DateTimeStyles.AssumeLocal, out dt);
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入时间";
                        goto case ValidStyles.None;
                    }
                    // Rewrites the box with the short date form, so a valid entry such as a date
                    // with a time keeps only its date part.
                    Text = dt.ToShortDateString();
                    goto case ValidStyles.None;
                case ValidStyles.IntNumberOnly:
                    int i;
                    // Values with a fraction or outside the Int32 range fail here.
                    b = int.TryParse(Text, out i);
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入整数";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.Phone:
                    // The pattern is unanchored, so any text that contains a match such as
                    // "010-12345678" passes, whatever surrounds it.
                    b = System.Text.RegularExpressions.Regex.IsMatch(Text, @"\d{3,4}-\d{7,8}");
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入电话号码";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.Email:
                    b = System.Text.RegularExpressions.Regex.IsMatch(Text, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入电子邮件";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.Fax:
                    // Unanchored; needs "86-", a 2–3 digit code and a 7–8 digit number somewhere
                    // in the text, e.g. "86-10-12345678".
                    b = System.Text.RegularExpressions.Regex.IsMatch(Text, @"86-\d{2,3}-\d{7,8}");
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入传真号码";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                case ValidStyles.IPAddress:
                    b = System.Text.RegularExpressions.Regex.IsMatch(Text, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
                    if (!b)
                    {
                        Error = "输入框" + n + "请输入IP地址";
                        goto case ValidStyles.None;
                    }
                    goto case ValidStyles.None;
                // Any value outside the declared members gets a generic message and counts as a
                // failure.
                default:
                    Error = "异常情况，请联系系统管理员";
                    b = false;
                    goto case ValidStyles.None;
            }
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
        /// Revalidates when focus leaves the box; the result is discarded, but Error is refreshed
        /// for GetError.
        /// </summary>
        private void txt_Value_LostFocus(object sender, RoutedEventArgs e)
        {
            this.IsValid();
        }

        /// <summary>
        /// 设置RichBoxInput是否只读
        /// </summary>
        /// <param name="isReadOnly">为true时只读，反之亦然</param>
        public void SetReadOnly(bool isReadOnly)
        {
            ReadOnly = isReadOnly;
        }
        /// <summary>
        /// 设置数据绑定
        /// </summary>
        public void SetDataBindString(String bindstr)
        {
            DataBindString = bindstr;
        }
        /// <summary>
        /// The change callback runs only when the object differs from the current one, so the
        /// explicit copy below still refreshes Text when the same object is passed again.
        /// </summary>
        public void SetDataContent(object obj)
        {
            DataContent = obj;
            if (DataBindString == string.Empty || obj == null)
                return;
            var t = obj.GetType();
            if (t.GetProperty(DataBindString).GetValue(obj, null) == null)
                return;
            Text = t.GetProperty(DataBindString).GetValue(obj, null).ToString();
        }

        private void txt_Value_ContentChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Copies the box's current text back into the DataContent property named by
        /// DataBindString; any failure, such as a missing property or one that is not a string, is
        /// ignored.
        /// </summary>
        private void txt_Value_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (DataBindString == string.Empty || DataContent == null)
                    return;
                DataContent.GetType().GetProperty(DataBindString).SetValue(DataContent, Text, null);
            }
            catch (Exception)
            { }
        }
    }
}
