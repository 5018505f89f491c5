/*
 * Static helpers for a WPF front end. They cover path and file-name strings, currency text, image
 * conversion between byte arrays, GDI+ bitmaps and WPF BitmapSource, week and age arithmetic, and
 * reflection-driven binding of an object's properties to custom controls in a Grid. Most Grid
 * helpers rely on controls implementing IBaseControl. BindCustomControl also needs each control
 * named "txt_" plus a property name and searches the Grid's name scope, while the other Grid
 * helpers visit only direct children. The remaining members stand alone: an
 * Excel-sheet-to-SQL-Server import, a rounding wrapper, a web page scrape and a DataGrid
 * validation probe.
 */
using Microsoft.Win32;
using System.IO;
using System.Windows.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Security.Cryptography;
using System.Text;
using System;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Printing;
using System.Linq;

namespace UI.WPFComponents
{
    public class WPFUitl
    {
        /// <summary>
        /// Releases a GDI object handle. BytesToBitmapSource needs it because GetHbitmap allocates
        /// an HBITMAP that the garbage collector does not free.
        /// </summary>
        [DllImport("gdi32")]
        public static extern int DeleteObject(IntPtr o);

        /// <summary>
        /// 根据文件完整路径获取文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileName(string path)
        {
            // Backslashes take priority: if the path contains any, only they split it; otherwise
            // forward slashes do. A string with neither comes back whole ("a.txt" gives "a.txt"),
            // and a trailing separator yields an empty string.
            if (path.Contains("\\"))
            {
                string[] strings = path.Split('\\');

                return strings[strings.Length - 1];
            }
            else
            {
                string[] strings = path.Split('/');

                return strings[strings.Length - 1];
            }
        }

        /// <summary>
        /// 获取文件路径的文件后缀
        /// </summary>
        /// <param name="filename"></param>
        public static string GetFex(string filename)
        {
            // With no dot, LastIndexOf gives -1, so Substring starts at 0 and the whole name is
            // returned. "archive.tar.gz" gives "gz", and the result never includes the dot.
            return filename.Substring(filename.LastIndexOf(".") + 1);
        }

        /// <summary>
        /// 获取文件路径的文件路径
        /// </summary>
        /// <param name="filename"></param>
        public static string GetDirectory(string filename)
        {
            // Only forward slashes are recognised: "dir/sub/f.txt" gives "dir/sub". A path with no
            // "/" makes LastIndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            return filename.Substring(0, filename.LastIndexOf("/"));
        }

        /// <summary>
        /// 获取Temp路径的文件名(重复则新增序号)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public string GetTempPathFileName(string fileName)
        {
            // Only the name part of the argument is kept and placed in the system temp folder.
            // Numbering starts at (1) and rises until a free name is found: with "a.txt" and
            // "a(1).txt" both present, the result is "a(2).txt". The file is not created, so the
            // name is only known to be free at the moment of the check.
            var dir = Path.GetTempPath();
            var file = Path.GetFileName(fileName);
            fileName = dir + file;
            string file1 = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);
            int i = 0;
            while (File.Exists(fileName))
            {
                fileName = dir + file1 + string.Format("({0})", ++i) + ext;
            }

            return fileName;
        }

        /// <summary>
        /// 天气国语换拼是
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        static public string WeatherChangeWord(string name)
        {
            // Only one weather term is mapped; every other input, including null, falls through to
            // "na".
            switch (name)
            {
                case "多云":
                    return "cloudy day";
                default:
                    return "na";
            }
        }

        /// <summary>
        /// 比较A类和B类的属性  如果B类中属性和A类中相同则赋值给B类
        /// </summary>
        /// <param name="fromA">A类</param>
        /// <param name="toB">B类</param>
        static public void CopyAToBByName(object fromA, object toB)
        {
            if (fromA == null || toB == null)
                return;

            Type typeA = fromA.GetType();
            Type typeB = toB.GetType();

            // Properties are matched by name alone, with no type check. A same-named property of
            // an incompatible type, or one without a setter on the target, makes SetValue throw.
            // An indexer also throws, because null is passed as its index.
            foreach (PropertyInfo pInfoA in typeA.GetProperties())
            {
                foreach (PropertyInfo pInfoB in typeB.GetProperties())
                {
                    if (pInfoA.Name == pInfoB.Name)
                        pInfoB.SetValue(toB, pInfoA.GetValue(fromA, null), null);
                }
            }
        }

