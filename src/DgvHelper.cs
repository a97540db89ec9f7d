/*
 * Shared DataGridView behavior for the receipt grids. InitColumn builds the fixed columns and Bind
 * fills them from SQL; both pass the columns through LoadStyle. LoadStyle reads the order, width
 * and visibility that SaveStyle writes to the settings file under a section for each form and
 * grid. The header menu and the forms' column events call SaveStyle, so user changes persist. The
 * rest read cell values, place a popup grid under a cell, and edit rows in bulk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// DataGridView 的共用操作：单据列、绑定、取值、弹出选择表、列头菜单、列样式记忆、快捷操作
    /// </summary>
    public static class DgvHelper
    {
        #region 列
        /// <summary>
        /// 建立单据列（交款单位、收款方式、收款事由、其它说明、备注、收款人、金额），按设置文件恢复列顺序、宽度和显示。
        /// 行数由程序增加（设置的行数、增加空行菜单），表格不另带新行；列可拖动换位。
        /// isReadOnly：只读列表（整行选择、可多选）；isAllColumns：另加编号、日期、大写金额、开单人、状态和隐藏的 Id 列（开单记录用）
        /// </summary>
        public static void InitColumn(DataGridView dgv, bool isReadOnly, bool isAllColumns)
        {
            // List order is the default display order; saved DisplayIndex values may override it
            // in LoadStyle.
            var cols = new List<DataGridViewColumn>();
            if (isAllColumns)
            {
                cols.Add(NewColumn("Id", "Id"));
                // Id stays hidden but present because GetIds reads Cells["Id"].
                cols[0].Visible = false;
                cols.Add(NewColumn("ReceiptNo", "单据编号"));
                cols.Add(NewColumn("ReceiptDate", "开单日期"));
            }
            cols.Add(NewColumn("Payer", "交款单位"));
            cols.Add(NewColumn("Paytype", "收款方式"));
            cols.Add(NewColumn("Reason1", "收款事由"));
            cols.Add(NewColumn("Reason2", "其它说明"));
            cols.Add(NewColumn("Remark", "备注"));
            cols.Add(NewColumn("Total", "金额"));
            if (isAllColumns)
            {
                cols.Add(NewColumn("TotalBig", "大写金额"));
            }
            cols.Add(NewColumn("Payee", "收款人"));
            if (isAllColumns)
            {
                cols.Add(NewColumn("Creator", "开单人"));
                cols.Add(NewColumn("Status", "单据状态"));
            }

            // Columns are cleared first so that calling this again rebuilds them rather than
            // duplicating them; the reordered list from LoadStyle is what gets added.
            dgv.Columns.Clear();
            dgv.Columns.AddRange(LoadStyle(dgv, cols).ToArray());
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToOrderColumns = true;
            if (isReadOnly)
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToDeleteRows = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.MultiSelect = true;
            }
            //Mono 在列标题上不引发 CellMouseUp（只引发 ColumnHeaderMouseClick），这里转给 CellMouseUp 的处理方法，右键列标题的菜单才能打开
            if (Type.GetType("Mono.Runtime") != null)
                dgv.ColumnHeaderMouseClick += (s, e) =>
                {
                    // The event key and the control's Events list are non-public, so both are
                    // fetched by reflection on each click. The header click's arguments are
                    // already DataGridViewCellMouseEventArgs and pass straight through; with no
                    // CellMouseUp handler nothing runs.
                    var key = typeof(DataGridView).GetField("CellMouseUpEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dgv);
                    (events[key] as DataGridViewCellMouseEventHandler)?.Invoke(dgv, e);
                };
        }

        private static DataGridViewColumn NewColumn(string name, string caption)
        {
            var col = new DataGridViewTextBoxColumn();
            col.Name = name;
            // DataPropertyName equals Name, so a bound DataTable fills each column from the field
            // of the same name.
            col.DataPropertyName = name;
            col.HeaderText = caption;
            col.Width = 120;
            return col;
        }
        #endregion

        #region 绑定和取值
        /// <summary>
        /// 按 SQL 填充表格；表格已有列时保留这些列（按 DataPropertyName 取值，并恢复保存的宽度和显示），不再自动生成
        /// </summary>
        public static void Bind(DataGridView dgv, StringBuilder sql)
        {
            // When columns already exist, a query such as select * fills only those columns and
            // shows no other fields.
            dgv.AutoGenerateColumns = dgv.Columns.Count == 0;
            // The list LoadStyle returns is not used here, so only the saved width and visibility
            // apply; display order stays as it was.
            LoadStyle(dgv, dgv.Columns.Cast<DataGridViewColumn>().ToList());
            dgv.DataSource = DBHelper.GetDataTable(sql);
        }

        /// <summary>
        /// 当前行指定列的文本，无当前行时为空
        /// </summary>
        public static string GetString(DataGridView dgv, string colName)
        {
            if (dgv.CurrentRow == null) return "";
            return GetString(dgv, dgv.CurrentRow.Index, colName);
        }

        public static string GetString(DataGridView dgv, int row, string colName)
        {
            // An empty or DBNull cell gives ""; an unknown column name throws.
            return Convert.ToString(dgv.Rows[row].Cells[colName].Value);
        }

        /// <summary>
        /// 指定行列的金额，空或不是数字时为 0
        /// </summary>
        public static decimal GetDecimal(DataGridView dgv, int row, string colName)
        {
            decimal value;
            // Parsed in the current culture: " 12.50 " gives 12.50, while "abc" or "" gives 0.
            return decimal.TryParse(GetString(dgv, row, colName).Trim(), out value) ? value : decimal.Zero;
        }

        /// <summary>
        /// 选中行的 Id，按行的先后用逗号连接
        /// </summary>
        public static string GetIds(DataGridView dgv)
        {
            // SelectedRows follows the order in which rows were selected, so rows are sorted by
            // Index. Picking row 3 and then row 1 still yields row 1's Id first. No selection
            // gives "".
            var rows = dgv.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index);
            return string.Join(",", rows.Select(r => Convert.ToString(r.Cells["Id"].Value)));
        }
        #endregion

        #region 弹出选择表和列头菜单
        /// <summary>
        /// 把弹出选择表放到所点单元格的正下方
        /// </summary>
        public static void SetPopupDgvPosition(DataGridView main, DataGridView popup, DataGridViewCellEventArgs e)
        {
            // Header clicks have index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var rect = main.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var pt = main.PointToScreen(new Point(rect.Left, rect.Bottom));
            // The point is converted to client coordinates of the popup's parent; a popup with no
            // parent gets the screen point.
            popup.Location = popup.Parent == null ? pt : popup.Parent.PointToClient(pt);
            popup.BringToFront();
        }

        /// <summary>
        /// 列头右键菜单：每列一项，显示中的列打勾，点击显示或隐藏该列并保存样式
        /// </summary>
        public static void ShowHeaderMenu(object grid, PopupMenu pm, Point position)
        {
            var dgv = grid as DataGridView;
            if (dgv == null) return;
            // Items from the previous showing are cleared so that each opening lists the current
            // columns.
            pm.ItemLinks.Clear();
            // Ordered by DisplayIndex so the menu matches the on-screen column order.
            foreach (var col in dgv.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                var item = new BarCheckItem();
                item.Caption = col.HeaderText;
                item.Checked = col.Visible;
                // Each handler captures its own col and item, so a click toggles only that column
                // and its tick.
                item.ItemClick += (sender, e) =>
                {
                    col.Visible = !col.Visible;
                    item.Checked = col.Visible;
                    SaveStyle(dgv);
                };
                pm.ItemLinks.Add(new LinkPersistInfo(item));
            }
            pm.ShowPopup(position);
        }
        #endregion

        #region 列样式
        //设置文件中的节名：窗体名.表格名
        private static string StyleSection(DataGridView dgv)
        {
            var form = dgv.FindForm();
            if (form == null) return null;
            // A grid named dgv on a form named frmDeleted uses the section frmDeleted.dgv. A grid
            // not yet on a form has no section, so nothing is saved or loaded for it.
            return form.Name + "." + dgv.Name;
        }

        /// <summary>
        /// 保存每列的显示顺序、宽度和是否显示（列名=顺序,宽度,显示）
        /// </summary>
        public static void SaveStyle(object grid)
        {
            var dgv = grid as DataGridView;
            // No style is written for a grid being disposed.
            if (dgv == null || dgv.IsDisposed || dgv.Disposing) return;
            var section = StyleSection(dgv);
            if (section == null) return;
            // Every column is written, e.g. Payer=3,150,True for display position 3, width 150,
            // visible.
            IniHelper.WriteStrings(section, dgv.Columns.Cast<DataGridViewColumn>().ToDictionary(col => col.Name, col => col.DisplayIndex + "," + col.Width + "," + col.Visible));
        }

        /// <summary>
        /// 按保存的样式设置列宽和显示，并按保存的顺序排列这些列（列按此顺序加入表格，显示顺序即为保存的顺序）
        /// </summary>
        private static List<DataGridViewColumn> LoadStyle(DataGridView dgv, List<DataGridViewColumn> cols)
        {
            var section = StyleSection(dgv);
            if (section == null) return cols;
            var saved = IniHelper.GetSection(section);
            // Each column's sort key starts as its list position and is replaced by its saved
            // DisplayIndex when that parses.
            var order = new Dictionary<DataGridViewColumn, int>();
            for (var i = 0; i < cols.Count; i++)
            {
                var col = cols[i];
                order[col] = i;
                string style;
                var parts = (saved.TryGetValue(col.Name, out style) ? style : "").Split(',');
                // An entry that is missing or lacks exactly three parts leaves the column as
                // built. A width of 0 or less, or any part that does not parse, is skipped on its
                // own.
                if (parts.Length != 3) continue;
                int index, width;
                bool visible;
                if (int.TryParse(parts[0], out index)) order[col] = index;
                if (int.TryParse(parts[1], out width) && width > 0) col.Width = width;
                if (bool.TryParse(parts[2], out visible)) col.Visible = visible;
            }
            // OrderBy is stable, so ties keep list order. For example, list A, B, C with saved
            // indexes 2, 0, 1 comes back as B, C, A.
            return cols.OrderBy(c => order[c]).ToList();
        }
        #endregion

        #region 快捷操作
        /// <summary>
        /// 清空当前行内容
        /// </summary>
        public static void CleanCurrRow(DataGridView dgv)
        {
            // EndEdit first commits any cell being edited, so it is cleared along with the rest.
            dgv.EndEdit();
            if (dgv.CurrentRow == null) return;
            foreach (DataGridViewCell cell in dgv.CurrentRow.Cells)
            {
                cell.Value = null;
            }
        }

        /// <summary>
        /// 清空全部行内容
        /// </summary>
        public static void CleanAllRow(DataGridView dgv)
        {
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Value = null;
                }
            }
        }

        /// <summary>
        /// 把当前单元格的内容复制到同列下方的所有单元格
        /// </summary>
        public static void CopyCurrCellToBelow(DataGridView dgv)
        {
            // EndEdit commits the text just typed so that it is what gets copied. With 5 rows and
            // the current cell in row index 2, rows 3 and 4 receive its value; from the last row
            // nothing changes.
            dgv.EndEdit();
            var cell = dgv.CurrentCell;
            if (cell == null) return;
            for (var i = cell.RowIndex + 1; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells[cell.ColumnIndex].Value = cell.Value;
            }
        }

        /// <summary>
        /// 增加 n 行空行
        /// </summary>
        public static void AddRows(DataGridView dgv, int n)
        {
            // Rows.Add is not allowed on a grid with a DataSource, so this works only on unbound
            // grids.
            dgv.Rows.Add(n);
        }

        /// <summary>
        /// 全选 / 取消全选
        /// </summary>
        public static void InitSelectButton(SimpleButton btn, DataGridView dgv)
        {
            // The button's caption is the only state: it must read exactly 取消全选 for the next click
            // to clear the selection.
            if (btn.Text == "取消全选")
            {
                dgv.ClearSelection();
                btn.Text = "全选";
            }
            else
            {
                dgv.SelectAll();
                btn.Text = "取消全选";
            }
        }

        /// <summary>
        /// 行头显示行号
        /// </summary>
        public static void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv == null) return;
            // The rectangle spans the row header. The number is RowIndex + 1, so the first row
            // shows 1, drawn in the header font or in the grid font when none is set.
            var rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgv.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font,
                rect, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
        #endregion
    }
}
