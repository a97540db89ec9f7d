/*
 * Refills combo box choices from the first column of a table, ordered by Id, while keeping
 * whatever text the user had typed.
 */
using System.Data;
using System.Text;
using DevExpress.XtraEditors;

namespace Avatar
{
    /// <summary>
    /// 下拉框的选项从数据表重新装入，已输入的内容保留
    /// </summary>
    public static class CBoxEditHelper
    {
        public static void InitComboBoxEdit(ComboBoxEdit cbb, string tableName, string column = "Content")
        {
            // Text is saved before the item list is cleared and put back afterwards, so a value
            // that is not in the new list survives.
            string text = cbb.Text;
            cbb.Properties.Items.Clear();
            foreach (DataRow row in GetRows(tableName, column)) cbb.Properties.Items.Add(row[0].ToString());
            cbb.Text = text;
        }

        public static void InitCheckedComboBoxEdit(CheckedComboBoxEdit cbb, string tableName, string column)
        {
            string text = cbb.Text;
            cbb.Properties.Items.Clear();
            foreach (DataRow row in GetRows(tableName, column)) cbb.Properties.Items.Add(row[0].ToString());
            cbb.Text = text;
        }

        private static DataRowCollection GetRows(string tableName, string column)
        {
            // tableName and column go into the SQL as written, so they must name an existing table
            // and column.
            return DBHelper.GetDataTable(new StringBuilder(" select " + column + " from " + tableName + " order by Id ")).Rows;
        }
    }
}