        /// <summary>
        /// class和控件的绑定  class的类型定义为模板中的XML标签名 Grid名为txt_class类型 其他不绑定
        /// 自定义控件需要继承接口
        /// </summary>
        static public void BindCustomControl(Grid mother, object bclass)
        {
            if (mother == null || bclass == null)
                return;

            // Every public property is tried. A property named Title binds only if the Grid's name
            // scope holds an element named "txt_Title" that implements IBaseControl. That control
            // receives the property name as its binding path and the whole object as its data
            // source.
            foreach (PropertyInfo propertyInfo in bclass.GetType().GetProperties())
            {
                var o = propertyInfo.GetValue(bclass, null);
                var childName = "txt_" + propertyInfo.Name;
                IBaseControl childControl = mother.FindName(childName) as IBaseControl;
                if (childControl != null)
                {
                    childControl.SetDataBindString(propertyInfo.Name);
                    childControl.SetDataContent(bclass);
                }
            }
        }

        /// <summary>
        /// 清空所有自定义控件的绑定
        /// </summary>
        /// <param name="mother"></param>
        static public void ClearCustomControl(Grid mother)
        {
            if (mother == null)
                return;
            // Only direct children of the Grid are visited, so controls nested in inner panels are
            // left untouched. Date inputs are not emptied but reset to today's date in the current
            // culture's short date pattern.
            foreach (object child in mother.Children)
            {
                if (child is textInput)
                    (child as textInput).Text = string.Empty;
                else if (child is RichBoxInput)
                    (child as RichBoxInput).Text = string.Empty;
                else if (child is DateTimeInput)
                    (child as DateTimeInput).Text = DateTime.Now.ToShortDateString();
            }
        }

        /// <summary>
        /// 设置Grid中所有自定义控件控件的ReadOnly属性
        /// </summary>
        static public void SetAllControlReadOnly(Grid mother, bool isReadOnly)
        {
            if (mother == null)
                return;

            // Like ClearCustomControl, this looks only at direct children and skips any child that
            // is not an IBaseControl.
            foreach (object child in mother.Children)
            {
                var control = child as IBaseControl;
                if (control != null)
                    control.SetReadOnly(isReadOnly);
            }
        }

        /// <summary>
        /// Returns false for a missing Grid and stops at the first direct child whose IsValid
        /// reports false. A Grid with no custom controls counts as valid.
        /// </summary>
        static public bool CheckCustomControl(Grid mother)
        {
            var result = true;
            if (mother == null)
                return false;

            foreach (object child in mother.Children)
            {
                var control = child as IBaseControl;

                if (control != null && !control.IsValid())
                    return false;
            }

            return result;
        }

        /// <summary>
        /// 金额转数字
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        static public string MoneyToNum(string money)
        {
            decimal n;
            // The plain parse runs first. Only if it fails and the text starts with "¥" are that
            // sign and all commas stripped before a second parse, so "¥1,234.50" yields "1234.50"
            // with the decimal's scale kept. Text that parses neither way gives an empty string,
            // and null reaches StartsWith and throws.
            if (decimal.TryParse(money, out n) || (money.StartsWith("¥") && decimal.TryParse(money.Replace("¥", "").Replace(",", ""), out n)))
                return n.ToString();

            return string.Empty;
        }

        /// <summary>
        /// 数字转金额
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        static public string NumToMoney(string num)
        {
            decimal n;
            // C3 formats as currency in the current culture with three decimal places, so "12.5"
            // becomes a currency string showing 12.500. Unparseable input gives an empty string.
            if (decimal.TryParse(num, out n))
                return n.ToString("C3");

            return string.Empty;
        }

        /// <summary>
        /// The stream wraps the given array directly, so it cannot grow and shares its bytes with
        /// the caller's array.
        /// </summary>
        static public Stream BytesToStream(byte[] bytes)
        {
            return new MemoryStream(bytes);
        }

        static public byte[] BitmapToBytes(Bitmap startbitmap)
        {
            var ms = new System.IO.MemoryStream();
            // Always encodes as BMP, whatever format the bitmap came from, so the bytes are
            // uncompressed.
            startbitmap.Save(ms, ImageFormat.Bmp);
            byte[] mybyte = ms.ToArray();
            ms.Close();
            return mybyte;
        }

