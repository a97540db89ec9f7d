/*
 * Prints one page per receipt listed in ReceiptMain.Id, using the default template. PrintReport
 * loads the receipts sorted by Id, the default template text and the company header. A
 * PrintDocument handler then draws each template field of the current row at its position.
 * IdParams turns the Id list into query parameters, ParseTemplate reads template lines, and
 * GetFieldText maps a field name to text. UnitsPerMillimeter scales positions on Mono, where
 * PageUnit is ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Avatar
{
    /// <summary>
    /// 按默认模板打印单据：ReceiptMain.Id 中的每张单据一页，模板每行为“字段 X Y”（毫米，从纸张左上角算起）
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// 模板中的一项
        /// </summary>
        public class TemplateItem
        {
            public string Field;
            public float X, Y;
        }

        /// <summary>
        /// 打印 ReceiptMain.Id 中的单据；ALLHelper.IsPreview 时打开预览，否则送默认打印机
        /// </summary>
        public static void PrintReport()
        {
            if (string.IsNullOrEmpty(ReceiptMain.Id)) return;

            //单据，按 Id 的先后
            var sb = new StringBuilder();
            sb.Append(" select *              ");
            sb.Append(" from   tb_ReceiptMain ");
            sb.Append(" where  Id in (" + IdParams(ReceiptMain.Id) + ")");
            sb.Append(" order by Id           ");
            var dtReceipt = DBHelper.GetDataTable(sb);
            // No matching receipts means no print job and no preview.
            if (dtReceipt.Rows.Count == 0) return;

            //默认模板
            sb.Clear();
            sb.Append(" select Content from tb_Template where IsDefault = 'True' ");
            var dtTemplate = DBHelper.GetDataTable(sb);
            // With no default template, ParseTemplate gets an empty string and returns no items,
            // so the pages still print, but blank.
            var items = ParseTemplate(dtTemplate.Rows.Count == 0 ? "" : Convert.ToString(dtTemplate.Rows[0]["Content"]));

            //公司抬头
            sb.Clear();
            sb.Append(" select Content from tb_Company ");
            var dtCompany = DBHelper.GetDataTable(sb);
            var company = dtCompany.Rows.Count == 0 ? "" : Convert.ToString(dtCompany.Rows[0]["Content"]);

            using (var doc = new PrintDocument())
            using (var font = new Font("Noto Sans CJK SC", 10.5f))
            {
                doc.DocumentName = AHelper.SOFTNAME;
                var page = 0;
                // Resetting at the start of each run matters because the preview can render the
                // document again, for example when printing from the preview. Without the reset,
                // page would start past the last row.
                doc.BeginPrint += (sender, e) => { page = 0; };
                doc.PrintPage += (sender, e) =>
                {
                    e.Graphics.PageUnit = GraphicsUnit.Millimeter;
                    // The preview and the real printer use different device units on Mono, so the
                    // scale is chosen per run.
                    var scale = UnitsPerMillimeter(doc.PrintController.IsPreview);
                    foreach (var item in items)
                    {
                        // page indexes rows in query order, so page 0 is the receipt with the
                        // lowest Id.
                        var text = GetFieldText(dtReceipt.Rows[page], item.Field, company);
                        if (text == null) continue;
                        e.Graphics.DrawString(text, font, Brushes.Black, item.X * scale, item.Y * scale);
                    }
                    page++;
                    // With 3 rows, page becomes 3 after the third page, HasMorePages turns false
                    // and the job ends.
                    e.HasMorePages = page < dtReceipt.Rows.Count;
                };

                if (ALLHelper.IsPreview)
                {
                    using (var dlg = new PrintPreviewDialog())
                    {
                        dlg.Document = doc;
                        dlg.WindowState = FormWindowState.Maximized;
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    doc.Print();
                }
            }
        }

        /// <summary>
        /// 每毫米的页面单位数。PageUnit 为毫米时是 1；Mono 打印和预览时不理会 PageUnit（页面单位仍是设备单位），
        /// 这时按设备单位换算：打印为 1/72 英寸，预览为 1/100 英寸
        /// </summary>
        private static float UnitsPerMillimeter(bool isPreview)
        {
            if (Type.GetType("Mono.Runtime") == null) return 1;
            // With Mono, 10 mm becomes 10×72/25.4 ≈ 28.3 units when printing and 10×100/25.4 ≈
            // 39.4 in preview.
            return (isPreview ? 100f : 72f) / 25.4f;
        }

        /// <summary>
        /// 逗号分隔的 Id（程序生成的整数）逐个登记为参数，返回用逗号连接的参数名
        /// </summary>
        public static string IdParams(string ids)
        {
            var names = new List<string>();
            foreach (var id in ids.Split(','))
            {
                // Every entry must parse as an integer; text or an empty entry, as from a trailing
                // comma, throws FormatException out to the caller.
                names.Add(DBHelper.Param(Convert.ToInt64(id.Trim())));
            }
            // For "3, 7" this gives two parameter names joined by a comma, ready for the IN list.
            return string.Join(",", names);
        }

        /// <summary>
        /// 解析模板内容，每行“字段 X Y”，格式不对的行不要
        /// </summary>
        public static List<TemplateItem> ParseTemplate(string content)
        {
            var items = new List<TemplateItem>();
            foreach (var line in content.Split('\n'))
            {
                // Also splitting on \r accepts Windows line endings, and repeated blanks collapse;
                // "Payer  20\t35.5" gives three parts.
                var parts = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                float x, y;
                // Invariant culture means the decimal point is always "." whatever the system
                // locale. Lines with more or fewer than three parts, including empty ones, are
                // dropped.
                if (parts.Length != 3
                    || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    || !float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    continue;
                items.Add(new TemplateItem { Field = parts[0], X = x, Y = y });
            }
            return items;
        }

        /// <summary>
        /// 字段的打印文本：Company 为公司抬头，其它为单据的列值；不认识的字段为 null（不打印）
        /// </summary>
        public static string GetFieldText(DataRow receipt, string field, string company)
        {
            // Company is checked first, so it wins over any receipt column with the same name.
            if (field == "Company") return company;
            // Column names match regardless of case, so "payer" in a template finds the Payer
            // column.
            var col = receipt.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, field, StringComparison.OrdinalIgnoreCase));
            if (col == null) return null;
            // A DBNull value converts to an empty string and prints nothing visible.
            return Convert.ToString(receipt[col]);
        }
    }
}
