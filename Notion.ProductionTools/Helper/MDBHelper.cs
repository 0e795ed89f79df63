/*
 * Looks up one record in a local SQLite file of number ranges and returns it as a dictionary from
 * column name to text. The caller names the file, the table, a search value and which column to
 * search. Fixed conditions map to IMEI, SN or PCBASN, and any other condition uses the column at a
 * given position. The connection opens read-only, only the first matching row is returned, and
 * every failure comes back through msg with a false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using Notion.ProductionTools.AllEnum;

namespace Notion.ProductionTools
{
    /// <summary>
    /// 号段数据库 (原为 Access .mdb; 此处 Access 引擎不可得, 同样的表放在 SQLite 文件中)
    /// 表的列: SN, WIFI_MAC, 5G_MAC, IMEI, VICCID, PCBASN ...
    /// </summary>
    public static partial class MDBHelper
    {
        /// <summary>
        /// 按条件查询一条记录, data 为 列名 -> 值
        /// </summary>
        /// <param name="value">查询值</param>
        /// <param name="value2">第二查询值 (调用处为空)</param>
        /// <param name="dbFile">数据库文件</param>
        /// <param name="table">表名</param>
        /// <param name="cond">按 IMEI/SN/PCBASN 列查询; INVALID 时按第 index 列查询</param>
        /// <param name="index">列序号 (cond 为 INVALID 时)</param>
        public static bool ReadDB(string value, string value2, string dbFile, string table, ref Dictionary<string, string> data, ref string msg, SelectCondition cond, int index)
        {
            // LocalPath turns the name into a file path before the existence check.
            dbFile = LocalPath(dbFile);
            // In read-only mode SQLite will not create a missing file, so the check comes first to
            // give a clear message instead of an open error.
            if (!File.Exists(dbFile))
            {
                msg = "The database file [" + dbFile + "] does not exist.";
                return false;
            }
            try
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbFile + ";Mode=ReadOnly"))
                {
                    conn.Open();
                    string column;
                    switch (cond)
                    {
                        case SelectCondition.IMEI: column = "IMEI"; break;
                        case SelectCondition.SN: column = "SN"; break;
                        case SelectCondition.PCBASN: column = "PCBASN"; break;
                        // For any other condition, the column name is taken from its position in
                        // the table.
                        default:
                            // "LIMIT 0" returns no rows but still gives the schema, so
                            // GetName(index) finds the column name. An index out of range throws,
                            // and the catch below reports it.
                            using (SqliteCommand head = new SqliteCommand("SELECT * FROM [" + table + "] LIMIT 0", conn))
                            using (SqliteDataReader reader = head.ExecuteReader())
                                column = reader.GetName(index);
                            break;
                    }
                    using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM [" + table + "] WHERE [" + column + "] = @value", conn))
                    {
                        // The search value is passed as a parameter. Only the table and column
                        // names are placed into the SQL text itself.
                        cmd.Parameters.AddWithValue("@value", value);
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            // No match leaves data untouched and returns false.
                            if (!reader.Read())
                            {
                                msg = "No query " + column + ":" + value + " records exist in the file [" + table + "]";
                                return false;
                            }
                            // A new dictionary replaces data only on success. Only the first
                            // matching row is read.
                            data = new Dictionary<string, string>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // SQL NULL becomes an empty string, so callers never see null
                                // values.
                                data[reader.GetName(i)] = reader.IsDBNull(i) ? string.Empty : Convert.ToString(reader.GetValue(i));
                            }
                        }
                    }
                }
                msg = "Query " + value + " success.";
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}
