/*
 * Runs SQL against one SQLite file, opening a fresh connection for each call. Callers build SQL in
 * a StringBuilder and call Param for each value. Param stores the value in a shared pool under a
 * new name, and CreateCommand later takes exactly the names it finds in the text out of that pool.
 * Writes go through Execute inside a transaction. CreateDatabase must run before any query so that
 * the file and tables exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Avatar
{
    /// <summary>
    /// SQLite 数据库访问。新拼接的 SQL 用 Param 登记取值，SQL 中写它返回的参数名，
    /// 执行时按名称带上这些参数，所以多段 SQL 拼在一起后仍各带各的值
    /// </summary>
    public static class DBHelper
    {
        private static readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private static long paramNo;

        private static string ConnectionString
        {
            get { return "Data Source=" + AHelper.DB_FILE + ";Version=3;"; }
        }

        /// <summary>
        /// 登记一个参数值，返回在 SQL 中使用的参数名
        /// </summary>
        public static string Param(object value)
        {
            lock (parameters)
            {
                string name = "@p" + (++paramNo);
                // null is stored as DBNull.Value so the parameter binds as SQL NULL.
                parameters[name] = value ?? DBNull.Value;
                return name;
            }
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql)
        {
            var cmd = new SqliteCommand(sql, conn);
            lock (parameters)
            {
                // Each @p name in the text is attached once, even if it appears twice, and is then
                // removed from the pool; a name with no pooled value is skipped. "@p12" is read
                // whole because the pattern takes all the digits.
                foreach (Match m in Regex.Matches(sql, @"@p\d+"))
                {
                    object value;
                    if (cmd.Parameters.Contains(m.Value) || !parameters.TryGetValue(m.Value, out value)) continue;
                    cmd.Parameters.Add(new SqliteParameter(m.Value, value));
                    parameters.Remove(m.Value);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 首次启动时建立数据目录和数据库（schema.sql 建表并写入初始数据）
        /// </summary>
        public static void CreateDatabase()
        {
            // The folder is made first because CreateFile needs it; an existing database file is
            // left untouched, so schema.sql runs only once.
            if (!Directory.Exists(AHelper.DATA_PATH)) Directory.CreateDirectory(AHelper.DATA_PATH);
            if (File.Exists(AHelper.DB_FILE)) return;
            SqliteConnection.CreateFile(AHelper.DB_FILE);
            Execute(new StringBuilder(File.ReadAllText(AHelper.SCHEMA_FILE, Encoding.UTF8)));
        }

        public static DataTable GetDataTable(StringBuilder sql)
        {
            var dt = new DataTable();
            using (var conn = new SqliteConnection(ConnectionString))
            using (var cmd = CreateCommand(conn, sql.ToString()))
            using (var da = new SqliteDataAdapter(cmd))
            {
                // Fill opens and closes the connection itself.
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 执行增加语句（可多条），有记录增加时返回 true，出错返回 false 且不保留任何修改
        /// </summary>
        public static bool Insert(StringBuilder sql)
        {
            try { return Execute(sql) > 0; }
            catch (Exception) { return false; }
        }

        public static bool Update(StringBuilder sql)
        {
            try { return Execute(sql) > 0; }
            catch (Exception) { return false; }
        }

        private static int Execute(StringBuilder sql)
        {
            using (var conn = new SqliteConnection(ConnectionString))
            {
                conn.Open();
                using (var tran = conn.BeginTransaction())
                using (var cmd = CreateCommand(conn, sql.ToString()))
                {
                    cmd.Transaction = tran;
                    // If ExecuteNonQuery throws, Commit is never reached, and disposing the
                    // transaction rolls back every statement in the batch.
                    int rows = cmd.ExecuteNonQuery();
                    tran.Commit();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 把数据库复制到备份目录，文件名带时间
        /// </summary>
        public static void BackupSQLite()
        {
            if (!File.Exists(AHelper.DB_FILE)) return;
            if (!Directory.Exists(AHelper.BACKUP_PATH)) Directory.CreateDirectory(AHelper.BACKUP_PATH);
            File.Copy(AHelper.DB_FILE, Path.Combine(AHelper.BACKUP_PATH, "Receipt_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".db"), true);
        }
    }
}
