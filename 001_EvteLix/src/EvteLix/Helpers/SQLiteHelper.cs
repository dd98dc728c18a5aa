/*
 * Runs an SQL query on an open SQLite handle and returns each result row as a dictionary from
 * column name to value, typed by each cell's storage class. The statement is prepared and stepped
 * until no more rows come back. Whenever a statement was prepared, it is finalized in the finally
 * block, including when stepping throws.
 */
using System;
using System.Collections.Generic;
using SQLite;
using SQLitePCL;

namespace EvteLix.Helpers
{
    public static class SQLiteHelper
    {
        /// <summary>
        /// Returns null instead of throwing on any failure, and an empty list when the query yields
        /// no rows, so callers must handle both.
        /// </summary>
        public static List<Dictionary<string, Object>> GetEntityAsObjectArrayFromSqlStatement(sqlite3 handle, string sqlString)
        {
            var list = new List<Dictionary<string, Object>>();
            sqlite3_stmt stmt = null;
            try
            {
                stmt = SQLite3.Prepare2(handle, sqlString);
                int cols = SQLite3.ColumnCount(stmt);

                while (SQLite3.Step(stmt) == SQLite3.Result.Row)
                {
                    var map = new Dictionary<string, Object>();

                    for (int i = 0; i < cols; i++)
                    {
                        // The type is read per cell, not per column, so the same key can map to a
                        // long in one row and a string in another. Integers come back as long and
                        // floats as double.
                        SQLite3.ColType columnType = SQLite3.ColumnType(stmt, i);
                        String name = SQLite3.ColumnName(stmt, i);
                        Object value = null;

                        switch (columnType)
                        {
                            case SQLite3.ColType.Blob:
                                value = SQLite3.ColumnBlob(stmt, i);
                                break;
                            case SQLite3.ColType.Float:
                                value = SQLite3.ColumnDouble(stmt, i);
                                break;
                            case SQLite3.ColType.Integer:
                                value = SQLite3.ColumnInt64(stmt, i);
                                break;
                            case SQLite3.ColType.Null:
                                value = null;
                                break;
                            case SQLite3.ColType.Text:
                                value = SQLite3.ColumnString(stmt, i);
                                break;
                        }

                        // Dictionary.Add throws on a duplicate key. A query returning two columns
                        // with the same name therefore ends in the catch, and the whole call
                        // returns null.
                        map.Add(name, value);
                    }

                    list.Add(map);
                }
                return list;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (stmt != null)
                {
                    SQLite3.Finalize(stmt);
                }
            }
        }
    }
}
