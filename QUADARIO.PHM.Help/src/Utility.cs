/*
 * Gathers static helpers for a WPF client: DES encryption of strings to hex text and back,
 * searches up and down the visual tree, finding, focusing and editing DataGrid rows and cells,
 * Enter-key navigation between editable cells, property copying and change detection through
 * reflection, XML and XAML round trips, random numbers and a machine token built from MAC
 * addresses. The DataGrid helpers build on one another. Navigation calls the focus helpers, which
 * call GetDataGridCell or GetDataGridRow, and those use GetVisualChild to reach the cells
 * presenter inside a row. Change detection passes its result to SerializationObjXMLStr. The only
 * shared state is the InnerKey constant used by both cipher methods and the public
 * IsLeftTagVisibility flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml;
using System.Xml.Serialization;

namespace QUADARIO.PHM.Help
{
    /// <summary>
    /// Every member is static, and the class keeps no per-instance state.
    /// </summary>
    public class Utility
    {
        //每一次加密的内部Key
        private const string InnerKey = "CHANGEME";

        //释放GDI ★★
        [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "DeleteObject")]
        public static extern int DeleteObject(System.IntPtr o);


        /// <summary>
        /// 自定义InnerKey加密
        /// </summary>
        /// <param name="encryptString">待加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string EncryptDESEx(string encryptString)
        {
            // The provider keeps its default CBC mode and PKCS7 padding, so the ciphertext is
            // always a whole number of 8-byte blocks. A 5-byte input yields 8 bytes, and an 8-byte
            // input yields 16 because a full padding block is added.
            var provider = new DESCryptoServiceProvider();
            // Encoding.Default depends on the runtime and system settings, and DecryptDESEx
            // decodes with the same encoding, so both ends must agree on it for the text to
            // round-trip.
            var buffer = Encoding.Default.GetBytes(encryptString);
            provider.Key = Encoding.ASCII.GetBytes(InnerKey);
            provider.IV = Encoding.ASCII.GetBytes(InnerKey);
            var memoryStream = new MemoryStream();
            var cryptoStream = new CryptoStream(memoryStream, provider.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(buffer, 0, buffer.Length);
            // FlushFinalBlock writes the padded last block; reading memoryStream before this call
            // would miss that block.
            cryptoStream.FlushFinalBlock();
            var builder = new StringBuilder();
            foreach (byte b in memoryStream.ToArray())
            {
                // Each ciphertext byte becomes two lowercase hex digits, so 0x2F becomes "2f". The
                // result is twice the ciphertext length, for example 16 characters for a 5-byte
                // input.
                builder.AppendFormat("{0:x2}", b);
            }
            return builder.ToString().Replace("+", "%2B");
        }

        /// <summary>
        /// 自定义InnerKey解密
        /// </summary>
        /// <param name="decryptString">待解密字符串</param>
        /// <returns>解密后字符串</returns>
        public static string DecryptDESEx(string decryptString)
        {
            var provider = new DESCryptoServiceProvider();

            // Reverses the hex encoding of EncryptDESEx: each pair of characters becomes one byte,
            // so "2f0a" gives {0x2F, 0x0A}. With an odd length, the integer division drops the
            // last character.
            byte[] inputByteArray = new byte[decryptString.Length / 2];
            for (int x = 0; x < decryptString.Length / 2; x++)
            {
                // Convert.ToInt32 with base 16 accepts either letter case and throws
                // FormatException on a pair that is not hex.
                int i = (System.Convert.ToInt32(decryptString.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            provider.Key = Encoding.ASCII.GetBytes(InnerKey);
            provider.IV = Encoding.ASCII.GetBytes(InnerKey);

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock checks and strips the PKCS7 padding. Input whose length is not a
            // multiple of 8 bytes, or that was encrypted with another key, fails here with a
            // CryptographicException.
            cs.FlushFinalBlock();

            // Must decode with the same encoding EncryptDESEx used, or the original text does not
            // come back.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// 看子对象binding是否发生变化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            // Searches depth-first: a child is tested, then its whole subtree, before the next
            // sibling. The first T met in that order is returned, or null if there is none.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 取得符合条件子对象集
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<T> GetChildObjects<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            // Collects every descendant of type T whose Name equals name, or every T when name is
            // null or empty, in pre-order. Matched elements are still searched, so T elements
            // nested inside other matches are included too.
            DependencyObject child = null;
            List<T> childList = new List<T>();

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                // The non-short-circuit | evaluates both comparisons every time; with plain
                // comparisons this changes nothing.
                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))
                {
                    childList.Add((T)child);
                }
                childList.AddRange(GetChildObjects<T>(child, name));
            }
            return childList;

        }

        /// <summary>
        /// 取得符合条件的单一子对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            // Searches in the same order as the list version but stops at the first match. A match
            // anywhere under an earlier sibling is therefore returned before a later sibling that
            // matches itself.
            DependencyObject child = null;
            T grandChild = null;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)child;
                }
                else
                {
                    grandChild = GetChildObject<T>(child, name);
                    if (grandChild != null)
                        return grandChild;
                }
            }
            return null;
        }

        /// <summary>
        /// 取得符合条件的单一子对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T GetChildObject<T>(DependencyObject obj) where T : FrameworkElement
        {
            // Returns the first descendant of type T, whatever its name, in the same depth-first
            // order as the named overload, or null.
            DependencyObject child = null;
            T grandChild = null;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T)
                {
                    return (T)child;
                }
                else
                {
                    grandChild = GetChildObject<T>(child);
                    if (grandChild != null)
                        return grandChild;
                }
            }
            return null;
        }


        /// <summary>
        /// 取得符合类型的子对象方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="typename"></param>
        /// <returns></returns>
        public static List<T> GetChildObjects<T>(DependencyObject obj, System.Type typename) where T : FrameworkElement
        {
            // Compares the exact runtime type with typename, so an element whose type derives from
            // typename is not collected even though it passes the "is T" test. T only narrows the
            // cast.
            DependencyObject child = null;
            List<T> childList = new List<T>();

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T && (((T)child).GetType() == typename))
                {
                    childList.Add((T)child);
                }
                childList.AddRange(GetChildObjects<T>(child, typename));
            }
            return childList;

        }


        /// <summary>
        /// 取得符合条件的上级对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T GetParentObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            // Starts at the parent, so obj itself is never returned even if it matches. The walk
            // goes up until VisualTreeHelper.GetParent yields null at the root.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if (parent is T && (((T)parent).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)parent;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }


        /// <summary>
        /// 取得符合条件的上级对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="typename"></param>
        /// <returns></returns>
        public static T GetParentObject<T>(DependencyObject obj, System.Type typename) where T : FrameworkElement
        {
            // Works like the named overload but matches on the exact runtime type, so an ancestor
            // whose type derives from typename is passed over.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);

            while (parent != null)
            {
                if (parent is T && (((T)parent).GetType() == typename))
                {
                    return (T)parent;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }



        /// <summary>
        /// Rows of a virtualizing DataGrid may have no container yet. When ContainerFromItem
        /// returns null, the grid is laid out and scrolled to the item so its row gets generated,
        /// and the lookup is tried again.
        /// </summary>
        public static DataGridCell GetDataGridCell(DataGrid dg, object item, int cellIndex, out int rowIndex)
        {

            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(item);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            }

            // The cells of a row live in its DataGridCellsPresenter, whose generator maps
            // cellIndex to a DataGridCell by position among the row's cells.
            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
            DataGridCell cell = (DataGridCell)
              presenter.ItemContainerGenerator.ContainerFromIndex(cellIndex);
            // rowIndex is taken from the realized row, so callers get the item's current position
            // in the grid.
            rowIndex = row.GetIndex();
            return cell;
        }

        /// <summary>
        /// Performs the same lookup as the overload above without reporting the row index.
        /// </summary>
        public static DataGridCell GetDataGridCell(DataGrid dg, object item, int cellIndex)
        {

            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(item);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            }

            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
            DataGridCell cell = (DataGridCell)
              presenter.ItemContainerGenerator.ContainerFromIndex(cellIndex);
            return cell;
        }


        /// <summary>
        /// Performs the same lookup by row position. dg.Items[rowIndex] must be a valid index for
        /// the scroll step, and null is returned when the row has no cells presenter.
        /// </summary>
        public static DataGridCell GetDataGridCell(DataGrid dg, int rowIndex, int cellIndex)
        {

            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromIndex(rowIndex);
            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(dg.Items[rowIndex]);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromIndex(rowIndex);
            }

            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
            if (presenter == null)
                return null;

            DataGridCell cell = (DataGridCell)
              presenter.ItemContainerGenerator.ContainerFromIndex(cellIndex);
            return cell;
        }


        /// <summary>
        /// 在DataGrid里根据对象取得行（DataGridRow）
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static DataGridRow GetDataGridRow(DataGrid dg, object item)
        {

            // Returns the row container for item, creating it by layout and scrolling when
            // virtualization has not. The result can still be null if the item is not in the grid.
            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
            ContainerFromItem(item);

            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(item);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            }

            return row;
        }

        /// <summary>
        /// 在DataGrid里根据行位置取得行（DataGridRow）
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DataGridRow GetDataGridRow(DataGrid dg, int index)
        {

            // Works like the item overload, but by position; dg.Items[index] is read only when the
            // first lookup fails.
            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
            ContainerFromIndex(index);

            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(dg.Items[index]);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromIndex(index);
            }

            return row;
        }



        /// <summary>
        /// 在DataGrid获取值(主要取得焦点）
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="intCellIndex"></param>
        public static void DataGridFocusBeginEdit(DataGrid dg, int intCellIndex)
        {
            // Acts on the currently selected row: it finds the cell at intCellIndex, focuses it
            // and puts it into edit mode. Nothing happens when no cell is found.
            DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCellIndex);
            if (dgc != null)
            {
                //获取Focus
                dgc.Focus();
                dg.BeginEdit();
                dgc.IsSelected = true;
                dgc.IsEditing = true;
            }
        }


        /// <summary>
        /// 在DataGrid里取得焦点并选中
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="item"></param>
        /// <param name="intCellIndex"></param>
        public static void DataGridLocateFocus(DataGrid dg, object item, int intCellIndex)
        {
            // Unlike DataGridFocusBeginEdit, this targets a given item rather than the selected
            // row, and it makes sure that item's row exists first.
            DataGridRow row = (DataGridRow)dg.ItemContainerGenerator.
                                  ContainerFromItem(item);

            if (row == null)
            {
                dg.UpdateLayout();
                dg.ScrollIntoView(item);
                row = (DataGridRow)dg.ItemContainerGenerator.
                                    ContainerFromItem(item);
            }
            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
            if (presenter == null)
                return;
            DataGridCell cell = (DataGridCell)
              presenter.ItemContainerGenerator.ContainerFromIndex(intCellIndex);
            cell.Focus();
            // In FullRow selection mode, SelectedIndex is moved to this row so the selection
            // follows the row that now has focus.
            if (dg.SelectionUnit == DataGridSelectionUnit.FullRow)
            {
                dg.SelectedIndex = row.GetIndex();
            }
            dg.BeginEdit();
            cell.IsSelected = true;
            cell.IsEditing = true;
        }

        /// <summary>
        /// 在DataGrid里找控件
        /// </summary>
        /// <param name="myDataGrid"></param>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public static object FindName(DataGrid myDataGrid, int columnIndex, int rowIndex, string controlName)
        {
            // GetCellContent returns the generated element for the item in that column, and
            // FindName then looks for controlName inside that template instance. The column is
            // therefore expected to be a DataGridTemplateColumn whose row is already created.
            FrameworkElement fe = myDataGrid.Columns[columnIndex].GetCellContent(
                myDataGrid.Items[rowIndex]);
            DataGridTemplateColumn c = myDataGrid.Columns[columnIndex] as DataGridTemplateColumn;
            return c.CellTemplate.FindName(controlName, fe);
        }


        /// <summary>
        /// DataGrid聚焦效果，专供DataGrid Enter键事件使用
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        /// <param name="r"></param>
        public static void DataGridEnterKeyPress(DataGrid dg, KeyEventArgs e, RoutedEventHandler r)
        {
            // Chooses where focus goes next from the current column's display index. Example with
            // 4 columns: at index 0 focus moves to column 1. At index 1, a cell being edited hands
            // on to column 2, and one that is not is put into edit mode. At index 3, the last
            // column, focus goes to column 1 of the next row, or on the last row r is invoked with
            // null sender and arguments.
            int intCurrentIndex = 0;
            if (dg.CurrentCell.Column != null)
            {
                intCurrentIndex = dg.CurrentCell.Column.DisplayIndex;

                //获取当前CellIndex,为1(车型)或  0（OPTION)时选中下一个CELL
                if (intCurrentIndex == 1)
                {

                    DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCurrentIndex);
                    if (dgc.IsEditing)
                    {
                        DataGridFocusBeginEdit(dg, intCurrentIndex + 1);
                    }
                    else
                    {
                        DataGridFocusBeginEdit(dg, intCurrentIndex);
                    }
                }




                //如果焦点不在车辆基本信息车价中,自动移动焦点到车价
                if (intCurrentIndex < 1)
                {
                    // Columns before 1 are skipped, so focus lands on column 1 of the same row.
                    DataGridFocusBeginEdit(dg, 1);
                }

                //如果焦点在最后一行，自动转移第一行合计车价项
                if (intCurrentIndex >= dg.Columns.Count() - 1)
                {
                    //如果当前行为最后一行，退出Loop
                    if ((dg.SelectedIndex) >= dg.Items.Count - 1)
                    {
                        //使用r.Invoke方法，执行Validation
                        r.Invoke(null, null);
                    }
                    else
                    {
                        // SelectedIndex is moved first because the focus helper works on the
                        // selected row, so the next call lands in the following row.
                        dg.SelectedIndex = dg.SelectedIndex + 1;
                        DataGridFocusBeginEdit(dg, 1);
                    }
                }
            }
            // Marking the event handled stops the DataGrid's own Enter handling, which would
            // otherwise also move the selection down a row.
            e.Handled = true;
        }


        /// <summary>
        /// DataGrid聚焦效果，专供DataGrid Enter键事件使用
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        /// <param name="r"></param>
        /// <param name="haveRowType"></param>
        public static void DataGridEnterKeyPress(DataGrid dg, KeyEventArgs e, RoutedEventHandler r, bool haveRowType)
        {
            // Navigates the same way, but the first editable column is 2 when haveRowType is true
            // and 1 otherwise. Every move goes through DataGridFocusBeginEdits, which puts only
            // rows flagged "A" or "E" into edit mode.
            int intCurrentIndex = 0;
            if (dg.CurrentCell.Column != null)
            {
                intCurrentIndex = dg.CurrentCell.Column.DisplayIndex;

                //获取当前CellIndex,为1(车型)或  0（OPTION)时选中下一个CELL
                if (haveRowType)
                {
                    // From any editable column, focus advances one column. On the last column the
                    // later last-column check then decides between the next row and calling r.
                    if (intCurrentIndex >= 2)
                    {

                        DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCurrentIndex);
                        if (dgc.IsEditing)
                        {
                            DataGridFocusBeginEdits(dg, intCurrentIndex + 1, haveRowType);
                        }
                        else
                        {
                            DataGridFocusBeginEdits(dg, intCurrentIndex + 1, haveRowType);
                        }
                    }

                    //如果焦点不在车辆基本信息车价中,自动移动焦点到车价
                    if (intCurrentIndex < 2)
                    {
                        DataGridFocusBeginEdits(dg, 2, haveRowType);
                    }

                    //如果焦点在最后一行，自动转移第一行合计车价项
                    if (intCurrentIndex >= dg.Columns.Count() - 1)
                    {
                        //如果当前行为最后一行，退出Loop
                        if ((dg.SelectedIndex) >= dg.Items.Count - 1)
                        {
                            //使用r.Invoke方法，执行Validation
                            r.Invoke(null, null);
                        }
                        else
                        {
                            dg.SelectedIndex = dg.SelectedIndex + 1;
                            DataGridFocusBeginEdits(dg, 2, haveRowType);
                        }
                    }
                }
                else
                {
                    //看是否查看行能够编辑
                    if (intCurrentIndex >= 1)
                    {

                        DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCurrentIndex);
                        if (dgc.IsEditing)
                        {
                            DataGridFocusBeginEdits(dg, intCurrentIndex + 1, haveRowType);
                        }
                        else
                        {
                            DataGridFocusBeginEdits(dg, intCurrentIndex + 1, haveRowType);
                        }
                    }

                    //如果焦点不在车辆基本信息车价中,自动移动焦点到车价
                    if (intCurrentIndex < 1)
                    {
                        DataGridFocusBeginEdits(dg, 1, haveRowType);
                    }

                    //如果焦点在最后一行，自动转移第一行合计车价项
                    if (intCurrentIndex >= dg.Columns.Count() - 1)
                    {
                        //如果当前行为最后一行，退出Loop
                        if ((dg.SelectedIndex) >= dg.Items.Count - 1)
                        {
                            //使用r.Invoke方法，执行Validation
                            r.Invoke(null, null);
                        }
                        else
                        {
                            dg.SelectedIndex = dg.SelectedIndex + 1;
                            DataGridFocusBeginEdits(dg, 1, haveRowType);
                        }
                    }
                }

            }
            e.Handled = true;
        }



        /// <summary>
        /// 在DataGrid里取得焦点并选中
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="intCellIndex"></param>
        /// <param name="haveRowType"></param>
        public static void DataGridFocusBeginEdits(DataGrid dg, int intCellIndex, bool haveRowType)
        {
            // Decides between editable and read-only focus for each row. With haveRowType the flag
            // is the text of the TextBlock in cell 0 of the selected row; otherwise it is the row
            // header, which must be a string. Rows flagged "A" or "E" get focus, selection and
            // edit mode; any other row gets focus and selection with IsEditing set to false.
            if (haveRowType)
            {
                DataGridCell identiCell = GetDataGridCell(dg, dg.SelectedIndex, 0);
                // Cell 0's Content must be a TextBlock, as a text column shows when not editing;
                // any other content throws InvalidCastException.
                if (((TextBlock)identiCell.Content).Text == "A" || ((TextBlock)identiCell.Content).Text == "E")
                {
                    DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCellIndex);
                    if (dgc != null)
                    {
                        //获取Focus
                        dgc.Focus();
                        dg.BeginEdit();
                        dgc.IsSelected = true;
                        dgc.IsEditing = true;
                        return;
                    }
                }
                else
                {

                    DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCellIndex);
                    if (dgc != null)
                    {

                        //获取Focus
                        dgc.Focus();
                        dgc.IsSelected = true;
                        // Clearing IsEditing ends any edit still open on this cell, so rows not
                        // flagged "A" or "E" stay read-only.
                        dgc.IsEditing = false;
                        return;
                    }
                }
            }
            else
            {

                DataGridRow row = GetDataGridRow(dg, dg.SelectedIndex);
                // The string cast needs Header to be a string or null; a null header takes the
                // read-only path.
                var tag = (string)row.Header;
                if (tag == "A" || tag == "E")
                {
                    DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCellIndex);
                    if (dgc != null)
                    {

                        //获取Focus
                        dgc.Focus();
                        dg.BeginEdit();
                        dgc.IsSelected = true;
                        dgc.IsEditing = true;
                        return;
                    }
                }
                else
                {

                    DataGridCell dgc = GetDataGridCell(dg, dg.SelectedIndex, intCellIndex);
                    if (dgc != null)
                    {

                        //获取Focus
                        dgc.Focus();
                        dgc.IsSelected = true;
                        dgc.IsEditing = false;
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Process-wide mutable flag that starts true; setting it anywhere changes it for every
        /// reader.
        /// </summary>
        public static bool IsLeftTagVisibility = true;

        /// <summary>
        /// 深拷贝对象,并去除实体间的引用关系
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sourceObject"></param>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public static T CopyMembers<T>(T sourceObject, T targetObject)
        {

            // Copies every public instance property of T, declared or inherited, from source to
            // target by reflection. Properties that exist only on a derived runtime type are
            // skipped. Reference values are assigned as they are, so both objects then share them.
            // A property with no setter or with index parameters makes the call throw.
            var tp = typeof(T);
            var pps = tp.GetProperties();

            foreach (System.Reflection.PropertyInfo p in pps)
            {
                p.SetValue(targetObject, p.GetValue(sourceObject, null), null);
            }

            return targetObject;
        }
        /// <summary>
        /// 序列化对象为XML字符串
        /// </summary>
        /// <param name="Instance"></param>
        /// <returns></returns>
        public static string SerializationObjXMLStr(object Instance)
        {
            // Returns the XML text of Instance without namespace declarations or an XML
            // declaration. Returns null when serialization throws, because the catch discards the
            // exception.
            string objXML = null;
            System.IO.MemoryStream memStream = null;
            System.IO.TextWriter tw = null;

            try
            {
                memStream = new System.IO.MemoryStream();

                tw = new System.IO.StreamWriter(memStream, System.Text.Encoding.UTF8);

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(Instance.GetType());

                System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();

                // Mapping an empty prefix to an empty namespace stops XmlSerializer from adding
                // the xmlns:xsi and xmlns:xsd attributes to the root element.
                xsn.Add(string.Empty, string.Empty);

                serializer.Serialize(tw, Instance, xsn);

                int Length = (int)memStream.Length;

                Byte[] bytes = new Byte[Length];

                memStream.Seek(0, System.IO.SeekOrigin.Begin);

                memStream.Read(bytes, 0, Length);

                System.Text.UTF8Encoding utf = new System.Text.UTF8Encoding();

                string str = utf.GetString(bytes).Trim().TrimStart('\uFEFF');

                if (str.StartsWith("<?"))
                {

                    // Removes the XML declaration by deleting everything before the second '<'.
                    // For example, "<?xml version=\"1.0\"?><Item>...</Item>" becomes
                    // "<Item>...</Item>".
                    str = str.Remove(0, str.IndexOf("<", 1));
                }

                objXML = str;

            }
            catch (Exception)
            {
            }
            finally
            {

                if (memStream != null)
                {
                    if (memStream.Length > 0)
                        memStream.Close();
                }

                if (tw != null)
                    tw.Close();
            }
            return objXML;
        }

        /// <summary>
        /// XML文件转换为对象
        /// </summary>
        /// <param name="path"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static object XmlFileToObject(string path, System.Type t)
        {
            // Opens an existing file read-only and returns the deserialized object typed as
            // object, so the caller casts it to t. A missing file throws FileNotFoundException,
            // and XML that does not match t makes Deserialize throw InvalidOperationException.
            System.IO.FileStream ReadStream = null;

            //把储存在磁盘里的XML文本映射到对象 XmlSerializer的构造函数传入映射的对象
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(t);

            //采用Open方式创建 设置路径和访问方法(要转换对象的路径)
            ReadStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            //用Deserialize反序列话方法映射返回一个可以转换的对象
            object obj = serializer.Deserialize(ReadStream);

            //记得要把流关闭
            ReadStream.Close();
            return obj;
        }

        /// <summary>
        /// 增量序列化,用于比较对象的值是否相等,生成XML数据
        /// </summary>
        /// <param name="sourceObj"></param>
        /// <param name="newObj"></param>
        /// <returns></returns>
        public static string CompareObjectSame(object sourceObj, object newObj)
        {
            // Returns XML that lists the properties whose values differ, or null when the types
            // differ or nothing changed. Values are compared through ToString with null read as
            // "", so null and an empty string count as equal. Example: old Name "A" and new Name
            // "B" give one Column with ColumnName "Name", oldValue "A" and newValue "B".
            string diffXml = null;

            // Both sourceObj and newObj must be non-null, since GetType is called on each.
            if (sourceObj.GetType() == newObj.GetType())
            {

                var sourceProperties = sourceObj.GetType().GetProperties().ToList();
                var newProperties = newObj.GetType().GetProperties().ToList();
                ModifiedSerialization serializeObj = new ModifiedSerialization();
                List<Column> changedColumns = new List<Column>();
                foreach (var item in newProperties)
                {
                    var newval = item.GetValue(newObj, null) == null ? "" : item.GetValue(newObj, null).ToString();
                    var columnName = item.Name;
                    foreach (var sourceitem in sourceProperties)
                    {
                        var sourceColumnName = sourceitem.Name;
                        var sourceval = sourceitem.GetValue(sourceObj, null) == null ? "" : sourceitem.GetValue(sourceObj, null).ToString();
                        if (columnName == sourceColumnName && newval != sourceval)
                        {
                            changedColumns.Add(new Column { ColumnName = columnName, newValue = new NewValue { Value = newval }, oldValue = new OldValue { Value = sourceval } });
                            // Removing the matched source property shortens later inner loops. The
                            // break right after it keeps the removal from disturbing the running
                            // enumeration.
                            sourceProperties.Remove(sourceitem);
                            break;
                        }
                    }
                }
                if (changedColumns != null && changedColumns.Count > 0)
                {
                    serializeObj.ArrayColumnName = changedColumns.ToArray();
                    diffXml = SerializationObjXMLStr(serializeObj); //序列化不同的属性成XML
                }
            }

            return diffXml;
        }

        /// <summary>
        /// 获取指定控件的父控件(继承自DependencyObject)
        /// </summary>
        /// <typeparam name="T">父控件类型</typeparam>
        /// <param name="outerDepObj">控件元素(子控件)</param>
        public static T FindParentControl<T>(DependencyObject outerDepObj) where T : DependencyObject
        {
            // Returns the nearest ancestor that is T or derives from it, starting from the parent,
            // so outerDepObj itself is never returned. Returns null when the root is reached
            // without a match.
            DependencyObject dObj = VisualTreeHelper.GetParent(outerDepObj);


            if (dObj == null) return null;

            if (dObj is T)
                return dObj as T;

            while ((dObj = VisualTreeHelper.GetParent(dObj)) != null)
            {
                if (dObj is T)
                    return dObj as T;
            }

            return null;
        }

        /// <summary>
        /// 查找控件
        /// </summary>
        /// <param name="visual"></param>
        /// <returns></returns>
        public static TabPanel FindVirtualizingTabPanel(Visual visual)
        {
            // Searches depth-first for the first TabPanel below visual, checking a child before
            // its subtree. A null input, or no TabPanel, gives null.
            if (visual == null)
                return null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual child = VisualTreeHelper.GetChild(visual, i) as Visual;
                if (child == null)
                    continue;

                if (child is TabPanel)
                    return (TabPanel)child;

                TabPanel grandChild = FindVirtualizingTabPanel(child);
                if (grandChild != null)
                    return grandChild;
            }
            return null;
        }



        #region   Serializiation Clone Method

        /// <summary>  
        /// Clone element content using serialization  
        /// </summary>  
        public static object CloneElement(object elementToClone)
        {
            // Round-trips the element through XAML text, so the result is a new object tree
            // holding only what XamlWriter writes out. The caller must cast the result.
            string objectXaml = XamlWriter.Save(elementToClone);
            return XamlReader.Load(new XmlTextReader(new StringReader(objectXaml)));
        }

        #endregion


        #region 取得符合条件的tabItem
        /// <summary>
        /// 取得符合条件的tabItem
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="headname"></param>
        /// <returns></returns>
        public static TabItem FindTabItem(TabControl tc, string headname)
        {
            // Matches on Header.ToString() and returns the first match or null. Every entry in
            // tc.Items must be a TabItem, or the foreach cast throws.
            foreach (TabItem ti in tc.Items)
            {
                if (ti.Header != null && ti.Header.ToString() == headname)
                {
                    return ti;
                }
            }
            return null;
        }

        #endregion


        #region 随机数

        public static int GetRandom() //随机数
        {
            // A fresh seed from the cryptographic generator on each call keeps calls made close
            // together from repeating the same sequence.
            Random ro = new Random(GetRandomSeed());
            // The upper bound of Next is exclusive, so the result lies between 100000000 and
            // 999999998 and always has nine digits.
            int ri = ro.Next(100000000, 999999999); //1亿选1，虚线改成多少位，比如六位就是(100000，999999);
            return ri;
        }

        private static int GetRandomSeed() //随机数
        {
            byte[] bytes = new byte[9];
            var rng = new RNGCryptoServiceProvider();

            rng.GetBytes(bytes);
            // Only the first 4 of the 9 random bytes form the seed. The seed may be negative,
            // which Random accepts.
            return BitConverter.ToInt32(bytes, 0);
        }

        #endregion



        #region 方法：“字符串”转成“泛型列表”

        public static List<string> ConvertStrToList(string str)
        {
            // Splits on ';' and keeps empty entries: "a;b" gives ["a","b"], and "a;" gives
            // ["a",""]. A string without ';' becomes a one-item list, and null gives an empty
            // list.
            List<string> list = new List<string>();
            if (str != null)
            {
                if (str.Contains(";"))
                {
                    string[] values = str.Split(';');
                    for (int i = 0; i < values.Length; i++)
                    {
                        list.Add(values[i].TrimStart("".ToCharArray()));
                    }
                }
                else
                {
                    list.Add(str);
                }
            }

            return list;
        }
        #endregion

        #region
        /// <summary>
        /// 序列化对象为XML文件
        /// </summary>
        /// <param name="Instance"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool SerializationObjXMLFile(object Instance, string fileName)
        {

            // The writer is created before the try, so a bad path or denied access throws to the
            // caller instead of returning false. An existing file is overwritten, and only
            // serialization errors turn into false.
            System.IO.StreamWriter writer = new StreamWriter(fileName);
            bool result = true;

            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(Instance.GetType());
                serializer.Serialize(writer, Instance);

            }
            catch (Exception)
            {
                result = false;
            }

            finally
            {
                if (writer != null) writer.Close();
            }
            return result;
        }
        #endregion

        #region CPU特征码获取
        public static string GetCPUToken()
        {
            // Builds the token from the MAC addresses reported by the WMI class
            // Win32_NetworkAdapterConfiguration.
            var nic = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");

            var moc = nic.GetInstances();

            // The SortedSet drops duplicate addresses and fixes their order, so the same adapters
            // give the same string whatever order WMI lists them in. The addresses are joined with
            // no separator, and an empty string results when none is reported.
            SortedSet<string> macList = new SortedSet<string>();
            foreach (System.Management.ManagementObject mo in moc)
            {
                if (mo["MacAddress"] != null)
                {
                    macList.Add(mo["MacAddress"].ToString());
                }
                // Each ManagementObject is disposed once read, which frees its WMI resources.
                mo.Dispose();
            }
            string strMac = "";
            foreach (var item in macList)
            {
                strMac += item;
            }
            return strMac;
        }

        #endregion






    }
}
