/*
 * Holds the program's name and the paths to its files, all built from the directory the program
 * runs from, and builds the SQL that adds the current BaseData.Content to tb_Payer.
 */
using System;
using System.IO;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 软件名称和数据路径：数据库、设置文件和备份都放在程序所在目录下
    /// </summary>
    public static class AHelper
    {
        public const string SOFTNAME = "收据管理";
        public static readonly string DATA_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        public static readonly string DB_FILE = Path.Combine(DATA_PATH, "Receipt.db");
        public static readonly string INI_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");
        public static readonly string BACKUP_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");
        public static readonly string SCHEMA_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");

        /// <summary>
        /// 新的交款单位（BaseData.Content）加入 tb_Payer 的 SQL，已存在或为空时不增加
        /// </summary>
        public static StringBuilder AddPayer()
        {
            // Reads BaseData.Content when called, so it must be set first; the SQL is only
            // returned, and the caller runs it.
            return ReceiptHelper.AddBase("tb_Payer", BaseData.Content);
        }
    }
}
