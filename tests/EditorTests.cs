/*
 * Exercises the receipt editor and what feeds it. That covers saving a receipt with its capitals
 * and digit slots, the trial limit, the six base-data forms behind the editor's lists, and the
 * data dictionary that renames captions. It also covers the static helpers for capitals, digit
 * places, amount keys and receipt numbering. Sql seeds or changes rows directly, Field reads one
 * column of the newest receipt, and Items reads an editor's drop-down list by reflection. Form
 * tests start from TestUtil.Reset and TestUtil.OpenMain and then reach the editor as
 * FrmEdit.Instance; the helper tests call static methods with no form open.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>The receipt editor, the six base-data forms, the data dictionary and their rules.</summary>
    public class EditorTests
    {
        private static void Sql(string sql) { DBHelper.Update(new StringBuilder(sql)); }
        /// <summary>
        /// Reads one column of the receipt with the highest Id, the one just saved.
        /// </summary>
        private static string Field(string column) { return TestUtil.Scalar("select " + column + " from tb_ReceiptMain order by Id desc limit 1"); }

        /// <summary>
        /// Reflection reaches Properties.Items on any editor that has them, so combo and
        /// checked-combo editors share one path. A control without those properties throws. Each
        /// item is turned into its string.
        /// </summary>
        private static string[] Items(object owner, string name)
        {
            var c = TestUtil.Get<Control>(owner, name);
            object props = c.GetType().GetProperty("Properties").GetValue(c);
            return ((IEnumerable)props.GetType().GetProperty("Items").GetValue(props)).Cast<object>().Select(Convert.ToString).ToArray();
        }

        [Fact]
        public void Editor_ShowsCapitalsAndSavesReceipt()
        {
            TestUtil.Reset();
            Sql("insert into tb_Paytype (Id, Content) values (1, '现金'), (2, '转账')");
            TestUtil.OpenMain();
            var edit = FrmEdit.Instance;
            var total = TestUtil.Get<TextEdit>(edit, "txtTotal");
            var big = TestUtil.Get<TextEdit>(edit, "txtTotalBig");
            var cnType = TestUtil.Get<ComboBoxEdit>(edit, "cbbCNType");
            total.Text = "1234.56";
            // Index 0 spells 1234.56 as money with 元, 角 and 分. Index 3 switches to the traditional
            // number form with 點 and no units, and the text follows at once.
            Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", big.Text);
            cnType.SelectedIndex = 3;
            Assert.Equal("壹仟貳佰參拾肆點伍陸", big.Text);
            cnType.SelectedIndex = 0;

            TestUtil.Get<CheckEdit>(edit, "chkPayer").Checked = true;
            TestUtil.Get<ComboBoxEdit>(edit, "cbbPayer").Text = "甲公司";
            // Two pay types go in as one comma-separated text and are saved as such.
            TestUtil.Get<CheckedComboBoxEdit>(edit, "cbbPaytype").Text = "现金, 转账";
            TestUtil.Get<ComboBoxEdit>(edit, "cbbReason1").Text = "货款";
            TestUtil.Get<ComboBoxEdit>(edit, "cbbReason2").Text = "二月";
            TestUtil.Get<ComboBoxEdit>(edit, "cbbRemark").Text = "无";
            edit.cbbStatus.Text = "已收";
            var number = TestUtil.Get<LabelControl>(edit, "lblReceiptNo");
            // Before saving, the number is today's first receipt.
            Assert.Equal(TestUtil.Today + "0001", number.Text);
            TestUtil.Click(edit, "btnAdd");

            Assert.Contains("保存成功，可在【开单记录】界面继续打印", TestUtil.Messages);
            Assert.Equal("1", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
            Assert.Equal(new[] { TestUtil.Today + "0001", "壹仟贰佰叁拾肆元伍角陆分", "现金, 转账", "admin" },
                new[] { "ReceiptNo", "TotalBig", "Paytype", "Creator" }.Select(Field));
            // 1234.56 fills the integer slots Total4 to Total1 with 1, 2, 3, 4 and the decimals
            // Total_1 to Total_3 with 5, 6, 0. Total5 is empty because there is no fifth integer
            // digit.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "0", "" },
                new[] { "Total4", "Total3", "Total2", "Total1", "Total_1", "Total_2", "Total_3", "Total5" }.Select(Field));
            // Capitals slots count places from the third decimal. 1234.560 has seven places, so
            // TotalBig7 is 壹, TotalBig4 is 肆 (the units), TotalBig1 is 零, and TotalBig8 is empty.
            Assert.Equal(new[] { "壹", "肆", "零", "" }, new[] { "TotalBig7", "TotalBig4", "TotalBig1", "TotalBig8" }.Select(Field));
            // After a save the editor moves on to the next number.
            Assert.Equal(TestUtil.Today + "0002", number.Text);
            // Each new value must be added once to its base table; each pair becomes a where
            // clause on Content.
            foreach (var pair in new[] { "tb_Payer 甲公司", "tb_Reason1 货款", "tb_Reason2 二月", "tb_Remark 无", "tb_Status 已收" })
                Assert.Equal("1", TestUtil.Scalar("select count(*) from " + pair.Replace(" ", " where Content = '") + "'"));
            Assert.Contains("甲公司", Items(edit, "cbbPayer"));
            Assert.Equal("", TestUtil.Get<ComboBoxEdit>(edit, "cbbPayer").Text);    //ticked: cleared
            Assert.Equal("货款", TestUtil.Get<ComboBoxEdit>(edit, "cbbReason1").Text); //not ticked: kept

            // An empty amount counts as zero and must be refused with nothing stored.
            total.Text = "";
            TestUtil.Click(edit, "btnAdd");
            Assert.Contains("金额不能为零", TestUtil.Messages);
            Assert.Equal("1", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
        }

        [Fact]
        public void Editor_RefusesPastTrialWhenUnregistered()
        {
            TestUtil.Reset();
            // Seeds one receipt fewer than ReceiptHelper.TRIAL_COUNT, which the counts below take
            // as 20, so the next save reaches the limit.
            Sql("insert into tb_ReceiptMain (Id, ReceiptNo) values "
                + string.Join(",", Enumerable.Range(1, ReceiptHelper.TRIAL_COUNT - 1).Select(i => "(" + i + ", 'T" + i + "')")));
            TestUtil.OpenMain();
            TestUtil.Get<TextEdit>(FrmEdit.Instance, "txtTotal").Text = "5";
            TestUtil.Click(FrmEdit.Instance, "btnAdd");
            // The save that reaches the limit is still allowed.
            Assert.Equal("20", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
            //the refused save must not preview the receipt saved before it
            Form preview = null;
            // Records any dialog that opens and closes it, so the test cannot block on it.
            TestUtil.OnDialog = f => { preview = f; f.Close(); };
            TestUtil.Get<TextEdit>(FrmEdit.Instance, "txtTotal").Text = "5";
            TestUtil.Click(FrmEdit.Instance, "btnAdd_Preview");
            Assert.Contains("未注册版本最多只能保存 20 张单据，请注册", TestUtil.Messages);
            Assert.Null(preview);
            Assert.Equal("20", TestUtil.Scalar("select count(*) from tb_ReceiptMain"));
        }

        [Fact]
        public void BaseDataForms_AddEditDeleteFollowedByEditorLists()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            // Each tuple gives the menu caption, the form type, its table and the editor list it
            // feeds; one loop runs the same checks over all six.
            var forms = new (string Menu, Type Form, string Table, string List)[]
            {
                ("收款事由", typeof(FrmReason1), "tb_Reason1", "cbbReason1"), ("其它说明", typeof(FrmReason2), "tb_Reason2", "cbbReason2"),
                ("备注", typeof(FrmRemark), "tb_Remark", "cbbRemark"), ("收款方式", typeof(FrmPaytype), "tb_Paytype", "cbbPaytype"),
                ("交款单位", typeof(FrmPayer), "tb_Payer", "cbbPayer"), ("单据状态", typeof(FrmStatus), "tb_Status", "cbbStatus"),
            };
            foreach (var f in forms)
            {
                TestUtil.Messages.Clear();
                TestUtil.ClickMenu(main, f.Menu);
                // Waits until an instance of the form type is open, then takes the last one
                // opened.
                TestUtil.WaitFor(() => Application.OpenForms.Cast<Form>().Any(o => o.GetType() == f.Form));
                var frm = Application.OpenForms.Cast<Form>().Last(o => o.GetType() == f.Form);
                TestUtil.Pump();
                var dgv = TestUtil.Get<DataGridView>(frm, "dgv");
                var txt = TestUtil.Get<TextEdit>(frm, "txtContent");
                var msg = TestUtil.Get<LabelControl>(frm, "lblMsg");
                // An empty add only sets the label prompt, built from the menu caption; delete
                // with nothing selected gives a message.
                TestUtil.Click(frm, "btnAdd");
                Assert.Equal("请填写" + f.Menu, msg.Text);
                TestUtil.Click(frm, "btnDelete");
                Assert.Contains("请先选择要删除的数据", TestUtil.Messages);

                txt.Text = "A1";
                TestUtil.Click(frm, "btnAdd");
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Contains("A1", Items(FrmEdit.Instance, f.List));
                txt.Text = "A1";
                TestUtil.Click(frm, "btnAdd");
                // Adding the same text twice is refused through the label.
                Assert.StartsWith("增加失败或记录已存在", msg.Text);

                TestUtil.ClickCell(dgv, 0, "Content");
                // Clicking a row and then btnClean drops the selection, so edit must refuse.
                TestUtil.Click(frm, "btnClean");
                TestUtil.Click(frm, "btnEdit");
                Assert.Contains("请先选择要修改的数据", TestUtil.Messages);
                // Clicking the row again loads its text into the box for editing.
                TestUtil.ClickCell(dgv, 0, "Content");
                Assert.Equal("A1", txt.Text);
                txt.Text = "A2";
                TestUtil.Click(frm, "btnEdit");
                Assert.Equal("A2", TestUtil.Scalar("select Content from " + f.Table));
                Assert.Contains("A2", Items(FrmEdit.Instance, f.List));

                // A row inserted straight into the table shows in the grid only after btnRefresh.
                Sql("insert into " + f.Table + " (Id, Content) values (7, 'B')");
                TestUtil.Click(frm, "btnRefresh");
                Assert.Equal(2, dgv.Rows.Count);
                // Selecting all and deleting must report two rows in the message, empty the table
                // and empty the editor's list.
                TestUtil.Click(frm, "btnSelect");
                TestUtil.Click(frm, "btnDelete");
                Assert.Contains(TestUtil.Messages, m => m.StartsWith("即将删除 2 条数据"));
                Assert.Equal("0", TestUtil.Scalar("select count(*) from " + f.Table));
                Assert.Empty(Items(FrmEdit.Instance, f.List));
            }
        }

        [Fact]
        public void Translate_RenamesCaptionsOnFormsOpenedAgain()
        {
            TestUtil.Reset();
            var main = TestUtil.OpenMain();
            TestUtil.ClickMenu(main, "数据字典");
            var frm = TestUtil.Open<FrmTranslate>();
            // Maps the payer caption to a new name, then edits the entry to another name; the
            // stored Target must hold the edited one.
            TestUtil.Get<TextBox>(frm, "txtSource").Text = "交款单位";
            TestUtil.Get<TextBox>(frm, "txtTarget").Text = "缴款方";
            TestUtil.Click(frm, "btnAdd");
            TestUtil.ClickCell(TestUtil.Get<DataGridView>(frm, "dgv"), 0, "Source");
            TestUtil.Get<TextBox>(frm, "txtTarget").Text = "付款单位";
            TestUtil.Click(frm, "btnEdit");
            Assert.Equal("付款单位", TestUtil.Scalar("select Target from tb_Translate where Source = '交款单位'"));

            // Forms opened after the change use the new caption: the batch grid's header, the
            // payer form's title, its empty-input prompt and its layout caption.
            TestUtil.ClickMenu(main, "批量开单");
            Assert.Equal("付款单位", TestUtil.Get<DataGridView>(TestUtil.Open<FrmBatchCreate>(), "dgvMain").Columns["Payer"].HeaderText);
            TestUtil.ClickMenu(main, "交款单位");
            var payer = TestUtil.Open<FrmPayer>();
            Assert.Equal("付款单位", payer.Text);
            TestUtil.Click(payer, "btnAdd");
            Assert.Equal("请填写付款单位", TestUtil.Get<LabelControl>(payer, "lblMsg").Text);
            Assert.Equal("付款单位", TestUtil.Get<DevExpress.XtraLayout.LayoutControlItem>(payer, "itemContent").Text);
            // The main window is disposed and reopened, so its menu and the editor are built again
            // with the new caption.
            main.Dispose();
            main = TestUtil.OpenMain();
            Assert.NotNull(TestUtil.FindItem(main, "付款单位"));
            Assert.Equal("付款单位", TestUtil.Get<CheckEdit>(FrmEdit.Instance, "chkPayer").Properties.Caption);

            TestUtil.ClickMenu(main, "数据字典");
            frm = TestUtil.Open<FrmTranslate>();
            // Selecting the row directly and deleting must leave the dictionary empty.
            TestUtil.Get<DataGridView>(frm, "dgv").Rows[0].Selected = true;
            TestUtil.Click(frm, "btnDelete");
            Assert.Equal("0", TestUtil.Scalar("select count(*) from tb_Translate"));
        }

        [Fact]
        public void Capitals_MoneyNumberTraditionalAndTemplate()
        {
            // Money form: whole amounts end with 整, and a run of zeros inside the number reads as
            // one 零 (1001.05). An amount under one yuan has no 元, and a leading ten keeps its 壹
            // (壹拾).
            Assert.Equal("壹佰元整", RMBHelper.MoneyToCHS(100m));
            Assert.Equal("壹仟零壹元零伍分", RMBHelper.MoneyToCHS(1001.05m));
            Assert.Equal("伍分", RMBHelper.MoneyToCHS(0.05m));
            Assert.Equal("壹拾元整", RMBHelper.MoneyToCHS(10m));
            Assert.Equal("壹拾万元整", RMBHelper.MoneyToCHS(100000m));
            // In 100010005.5 the zeros between 亿 and 万, and between 万 and the units, each become
            // one 零.
            Assert.Equal("壹亿零壹万零伍元伍角", RMBHelper.MoneyToCHS(100010005.5m));
            // Number form reads digits with 点 and no currency units; below one it starts with 零点.
            Assert.Equal("壹仟贰佰叁拾肆点伍陆", RMBHelper.NumberToCHS(1234.56m));
            Assert.Equal("零点零伍", RMBHelper.NumberToCHS(0.05m));
            Assert.Equal("壹拾", RMBHelper.NumberToCHS(10m));
            // Traditional forms use 萬, 參, 圓 and 點 in place of the simplified characters.
            Assert.Equal("壹拾萬零參圓整", RMBHelper.MoneyToCHT(100003m));
            Assert.Equal("壹仟零壹點零伍", RMBHelper.NumberToCHT(1001.05m));
            // Template forms give one capital per digit down to the third decimal, so 1234.56
            // becomes seven capitals ending in 零 and 0.05 becomes four.
            Assert.Equal("壹贰叁肆伍陆零", RMBHelper.MoneyToTemplateCHS(1234.56m));
            Assert.Equal("零零伍零", RMBHelper.MoneyToTemplateCHT(0.05m));
        }

        [Fact]
        public void DigitSlots_PlacesFromTheRightWithThreeDecimals()
        {
            // Place 1 is the third decimal. Read from the right, 1234.560 gives 0, 6, 5, then 4 at
            // place 4 for the units; place 8 lies past the number and gives an empty string.
            Assert.Equal(new[] { "0", "6", "5", "4", "3", "2", "1", "" }, Enumerable.Range(1, 8).Select(p => StringHelper.GetDigitOfNumber(1234.56m, p)));
            // For 0.05, place 2 is 5, place 4 is the units 0, and place 5 is past the number.
            Assert.Equal(new[] { "5", "0", "" }, new[] { 2, 4, 5 }.Select(p => StringHelper.GetDigitOfNumber(0.05m, p)));
            //the capitals text gives the capital of the same place
            string capitals = RMBHelper.MoneyToTemplateCHS(90807.6m);
            // 90807.6 gives the template 玖零捌零柒陆零零, read from the right one capital per place;
            // place 9 is past its end.
            Assert.Equal(new[] { "零", "零", "陆", "柒", "零", "捌", "零", "玖", "" }, Enumerable.Range(1, 9).Select(p => StringHelper.GetDigitOfNumber(capitals, p)));
        }

        [Fact]
        public void AmountKeys_DigitsOnePointAndEditingKeys()
        {
            var box = new TextEdit { Text = "12.5" };
            // Runs the key handler directly and reports whether it swallowed the key.
            Func<char, bool> refused = c => { var e = new KeyPressEventArgs(c); CtrlHelper.TextEdit_KeyPress(box, e); return e.Handled; };
            // With 12.5 in the box, a digit and backspace pass, while a second point and a letter
            // are refused.
            Assert.Equal(new[] { false, false, true, true }, new[] { '7', '\b', '.', 'a' }.Select(refused));
            box.Text = "12";
            // 12 has no point yet, so one is allowed.
            Assert.False(refused('.'));
            box.SelectAll();   //the point alone would not be a number
            Assert.True(refused('.'));
        }

        [Fact]
        public void Numbering_DefaultsSkipsUsedWidensAndRestartsOnNewDay()
        {
            TestUtil.Reset();
            // With no numbering saved, the number is today's date then a four-digit counter from
            // 0001, and a number already used by a receipt is skipped.
            Assert.Equal(TestUtil.Today + "0001", ReceiptNoHelper.GetReceiptNo());
            Sql("insert into tb_ReceiptMain (Id, ReceiptNo) values (1, '" + TestUtil.Today + "0001')");
            Assert.Equal(TestUtil.Today + "0002", ReceiptNoHelper.GetReceiptNo());

            Sql("insert or replace into tb_ReceiptNo values (1, 'SJ', 'yyyyMMdd', 2, 99, " + TestUtil.Today + ", 'True');"
                + "insert into tb_ReceiptMain (Id, ReceiptNo) values (2, 'SJ" + TestUtil.Today + "99')");
            // Length 2 with 99 already used: the next number, 100, does not fit, so the length
            // widens to 3 and CurrNum is stored as 100.
            Assert.Equal("SJ" + TestUtil.Today + "100", ReceiptNoHelper.GetReceiptNo());
            Assert.Equal("3,100", TestUtil.Scalar("select NumLong || ',' || CurrNum from tb_ReceiptNo"));

            Sql("update tb_ReceiptNo set CurrDay = 20000101, CurrNum = 50");
            // A past stored day with restart on starts again at 1, as 001 at the widened length,
            // and saves today as the day.
            Assert.Equal("SJ" + TestUtil.Today + "001", ReceiptNoHelper.GetReceiptNo());
            Assert.Equal(TestUtil.Today, TestUtil.Scalar("select CurrDay from tb_ReceiptNo"));
            Sql("update tb_ReceiptNo set CurrDay = 20000101, CurrNum = 50, OverAgain = 'False'");
            // With restart off the counter keeps its 50, shown as 050.
            Assert.Equal("SJ" + TestUtil.Today + "050", ReceiptNoHelper.GetReceiptNo());
        }
    }
}
