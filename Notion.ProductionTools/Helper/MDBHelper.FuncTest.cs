/*
 * Keeps test records in SQLite database files through Microsoft.Data.Sqlite. Each public method
 * opens its own connection through Open, runs its statements and closes it. Failure is reported by
 * the return value, with the error text in msg, instead of by throwing. CreateDB makes or resets
 * the file, and CreateDBTable makes a table of text columns or widens an existing one.
 * ConstructInsertSql builds the statement that ExecuteNonQuery then runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 测试记录数据库 (PASS.mdb / FAIL.mdb; 原为 Access, 此处为同名的 SQLite 文件): 建库, 建表, 执行 SQL
    /// </summary>
    public static partial class MDBHelper
    {
        /// <summary>
        /// 本机路径 (Windows 的 \ 在其他系统上换为 /)
        /// </summary>
        private static string LocalPath(string path)
        {
            // For example, data\PASS.mdb stays as it is on Windows and becomes data/PASS.mdb
            // elsewhere.
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static SqliteConnection Open(string dbFile, string password)
        {
            // SQLite creates the file when it does not exist, so opening a connection is enough to
            // create a database.
            SqliteConnection conn = new SqliteConnection("Data Source=" + LocalPath(dbFile));
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 建立空数据库文件
        /// </summary>
        public static bool CreateDB(string dbFile, ref string msg, string password, bool overwrite)
        {
            try
            {
                string file = LocalPath(dbFile);
                // Without overwrite, an existing file is kept together with its tables.
                if (overwrite && File.Exists(file))
                    File.Delete(file);
                using (Open(dbFile, password))
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 建表 (各列为文本); 表已存在时补上缺少的列; drop 为 true 时先删表
        /// </summary>
        public static bool CreateDBTable(string dbFile, string table, ArrayList columns, ref string msg, string password, bool drop)
        {
            try
            {
                using (SqliteConnection conn = Open(dbFile, password))
                {
                    if (drop)
                        Execute(conn, "DROP TABLE IF EXISTS [" + table + "]");
                    // IF NOT EXISTS keeps an existing table as it is, so its columns are compared
                    // next.
                    Execute(conn, "CREATE TABLE IF NOT EXISTS [" + table + "] (" +
                        string.Join(", ", columns.Cast<string>().Select(c => "[" + c + "] TEXT")) + ")");
                    HashSet<string> have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    // Column 1 of each table_info row is the column name; names are compared
                    // case-insensitively.
                    using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", conn))
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            have.Add(reader.GetString(1));
                    // Only columns missing from the table are added, so calling again with the
                    // same list changes nothing, and extra existing columns are kept.
                    foreach (string c in columns)
                        if (!have.Contains(c))
                            Execute(conn, "ALTER TABLE [" + table + "] ADD COLUMN [" + c + "] TEXT");
                }
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 执行 SQL, 返回影响的行数 (出错为 -1)
        /// </summary>
        public static int ExecuteNonQuery(string dbFile, string sql, ref string msg, string password)
        {
            try
            {
                using (SqliteConnection conn = Open(dbFile, password))
                    return Execute(conn, sql);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 由 列名 -> 值 组成 INSERT 语句
        /// </summary>
        public static string ConstructInsertSql(string table, Dictionary<string, string> data)
        {
            // Single quotes in values are doubled, so it's becomes 'it''s', and null values become
            // empty strings. Keys and values come from the same dictionary, so their orders match.
            return "INSERT INTO [" + table + "] (" + string.Join(", ", data.Keys.Select(k => "[" + k + "]")) + ") VALUES (" +
                string.Join(", ", data.Values.Select(v => "'" + (v ?? string.Empty).Replace("'", "''") + "'")) + ")";
        }

        private static int Execute(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                return cmd.ExecuteNonQuery();
        }
    }
}
