/*
 * Gathers static operations shared by the receipt and base-data windows: the trial limit on saving
 * receipts, splitting ReceiptMain.Total into per-digit fields, renaming captions from the
 * tb_Translate dictionary, and listing and editing base-data tables. The base-data methods share
 * state through BaseData. TableName picks the table, Id holds the selected row or rows, and
 * Content the typed text. A window sets TableName, calls InitBaseColumn and BindBase, and the edit
 * methods then act on whatever Id and Content hold.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Avatar
{
    /// <summary>
    /// 单据和基础资料的共用操作
    /// </summary>
    public static class ReceiptHelper
    {
        /// <summary>
        /// 未注册版本最多能保存的单据张数
        /// </summary>
        public const int TRIAL_COUNT = 20;

        #region 单据
        /// <summary>
        /// 单据状态下拉框的选项（tb_Status）
        /// </summary>
        public static void InitStatus(ComboBoxEdit cbb)
        {
            CBoxEditHelper.InitComboBoxEdit(cbb, "tb_Status");
        }

        /// <summary>
        /// 已注册可以一直开单；未注册时单据（含回收站）加上要保存的 count 张不超过 TRIAL_COUNT 张才可以开单，否则提示原因
        /// </summary>
        public static bool IsCanAddReceipt(int count = 1)
        {
            // When ALLHelper.IsLoveDollars is true the count query is skipped entirely.
            if (ALLHelper.IsLoveDollars) return true;
            using (var dt = DBHelper.GetDataTable(new StringBuilder(" select count(*) from tb_ReceiptMain ")))
            {
                // count is how many receipts are about to be saved. With 19 stored, saving 1 gives
                // 20 and is allowed; saving 2 gives 21 and is refused with an error message.
                if (Convert.ToInt32(dt.Rows[0][0]) + count <= TRIAL_COUNT) return true;
            }
            MT.Error("未注册版本最多只能保存 " + TRIAL_COUNT + " 张单据，请注册");
            return false;
        }

        /// <summary>
        /// 金额的第 15 位到第 1 位到 Total12..Total_3（Total_1.._3 为最低三位），
        /// 模板用的大写数字文本 totalBigTmp 的各位到 TotalBig12..1
        /// </summary>
        public static void SetTotalDigits(string totalBigTmp)
        {
            // ReceiptMain.Total must be set before this runs. Positions count from the lowest
            // digit of the amount written with three decimals. For 1234.56 (1234.560): Total_3 is
            // 0, Total_2 is 6, Total_1 is 5, Total1 is 4 and Total4 is 1.
            ReceiptMain.Total12 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 15);
            ReceiptMain.Total11 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 14);
            ReceiptMain.Total10 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 13);
            ReceiptMain.Total9 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 12);
            ReceiptMain.Total8 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 11);
            ReceiptMain.Total7 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 10);
            ReceiptMain.Total6 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 9);
            ReceiptMain.Total5 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 8);
            ReceiptMain.Total4 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 7);
            ReceiptMain.Total3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 6);
            ReceiptMain.Total2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 5);
            ReceiptMain.Total1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 4);
            ReceiptMain.Total_1 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 3);
            ReceiptMain.Total_2 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 2);
            ReceiptMain.Total_3 = StringHelper.GetDigitOfNumber(ReceiptMain.Total, 1);
            // The uppercase fields use positions 12 to 1 with no offset, so TotalBig1 is the same
            // position as Total_3 and TotalBig4 the same as Total1. The two sets agree only when
            // totalBigTmp is built from the same Total.
            ReceiptMain.TotalBig12 = StringHelper.GetDigitOfNumber(totalBigTmp, 12);
            ReceiptMain.TotalBig11 = StringHelper.GetDigitOfNumber(totalBigTmp, 11);
            ReceiptMain.TotalBig10 = StringHelper.GetDigitOfNumber(totalBigTmp, 10);
            ReceiptMain.TotalBig9 = StringHelper.GetDigitOfNumber(totalBigTmp, 9);
            ReceiptMain.TotalBig8 = StringHelper.GetDigitOfNumber(totalBigTmp, 8);
            ReceiptMain.TotalBig7 = StringHelper.GetDigitOfNumber(totalBigTmp, 7);
            ReceiptMain.TotalBig6 = StringHelper.GetDigitOfNumber(totalBigTmp, 6);
            ReceiptMain.TotalBig5 = StringHelper.GetDigitOfNumber(totalBigTmp, 5);
            ReceiptMain.TotalBig4 = StringHelper.GetDigitOfNumber(totalBigTmp, 4);
            ReceiptMain.TotalBig3 = StringHelper.GetDigitOfNumber(totalBigTmp, 3);
            ReceiptMain.TotalBig2 = StringHelper.GetDigitOfNumber(totalBigTmp, 2);
            ReceiptMain.TotalBig1 = StringHelper.GetDigitOfNumber(totalBigTmp, 1);
        }
        #endregion

        #region 数据字典
        /// <summary>
        /// 把窗体上等于数据字典原名称的文字换成新名称：控件、复选框、布局项、菜单项和表格列标题
        /// </summary>
        public static void InitTranslate(Form form)
        {
            // An empty dictionary returns before any control or reflection work.
            var words = GetTranslate();
            if (words.Count == 0) return;

            // Controls are renamed first. BarManager items are not controls, so menus are reached
            // through the form's fields instead.
            TranslateControl(form, words);
            //菜单：窗体上的 BarManager 字段（私有或公有）
            for (Type t = form.GetType(); t != null && t != typeof(Form); t = t.BaseType)
            {
                // DeclaredOnly, combined with the walk up the BaseType chain, visits each field
                // once at the type that declares it. The walk stops below Form, so framework
                // fields are not scanned. A field that is null or not a BarManager fails the cast
                // and is skipped.
                foreach (FieldInfo field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var manager = typeof(BarManager).IsAssignableFrom(field.FieldType) ? field.GetValue(form) as BarManager : null;
                    if (manager == null) continue;
                    foreach (BarItem item in manager.Items) item.Caption = Translate(item.Caption, words);
                }
            }
        }

        /// <summary>
        /// 数据字典：原名称 → 新名称
        /// </summary>
        public static Dictionary<string, string> GetTranslate()
        {
            var words = new Dictionary<string, string>();
            using (var dt = DBHelper.GetDataTable(new StringBuilder(" select Source, Target from tb_Translate ")))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string source = row["Source"].ToString();
                    // Rows with an empty Source are skipped, and the first row for a Source wins.
                    // Keys compare exactly, case included, so only an exact caption match is
                    // renamed.
                    if (source.Length > 0 && !words.ContainsKey(source)) words.Add(source, row["Target"].ToString());
                }
            }
            return words;
        }

        private static string Translate(string text, Dictionary<string, string> words)
        {
            string target;
            return text != null && words.TryGetValue(text, out target) ? target : text;
        }

        private static void TranslateControl(Control ctrl, Dictionary<string, string> words)
        {
            //输入框的内容不是标题
            if (ctrl is TextBoxBase || ctrl is ComboBox || ctrl is TextEdit || ctrl is ComboBoxEdit
                || ctrl is CheckedComboBoxEdit || ctrl is DateTimePicker || ctrl is UpDownBase) return;

            // A CheckEdit shows Properties.Caption rather than Text, so it is translated there.
            // Every other control has its Text replaced on an exact match.
            if (ctrl is CheckEdit)
                (ctrl as CheckEdit).Properties.Caption = Translate((ctrl as CheckEdit).Properties.Caption, words);
            else if (words.ContainsKey(ctrl.Text))
                ctrl.Text = words[ctrl.Text];

            // Grid columns are renamed through their headers, and the grid's child controls are
            // not visited.
            if (ctrl is DataGridView)
            {
                foreach (DataGridViewColumn col in (ctrl as DataGridView).Columns) col.HeaderText = Translate(col.HeaderText, words);
                return;
            }
            // Layout item captions live in the LayoutControl's item tree, not in child controls,
            // so that tree is walked separately before the child controls.
            if (ctrl is LayoutControl && (ctrl as LayoutControl).Root != null) TranslateLayout((ctrl as LayoutControl).Root, words);
            foreach (Control child in ctrl.Controls) TranslateControl(child, words);
        }

        private static void TranslateLayout(LayoutControlGroup group, Dictionary<string, string> words)
        {
            group.Text = Translate(group.Text, words);
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup) TranslateLayout(item as LayoutControlGroup, words);
                else item.Text = Translate(item.Text, words);
            }
        }
        #endregion

        #region 基础资料
        /// <summary>
        /// 基础资料表格的列：Id 隐藏，内容列以窗体标题为列名；新打开的窗体还没有选中的数据
        /// </summary>
        public static void InitBaseColumn(DataGridView dgv)
        {
            // Clearing Id first means a freshly opened window has no row for edit or delete to act
            // on.
            BaseData.Id = "";
            Form form = dgv.FindForm();
            // Columns are built by hand, so only Id and Content show whatever else the bound table
            // holds. Their DataPropertyName ties them to the columns BindBase selects.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.ReadOnly = true;
            // Several rows may be selected at once, and DeleteBase takes their Ids as a
            // comma-separated list.
            dgv.MultiSelect = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Id", DataPropertyName = "Id", Visible = false });
            dgv.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "Content",
                DataPropertyName = "Content",
                HeaderText = form == null ? "内容" : form.Text,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            //绑定后不默认选中第一行，删除前须由用户选择
            dgv.DataBindingComplete -= Dgv_DataBindingComplete;
            // Removing the handler before adding it keeps exactly one handler when the same grid
            // is set up again.
            dgv.DataBindingComplete += Dgv_DataBindingComplete;
        }

        private static void Dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            (sender as DataGridView).ClearSelection();
        }

        public static void BindBase(DataGridView dgv)
        {
            // BaseData.TableName must be set first, because it is written straight into the query
            // text.
            dgv.DataSource = DBHelper.GetDataTable(new StringBuilder(" select Id, Content from " + BaseData.TableName + " order by Id "));
        }

        /// <summary>
        /// 取输入的内容到 BaseData.Content，为空返回 false
        /// </summary>
        public static bool GetBaseContent(TextEdit txt)
        {
            string content = txt.Text.Trim();
            // Blank or spaces-only input leaves BaseData.Content as it was.
            if (content.Length == 0) return false;
            BaseData.Content = content;
            return true;
        }

        /// <summary>
        /// 清空输入，也不再有选中的数据
        /// </summary>
        public static void CleanBaseContent(TextEdit txt)
        {
            txt.Text = "";
            BaseData.Content = "";
            BaseData.Id = "";
        }

        /// <summary>
        /// 修改 BaseData.Id 的内容；新内容已存在（含未改动）时返回 false
        /// </summary>
        public static bool EditBase()
        {
            string content = DBHelper.Param(BaseData.Content);
            var sb = new StringBuilder();
            sb.Append(" update " + BaseData.TableName + " set Content = " + content);
            sb.Append(" where Id = " + DBHelper.Param(BaseData.Id));
            // The new value and the duplicate check use the same parameter text. If any row, the
            // edited one included, already holds that text, the where clause matches nothing.
            sb.Append(" and not exists (select 1 from " + BaseData.TableName + " where Content = " + content + ")");
            return DBHelper.Update(sb);
        }

        /// <summary>
        /// 删除 BaseData.Id 中逗号分隔的各条数据
        /// </summary>
        public static bool DeleteBase()
        {
            // BaseData.Id holds the comma-separated Ids of the selected rows, passed through
            // ReportHelper.IdParams to fill the in list.
            return DBHelper.Update(new StringBuilder(" delete from " + BaseData.TableName + " where Id in (" + ReportHelper.IdParams(BaseData.Id) + ")"));
        }

        /// <summary>
        /// 开单界面中 BaseData.TableName 对应的下拉框重新装入选项
        /// </summary>
        public static void RefreshBase(object sender)
        {
            FrmEdit frm = FrmEdit.Instance;
            // Nothing is refreshed when the receipt editor is not open or has been closed. Table
            // names without a case below are ignored.
            if (frm == null || frm.IsDisposed) return;
            switch (BaseData.TableName)
            {
                case "tb_Payer":
                    frm.InitPayer();
                    break;
                case "tb_Paytype":
                    CBoxEditHelper.InitCheckedComboBoxEdit((CheckedComboBoxEdit)GetEditField(frm, "cbbPaytype"), "tb_Paytype", "Content");
                    break;
                case "tb_Reason1":
                    CBoxEditHelper.InitComboBoxEdit((ComboBoxEdit)GetEditField(frm, "cbbReason1"), "tb_Reason1");
                    break;
                case "tb_Reason2":
                    CBoxEditHelper.InitComboBoxEdit((ComboBoxEdit)GetEditField(frm, "cbbReason2"), "tb_Reason2");
                    break;
                case "tb_Remark":
                    CBoxEditHelper.InitComboBoxEdit((ComboBoxEdit)GetEditField(frm, "cbbRemark"), "tb_Remark");
                    break;
                case "tb_Status":
                    InitStatus(frm.cbbStatus);
                    break;
            }
        }

        //开单界面的这几个下拉框是私有字段（cbbStatus 为公有）
        private static object GetEditField(FrmEdit frm, string name)
        {
            // The fields are looked up by a name string. If one is renamed in FrmEdit, GetField
            // returns null and this call throws at run time.
            return typeof(FrmEdit).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }
        #endregion

        /// <summary>
        /// 把 BaseData.Content 加入 BaseData.TableName 的 SQL
        /// </summary>
        public static StringBuilder AddBase()
        {
            return AddBase(BaseData.TableName, BaseData.Content);
        }

        /// <summary>
        /// 内容不为空且表中还没有时才增加，所以执行后没有记录增加即表示已存在
        /// </summary>
        internal static StringBuilder AddBase(string tableName, string content)
        {
            var sb = new StringBuilder();
            // Null or empty content yields an empty builder, so no SQL is produced.
            if (string.IsNullOrEmpty(content)) return sb;
            string id = DBHelper.Param(GuidHelper.NewGuid(true)), value = DBHelper.Param(content);
            sb.Append(" insert into " + tableName + " (Id, Content) ");
            sb.Append(" select " + id + ", " + value);
            // insert ... select ... where not exists inserts nothing when the content is already
            // in the table, so one statement both checks and adds.
            sb.Append(" where not exists (select 1 from " + tableName + " where Content = " + value + ");");
            return sb;
        }
    }
}