        static public Bitmap BytesToBitmap(byte[] bytes)
        {
            Bitmap startbitmap;
            using (var ms = new MemoryStream(bytes))
            {
                // Image.FromStream needs its stream open for the image's lifetime, so the pixels
                // are copied into a new Bitmap before the MemoryStream is disposed. The returned
                // Bitmap does not depend on the array, and the caller owns and disposes it.
                using (var img = System.Drawing.Image.FromStream(ms))
                    startbitmap = new Bitmap(img);
                ms.Close();
                ms.Dispose();
            }

            return startbitmap;
        }

        static public BitmapSource BytesToBitmapSource(byte[] bytes)
        {
            if (bytes == null)
                return null;

            Bitmap startbitmap;
            using (var ms = new MemoryStream(bytes))
            {
                using (var img = System.Drawing.Image.FromStream(ms))
                    startbitmap = new Bitmap(img);
                ms.Close();
                ms.Dispose();
            }

            // GetHbitmap creates a GDI handle. CreateBitmapSourceFromHBitmap copies its pixels,
            // after which DeleteObject frees the handle so each call does not leave a GDI object
            // behind.
            var ip = startbitmap.GetHbitmap();

            BitmapSource bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(ip);

            return bitmapSource;
        }

        static public int WeekOfYear(DateTime dt)
        {
            DateTime dt2 = new DateTime(dt.Year, 1, 1);

            // Weeks start on Sunday, and week 1 is the possibly partial week holding January 1.
            // The numerator is always a multiple of 7, so the division is exact. In a year
            // beginning on a Monday, day 6 (a Saturday) gives (6 + 1 - 6 - 8) / 7 + 2 = 1, and day
            // 7 (a Sunday) gives (7 + 1 - 0 - 8) / 7 + 2 = 2.
            return (dt.DayOfYear + (int)dt2.DayOfWeek - (int)dt.DayOfWeek - 8) / 7 + 2;
        }

        static public string GetWeekIntDay(DateTime dateTime)
        {
            // Returns the Chinese character for the weekday. The default branch only runs for a
            // DayOfWeek value outside the seven defined members.
            switch (dateTime.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "日";
                case DayOfWeek.Monday:
                    return "一";
                case DayOfWeek.Tuesday:
                    return "二";
                case DayOfWeek.Wednesday:
                    return "三";
                case DayOfWeek.Thursday:
                    return "四";
                case DayOfWeek.Friday:
                    return "五";
                case DayOfWeek.Saturday:
                    return "六";
                default:
                    return "错误";
            }
        }

        static public int GetAgeMonth(DateTime birthday)
        {
            // Counts calendar months between the birth month and the current month, ignoring the
            // day of month. Born in month 11 of last year with the current month 2, the result is
            // 12 + (2 - 11) = 3. A future birthday gives a negative number.
            return (Convert.ToInt32(DateTime.Now.Year - birthday.Year) * 12 + Convert.ToInt32(DateTime.Now.Month - birthday.Month));
        }

        /// <summary>
        /// 通过控件名字创建对于控件
        /// </summary>
        /// <param name="panelName"></param>
        /// <returns></returns>
        static public UserControl CreatePanel(string panelName)
        {
            // An empty name returns null. Otherwise every type in this assembly is scanned, and
            // the first whose name ends with panelName wins, in whatever order GetTypes reports
            // them, so a short suffix can match an unintended type. A match that is not a
            // UserControl yields null through the as-cast, and one without a public parameterless
            // constructor makes Activator throw.
            if (panelName != System.String.Empty)
            {
                Type[] types = Assembly.GetExecutingAssembly().GetTypes();
                foreach (Type type in types)
                {
                    if (type.Name.EndsWith(panelName))
                    {
                        return Activator.CreateInstance(type) as UserControl;
                    }
                }
            }

            return null;
        }

