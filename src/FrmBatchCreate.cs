/*
 * Lets the user fill a grid with receipt rows and save them all in one batch, optionally going on
 * to preview or print. Clicking a Payer, Paytype, Reason1, Reason2, Remark or Payee cell places a
 * lookup grid by the cell and fills it with a LIKE query on the matching table. Typing into the
 * cell refilters that lookup, and clicking a lookup row writes its value back. btnAdd_Click loads
 * each usable row into the static ReceiptMain fields and gathers insert SQL from
 * FrmEdit.Instance.AddReceiptMain, then inserts everything at once. The preview, print and
 * template handlers call btnAdd_Click and read ALLHelper.IsSaveSuccess to decide whether to print.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Avatar
{
    public partial class FrmBatchCreate : XtraForm
    {
        /// <summary>
        /// Set in the constructor before InitializeComponent, so it always refers to the most
        /// recently constructed form.
        /// </summary>
        public static FrmBatchCreate  Instance;
        public FrmBatchCreate()
        {
            Instance = this;
            InitializeComponent();
        }

        /// <summary>
        /// Columns are set up before rows are added, and menus are bound before any handler can
        /// open them. The grid and menu events are wired here rather than in the designer.
        /// </summary>
        private void FrmBatchCreate_Load(object sender, EventArgs e)
        {
            InitPopupTemplate();
            DgvHelper.InitColumn(dgvMain, false, false);

            //行数
            var mainRows = IniHelper.GetInt("Main", "MainRows", 20, null);
            // Rows.Add(int) appends that many blank rows and throws if the count is below 1. The
            // value comes from the Main/MainRows setting, with 20 passed as the third argument.
            dgvMain.Rows.Add(mainRows);

            //绑定菜单
            btnOperation.MenuManager  = barManager1;
            // The preview and print buttons share pmTemplate, so which button opened it is
            // recorded only by the ALLHelper.IsPreview flag set in their ShowDropDownControl
            // handlers.
            btnAdd_Preview.MenuManager  = barManager1;
            btnAdd_Print.MenuManager  = barManager1;
            // btnOperation drops down the same pmColumn menu that a right click on a data cell
            // shows.
            btnOperation.DropDownControl = pmColumn;
            btnAdd_Preview.DropDownControl = pmTemplate;
            btnAdd_Print.DropDownControl = pmTemplate;

            // Read once at load, so the menu keeps this width even if the button is resized later.
            pmTemplate.MinWidth = btnAdd_Preview.Width;

            //方法绑定
            dgvMain.CellClick += dgvMain_CellClick;
            dgvMain.CellMouseUp += dgvMain_CellMouseUp;
            dgvMain.ColumnDisplayIndexChanged += dgvMain_ColumnDisplayIndexChanged;
            dgvMain.ColumnWidthChanged += dgvMain_ColumnWidthChanged;
            dgvMain.EditingControlShowing += dgvMain_EditingControlShowing;
            dgvMain.RowPostPaint += dgvMain_RowPostPaint;

            // Each lookup grid gets the same four handlers: pick a value on click, save its layout
            // on reorder or resize, and paint its rows through DgvHelper.
            dgvPayer.CellClick += dgvPayer_CellClick;
            dgvPayer.ColumnDisplayIndexChanged += dgvPayer_ColumnDisplayIndexChanged;
            dgvPayer.ColumnWidthChanged += dgvPayer_ColumnWidthChanged;
            dgvPayer.RowPostPaint += dgvPayer_RowPostPaint;

            dgvPaytype.CellClick += dgvPaytype_CellClick;
            dgvPaytype.ColumnDisplayIndexChanged += dgvPaytype_ColumnDisplayIndexChanged;
            dgvPaytype.ColumnWidthChanged += dgvPaytype_ColumnWidthChanged;
            dgvPaytype.RowPostPaint += dgvPaytype_RowPostPaint;

            dgvReason1.CellClick += dgvReason1_CellClick;
            dgvReason1.ColumnDisplayIndexChanged += dgvReason1_ColumnDisplayIndexChanged;
            dgvReason1.ColumnWidthChanged += dgvReason1_ColumnWidthChanged;
            dgvReason1.RowPostPaint += dgvReason1_RowPostPaint;

            dgvReason2.CellClick += dgvReason2_CellClick;
            dgvReason2.ColumnDisplayIndexChanged += dgvReason2_ColumnDisplayIndexChanged;
            dgvReason2.ColumnWidthChanged += dgvReason2_ColumnWidthChanged;
            dgvReason2.RowPostPaint += dgvReason2_RowPostPaint;
 
            dgvRemark.CellClick += dgvRemark_CellClick;
            dgvRemark.ColumnDisplayIndexChanged += dgvRemark_ColumnDisplayIndexChanged;
            dgvRemark.ColumnWidthChanged += dgvRemark_ColumnWidthChanged;
            dgvRemark.RowPostPaint += dgvRemark_RowPostPaint;


            dgvUser.CellClick += dgvUser_CellClick;
            dgvUser.ColumnDisplayIndexChanged += dgvUser_ColumnDisplayIndexChanged;
            dgvUser.ColumnWidthChanged += dgvUser_ColumnWidthChanged;
            dgvUser.RowPostPaint += dgvUser_RowPostPaint;

            //快捷操作菜单
            barBtnCleanSelected.ItemClick += popupMenuItem_ItemClick;
            // All six quick-action items share one handler, which tells them apart only by their
            // captions.
            barBtnCleanAll.ItemClick += popupMenuItem_ItemClick;
            barBtnCopy.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow10.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow50.ItemClick += popupMenuItem_ItemClick;
            barBtnAddRow100.ItemClick += popupMenuItem_ItemClick;
            ReceiptHelper.InitTranslate(this);
        }

        #region InitPopup
        /// <summary>
        /// Rebuilds the template menu from tb_Template, ordered by Title. Each BarCheckItem keeps
        /// the row Id in Tag and is checked when IsDefault is true. A DBNull IsDefault counts as
        /// unchecked.
        /// </summary>
        public void InitPopupTemplate()
        {
            // A fresh manager on every call means pmTemplate_ItemClick, which walks
            // pmTemplate.Manager.Items, sees only the items added below. Every item in it must be
            // a BarCheckItem for that loop's cast.
            pmTemplate.Manager = new BarManager();
            pmTemplate.ItemLinks.Clear();
            var sb = new StringBuilder();
            sb.Append(" select *            ");
            sb.Append(" from   tb_Template  ");
            sb.Append(" order by Title      ");
            using (var dt = DBHelper.GetDataTable(sb))
            {
                // With no templates the links are already cleared, so the menu is left empty.
                if (dt.Rows.Count == 0)  return;
               
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    var menu = new BarCheckItem();
                    menu.Tag = dt.Rows[i]["Id"].ToString();
                    menu.Caption = dt.Rows[i]["Title"].ToString();
                    // pmTemplate_ItemClick writes the text True or False, and Convert.ToBoolean
                    // accepts that text as well as a boolean value.
                    if (Convert.IsDBNull(dt.Rows[i]["IsDefault"]))
                        menu.Checked = false;
                    else
                        menu.Checked = Convert.ToBoolean(dt.Rows[i]["IsDefault"]);
 
                    menu.ItemClick += pmTemplate_ItemClick;

                    pmTemplate.AddItem(menu);
                }
            }
        }

        /// <summary>
        /// Marks the chosen template as the only default, in memory and in tb_Template, then saves
        /// the batch and prints. Preview or print mode comes from ALLHelper.IsPreview, which the
        /// button that opened this menu set when its dropdown showed.
        /// </summary>
        private void pmTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {

            //重新绑定选中项
            for (var i = 0; i < pmTemplate.Manager.Items.Count; i++)
            {
                (pmTemplate.Manager.Items[i] as BarCheckItem).Checked = false;
            }
            (e.Item as BarCheckItem).Checked = true;

            // The two updates run as one batch. The first clears IsDefault on every row, and the
            // second sets it on the row whose Id is in the clicked item's Tag.
            var sb = new StringBuilder();
            //清除已有的默认项
            sb.Append(" update tb_Template     ");
            sb.Append(" set IsDefault ='False';");

            sb.Append(" update tb_Template     ");
            sb.Append(" set IsDefault ='True'  ");
            sb.Append(" where Id      ='" + e.Item.Tag + "'");
            DBHelper.Update(sb);

            //执行开单
            btnAdd_Click(sender, e);
            //如存单失败则停止打印
            if (!ALLHelper.IsSaveSuccess)
                return;
            // The flag is consumed here so a later print request cannot act on this save.
            ALLHelper.IsSaveSuccess = false;
            //打印
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Fills dgvPayer with tb_Payer.Content rows whose text contains the search text. A null
        /// keyword means a cell click, which searches on the current dgvMain cell's value.
        /// Otherwise it is the text typed so far. Single quotes are doubled and the text is wrapped
        /// as a LIKE pattern, e.g. A'B becomes '%A''B%'.
        /// </summary>
        private void InitPopupPayer(string keyword = null)
        {
            dgvPayer.ReadOnly = true;
            dgvPayer.MultiSelect = false;
            dgvPayer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The lookup takes dgvMain's height, so it can list as many rows as the main grid
            // shows.
            dgvPayer.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Content   ");
            sb.Append(" from  tb_Payer ");
            // Only empty search text yields '%%'. That drops the where clause and lists every row,
            // which also covers an empty cell, since Convert.ToString of null gives empty text. A
            // single space gives '% % ', with the space inside, so it still filters.
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Content like " + keyword);
            }

            DgvHelper.Bind(dgvPayer, sb);
        }

        /// <summary>
        /// Same steps as InitPopupPayer, against tb_Reason1 and dgvReason1.
        /// </summary>
        private void InitPopupReason1(string keyword = null)
        {
            dgvReason1.ReadOnly = true;
            dgvReason1.MultiSelect = false;
            dgvReason1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvReason1.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Content   ");
            sb.Append(" from  tb_Reason1 ");
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Content like " + keyword);
            }

            DgvHelper.Bind(dgvReason1, sb);
        }

        /// <summary>
        /// Same steps as InitPopupPayer, against tb_Reason2 and dgvReason2.
        /// </summary>
        private void InitPopupReason2(string keyword = null)
        {
            dgvReason2.ReadOnly = true;
            dgvReason2.MultiSelect = false;
            dgvReason2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvReason2.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Content   ");
            sb.Append(" from  tb_Reason2 ");
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Content like " + keyword);
            }

            DgvHelper.Bind(dgvReason2, sb);
        }

        /// <summary>
        /// Same steps as InitPopupPayer, against tb_Remark and dgvRemark.
        /// </summary>
        private void InitPopupRemark(string keyword = null)
        {
            dgvRemark.ReadOnly = true;
            dgvRemark.MultiSelect = false;
            dgvRemark.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvRemark.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Content   ");
            sb.Append(" from  tb_Remark ");
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Content like " + keyword);
            }

            DgvHelper.Bind(dgvRemark, sb);
        }

        /// <summary>
        /// Same steps as InitPopupPayer, against tb_Paytype and dgvPaytype.
        /// </summary>
        private void InitPopupPaytype(string keyword = null)
        {
            dgvPaytype.ReadOnly = true;
            dgvPaytype.MultiSelect = false;
            dgvPaytype.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvPaytype.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Content   ");
            sb.Append(" from  tb_Paytype ");
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Content like " + keyword);
            }

            DgvHelper.Bind(dgvPaytype, sb);
        }

        /// <summary>
        /// Same steps as InitPopupPayer, but it matches tb_User.Username instead of a Content
        /// column.
        /// </summary>
        private void InitPopupUser(string keyword = null)
        {
            dgvUser.ReadOnly = true;
            dgvUser.MultiSelect = false;
            dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvUser.Height = dgvMain.Height;
            if (keyword == null)
                keyword = "'%" + Convert.ToString(dgvMain.CurrentCell.Value).Replace("'", "''") + "%'";
            else
                keyword = "'%" + keyword.Replace("'", "''") + "%'";

            var sb = new StringBuilder();
            sb.Append(" select Username ");
            sb.Append(" from  tb_User ");
            if (keyword.Trim() != "'%%'")
            {
                sb.Append(" where Username like " + keyword);
            }

            DgvHelper.Bind(dgvUser, sb);
        }
        #endregion

        /// <summary>
        /// Opens FrmPayer as a non-modal child of FrmMain.Instance and returns at once, without
        /// waiting for any choice.
        /// </summary>
        private void btnBatchSelectPayer_Click(object sender, EventArgs e)
        {
            var frm = new FrmPayer();
            frm.MdiParent = FrmMain.Instance;
            frm.Show();
        }

        /// <summary>
        /// Builds one insert batch from every grid row that has a Payer and a non-zero Total, then
        /// inserts it in a single call. If no row qualifies, or IsCanAddReceipt refuses, nothing is
        /// saved and IsSaveSuccess stays false. That makes the preview and print handlers stop.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Cleared first so a previous save can never pass for this one.
            ALLHelper.IsSaveSuccess = false;
            var sb = new StringBuilder();
            // Collects each new Id followed by a comma. While it is still empty, the current row
            // is the first one kept.
            var ids = "";
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                #region 必录信息
                // ReceiptMain is static and is overwritten for every row. AddReceiptMain must read
                // it before the loop moves on to the next row.
                ReceiptMain.Payer = DgvHelper.GetString(dgvMain, i, "Payer");
                ReceiptMain.Total = DgvHelper.GetDecimal(dgvMain, i, "Total");
                if (string.IsNullOrEmpty(ReceiptMain.Payer) || ReceiptMain.Total == decimal.Zero)
                {
                    continue;
                }
                #endregion
                // The first filled row takes its number from ReceiptNoHelper. Every later filled row
                // advances the shared counter in ReceiptNo, so numbers within one batch run on
                // from each other.
                if (ids == "")
                {
                    ReceiptMain.ReceiptNo = ReceiptNoHelper.GetReceiptNo();
                }
                else
                {
                    //编号值累加
                    if (ReceiptNo.CurrNum.ToString().Length > ReceiptNo.NumLong) ReceiptNo.NumLong++;
                    // The line above widens NumLong when the last number outgrew it, e.g. CurrNum
                    // 1000 with NumLong 3 gives 4. Here, with OverAgain set, the counter restarts
                    // at 1 once the stored day is earlier than today. Because yyyyMMdd digits grow
                    // with the date, a plain integer comparison orders days.
                    if (ReceiptNo.OverAgain && ReceiptNo.CurrDay < Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                        ReceiptNo.CurrNum = 1;
                    else
                        ReceiptNo.CurrNum += 1;

                    // Storing today stops a second restart later in the same batch.
                    ReceiptNo.CurrDay = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));

                    // ReceiptNo.NewReceiptNo is read only after CreateNewReceiptNo runs on the
                    // updated counter.
                    ReceiptNoHelper.CreateNewReceiptNo();
                    ReceiptMain.ReceiptNo = ReceiptNo.NewReceiptNo;
                }
                // A new Id is made for every kept row. The trailing comma is removed after the
                // loop.
                ReceiptMain.Id =GuidHelper.NewGuid(true);
                ids = ids + ReceiptMain.Id + ",";
                ReceiptMain.ReceiptDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ReceiptMain.Paytype = DgvHelper.GetString(dgvMain, i, "Paytype");
                ReceiptMain.Reason1 = DgvHelper.GetString(dgvMain, i, "Reason1");
                ReceiptMain.Reason2 = DgvHelper.GetString(dgvMain, i, "Reason2");
                ReceiptMain.Remark = DgvHelper.GetString(dgvMain, i, "Remark");
                ReceiptMain.Payee = DgvHelper.GetString(dgvMain, i, "Payee");
                ReceiptMain.Creator = CurrentUser.Username;
                ReceiptMain.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // TotalBig and the template digits are taken from the same Total, so they agree on
                // each receipt.
                ReceiptMain.TotalBig = RMBHelper.MoneyToCHS(ReceiptMain.Total);
                ReceiptHelper.SetTotalDigits(RMBHelper.MoneyToTemplateCHS(ReceiptMain.Total));
                ReceiptMain.Status = "批量开单";
                ReceiptMain.DataLastEditor = CurrentUser.Username;
                ReceiptMain.DataLastEditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Appends this row's SQL without running it. FrmEdit.Instance must already exist
                // when this line runs.
                sb.Append(FrmEdit.Instance.AddReceiptMain());
            }
            // The row count is the number of comma-separated pieces minus one, e.g. a,b,c, splits
            // into 4 pieces, which gives 3 rows.
            if (sb.Length > 0 && ReceiptHelper.IsCanAddReceipt(ids.Split(',').Length - 1))
            {
                // After this, ReceiptMain.Id holds every Id of the batch joined by commas, e.g.
                // a,b,c. The print calls in the preview, print and template handlers run with this
                // value.
                ids = ids.Substring(0, ids.Length - 1);
                ReceiptMain.Id = ids;

                // All rows are inserted together, so the result is one success flag for the whole
                // batch.
                ALLHelper.IsSaveSuccess = DBHelper.Insert(sb);
                // The name check limits the message to the plain add button. The preview, print
                // and template paths call in too and go on to print instead.
                if (sender is SimpleButton && (sender as SimpleButton).Name == "btnAdd")
                    if (ALLHelper.IsSaveSuccess) MT.Ok("保存成功，可在【开单记录】界面继续打印");

                // Refreshes the list view after any insert attempt that reached this point,
                // whether it succeeded or not.
                FrmList.Instance.BindReceiptMain();
            }
        }

        /// <summary>
        /// Saves the batch, then prints in preview mode only if the save succeeded.
        /// </summary>
        private void btnAdd_Preview_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
            //如存单失败则停止打印
            if (!ALLHelper.IsSaveSuccess)
                return;
            // The flag is consumed before printing so it cannot carry over into the next request.
            ALLHelper.IsSaveSuccess = false;
            ALLHelper.IsPreview = true;
           //打印
           ReportHelper.PrintReport();
        }

        /// <summary>
        /// Opening the template menu from this button marks the coming print as a preview.
        /// </summary>
        private void btnAdd_Preview_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsPreview = true;
        }

        /// <summary>
        /// Saves the batch, then prints directly only if the save succeeded.
        /// </summary>
        private void btnAdd_Print_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
            //如存单失败则停止打印
            if (!ALLHelper.IsSaveSuccess)
                return;
            ALLHelper.IsSaveSuccess = false;
            ALLHelper.IsPreview = false;
            //打印
            ReportHelper.PrintReport();
        }

        /// <summary>
        /// Opening the template menu from this button marks the coming print as a direct print.
        /// </summary>
        private void btnAdd_Print_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            ALLHelper.IsPreview = false;
        }

        /// <summary>
        /// A click on the button body opens the same dropdown as its arrow does.
        /// </summary>
        private void btnOperation_Click(object sender, EventArgs e)
        {
            btnOperation.ShowDropDown();
        }

        /// <summary>
        /// Tag is the form's own Tag, set by the dgvMain click handlers. It picks the header
        /// caption of the quick-action menu.
        /// </summary>
        private void btnOperation_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            if (Convert.ToString(Tag) == "dgvMain")
                barHeaderItem.Caption = "单据信息";
            else if (Convert.ToString(Tag) == "dgvDetail")
                barHeaderItem.Caption = "单据明细";
        }

        #region 主单_dgvMain

        /// <summary>
        /// The column of the current cell decides which lookup shows. Every other lookup is hidden,
        /// so at most one is visible at a time. Each shown lookup is positioned and made visible
        /// before its query runs.
        /// </summary>
        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Tag = "dgvMain";
            var colName = dgvMain.CurrentCell.OwningColumn.Name;
            if (colName == "Payer")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain,dgvPayer,e);
                dgvPayer.Show();
                InitPopupPayer();
            }
            else
            {
                dgvPayer.Hide();
            }
            if (colName == "Paytype")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvPaytype, e);
                dgvPaytype.Show();
                InitPopupPaytype();
            }
            else
            {
                dgvPaytype.Hide();
            }
            if (colName == "Reason1")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvReason1, e);
                dgvReason1.Show();
                InitPopupReason1();
            }
            else
            {
                dgvReason1.Hide();
            }
            if (colName == "Reason2")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvReason2, e);
                dgvReason2.Show();
                InitPopupReason2();
            }
            else
            {
                dgvReason2.Hide();
            }
            if (colName == "Remark")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvRemark, e);
                dgvRemark.Show();
                InitPopupRemark();
            }
            else
            {
                dgvRemark.Hide();
            }

            // A Payee cell uses the user lookup. dgvUser_CellClick writes back to the current cell
            // rather than to a fixed column.
            if (colName == "Payee")
            {
                DgvHelper.SetPopupDgvPosition(dgvMain, dgvUser, e);
                dgvUser.Show();
                InitPopupUser();
            }
            else
            {
                dgvUser.Hide();
            }
        }

        /// <summary>
        /// Right clicks only. A click on the column header row, RowIndex -1, shows pmHead. A click
        /// on a data cell shows pmColumn with the caption for this grid.
        /// </summary>
        private void dgvMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.Button != MouseButtons.Right) return;
            if (e.RowIndex == -1)
            {
                DgvHelper.ShowHeaderMenu(sender, pmHead, MousePosition);
                return;
            }

            Tag = "dgvMain";
            barHeaderItem.Caption = "单据信息";
            pmColumn.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Column order and width changes are handed to DgvHelper.SaveStyle as they happen, for
        /// this grid and for each lookup.
        /// </summary>
        private void dgvMain_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        private void dgvMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);
        }

        /// <summary>
        /// While a cell is being typed into, each keystroke refilters the matching lookup with the
        /// editor's text. Only text box editors take part. The grid hands the same text box to each
        /// cell it edits, so the handler added for the cell before is taken off first.
        /// </summary>
        private EventHandler keywordChanged;
        /// <summary>
        /// The user lookup is refiltered for Payee, Approve, Accountant and Cashier cells. Other
        /// columns get no handler, and removing keywordChanged while it is still null does nothing.
        /// </summary>
        private void dgvMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is TextBox)) return;
            e.Control.TextChanged -= keywordChanged;

            // The current cell decides which lookup the typed text refilters.
            var colName = dgvMain.CurrentCell.OwningColumn.Name;

            if (colName == "Payer")
            {
                // Each lambda is stored in keywordChanged as it is added, so it can be taken off
                // when the next cell starts editing.
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupPayer((sender1 as TextBox).Text); };
            }

            if (colName == "Paytype")
            {
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupPaytype((sender1 as TextBox).Text); };
            }
            if (colName == "Reason1")
            {
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupReason1((sender1 as TextBox).Text); };
            }
            if (colName == "Reason2")
            {
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupReason2((sender1 as TextBox).Text); };
            }
            if (colName == "Remark")
            {
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupRemark((sender1 as TextBox).Text); };
            }
            if (colName == "Payee"||colName == "Approve"||colName == "Accountant"||colName == "Cashier")
            {
                e.Control.TextChanged += keywordChanged = (sender1, e1) => { InitPopupUser((sender1 as TextBox).Text); };
            }
        }
        private void dgvMain_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender,e);
        }
        #endregion

        #region 弹出表_dgvPayer

        /// <summary>
        /// Copies the chosen lookup value into the Payer cell of dgvMain's current row, then hides
        /// the lookup. The value is read by the lookup's column name, Payer.
        /// </summary>
        private void dgvPayer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Payer"].Value = DgvHelper.GetString(dgvPayer, "Payer");
            dgvPayer.Hide();
        }
        private void dgvPayer_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvPayer_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvPayer_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion

        #region 弹出表_dgvPaytype

        /// <summary>
        /// Copies the chosen value into the Paytype cell of the current row, then hides the lookup.
        /// </summary>
        private void dgvPaytype_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Paytype"].Value = DgvHelper.GetString(dgvPaytype, "Paytype");
            dgvPaytype.Hide();
        }
        private void dgvPaytype_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvPaytype_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvPaytype_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion

        #region 弹出表_dgvReason1

        /// <summary>
        /// Copies the chosen value into the Reason1 cell of the current row, then hides the lookup.
        /// </summary>
        private void dgvReason1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Reason1"].Value = DgvHelper.GetString(dgvReason1, "Reason1");
            dgvReason1.Hide();
        }
        private void dgvReason1_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvReason1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvReason1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion

        #region 弹出表_dgvReason2

        /// <summary>
        /// Copies the chosen value into the Reason2 cell of the current row, then hides the lookup.
        /// </summary>
        private void dgvReason2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Reason2"].Value = DgvHelper.GetString(dgvReason2, "Reason2");
            dgvReason2.Hide();
        }
        private void dgvReason2_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvReason2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvReason2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion

        #region 弹出表_dgvRemark

        /// <summary>
        /// Copies the chosen value into the Remark cell of the current row, then hides the lookup.
        /// </summary>
        private void dgvRemark_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentRow.Cells["Remark"].Value = DgvHelper.GetString(dgvRemark, "Remark");
            dgvRemark.Hide();
        }
        private void dgvRemark_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvRemark_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvRemark_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion

        #region 弹出表_dgvUser

        /// <summary>
        /// Writes to whichever dgvMain cell is current, so one lookup can serve several user
        /// columns.
        /// </summary>
        private void dgvUser_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvMain.CurrentCell.Value = DgvHelper.GetString(dgvUser, "Username");
            dgvUser.Hide();
        }
        private void dgvUser_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }

        private void dgvUser_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DgvHelper.SaveStyle(sender);

        }
        private void dgvUser_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DgvHelper.RowPostPaint(sender, e);
        }
        #endregion


        #region 右键菜单点击
        /// <summary>
        /// Matches the clicked item's caption word for word against the captions set on the bar
        /// buttons in the designer. Renaming a caption there stops its action until the text here
        /// is changed to match.
        /// </summary>
        private void popupMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {

            //主表
            var caption = e.Item.Caption;
            if (caption == "清空选中行内容")
            {
                DgvHelper.CleanCurrRow(dgvMain);
            }
            if (caption == "清空全部行内容")
            {
                DgvHelper.CleanAllRow(dgvMain);
            }
            if (caption == "复制到下方单元格")
            {
                DgvHelper.CopyCurrCellToBelow(dgvMain);
            }
            // The three add-row items differ only in how many blank rows DgvHelper.AddRows appends
            // to dgvMain: 10, 50 or 100.
            if(caption == "增加10行空行")
            {
                DgvHelper.AddRows(dgvMain, 10);
            }
            if (caption == "增加50行空行")
            {
                DgvHelper.AddRows(dgvMain, 50);
            }
            if (caption == "增加100行空行")
            {
                DgvHelper.AddRows(dgvMain, 100);
            }
        }
        #endregion
    }
}