        //关联导出数据
        public void TransferData(string excelFile, string sheetName, string connectionString)
        {
            DataSet data = new DataSet();
            try
            {
                // The Jet 4.0 provider with Excel 8.0 properties reads the .xls format. Each sheet
                // is queried as a table named sheetName followed by "$".
                string strConn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=Excel 8.0;";
                new System.Data.OleDb.OleDbConnection(strConn).Open();

                //将Excel中的数据读到System.Data.DataSet当中
                System.Data.OleDb.OleDbDataAdapter aapter = new System.Data.OleDb.OleDbDataAdapter(string.Format("select * from [{0}$]", sheetName), strConn);
                aapter.Fill(data, sheetName);

                //在SQL中创建数据库表
                string tableName = "[" + sheetName.Replace("]", "]]") + "]";
                string sqlCreateTable = string.Format("if object_id('{0}') is null create table {1}(", tableName.Replace("'", "''"), tableName);
                foreach (DataColumn dc in data.Tables[0].Columns)
                {
                    sqlCreateTable += string.Format("[{0}] varchar(255),", dc.ColumnName.Replace("]", "]]"));
                }
                string sqlString = sqlCreateTable.Trim(',') + ")";
                using (SqlConnection connSql = new SqlConnection(connectionString))
                {
                    connSql.Open();

                    SqlCommand command = connSql.CreateCommand();
                    command.CommandText = sqlString;
                    command.ExecuteNonQuery();
                    connSql.Close();
                }

                //将System.Data.DataSet里面的数据写入到SQL数据库中,如果列长度不够，会报异常
                using (SqlBulkCopy bulk = new SqlBulkCopy(connectionString))
                {
                    // Rows go in batches of 100 into the table named after the sheet. Any
                    // exception from the whole import, including the Excel read, is only shown in
                    // a message box and is not rethrown.
                    bulk.BatchSize = 100;
                    bulk.NotifyAfter = 100;
                    bulk.DestinationTableName = tableName;
                    bulk.WriteToServer(data.Tables[0]);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        //四舍五入保留位数
        public static decimal MyRound(decimal num, int sbit)
        {
            // AwayFromZero rounds midpoints outward: MyRound(2.345m, 2) is 2.35 and
            // MyRound(-2.345m, 2) is -2.35. The default banker's rounding would give 2.34 and
            // -2.34.
            return Math.Round(num, sbit, MidpointRounding.AwayFromZero);
        }

        //获取IP
        public static string GetPublicIP(string address, out string LoaclAddress)
        {
            // The page is read whole with the system default encoding. The returned address is the
            // text between the first "[" and the first "]" with spaces removed. The out value is
            // the text between a fixed marker and the first "</center>". If a delimiter is absent,
            // Substring throws.
            Stream recivedStream = System.Net.WebRequest.Create(new Uri(address)).GetResponse().GetResponseStream();
            StreamReader reader = new StreamReader(recivedStream, System.Text.Encoding.Default);
            string temp = reader.ReadToEnd();
            int index = temp.IndexOf("[") + 1;
            int endIndex = temp.IndexOf("]");
            string ip = temp.Substring(index, endIndex - index).Replace(" ", "");
            int startindex = temp.IndexOf("来自：") + "来自：".Length;
            int endstartindex = temp.IndexOf("</center>");
            LoaclAddress = temp.Substring(startindex, endstartindex - startindex);
            reader.Close();
            recivedStream.Close();
            return ip;
        }

        // 【作废方法,无法显示提示文本,未知名错误】DataGridRows没有明确指出错误最好的方式就是映射父节点ToolTip（异常）中的ValidationError
        public static ValidationError GetDataGridRowsFirstError(DataGrid dg)
        {
            ValidationError result = null;
            // Row containers may not exist under virtualization, so a missing one is generated by
            // updating the layout and scrolling its item into view, which also moves the grid's
            // visible position. The first error of the first invalid row is returned, or null if
            // no row has an error.
            for (int i = 0; i < dg.Items.Count; i++)
            {
                var c1 = dg.ItemContainerGenerator.ContainerFromIndex(i);
                if (c1 == null)
                {
                    dg.UpdateLayout();
                    dg.ScrollIntoView(dg.Items[i]);
                    c1 = dg.ItemContainerGenerator.ContainerFromIndex(i);
                }
                if (c1 != null && Validation.GetHasError(c1))
                {
                    result = Validation.GetErrors(c1)[0];
                    break;
                }
            }

            return result;
        }
    }
}
