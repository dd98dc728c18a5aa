using System;
using System.Collections.Generic;
using SQLite;
using SQLitePCL;

namespace EvteLix.Helpers
{
    public static class SQLiteHelper
    {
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
                        SQLite3.ColType val = SQLite3.ColumnType(stmt, i);
                        String name = SQLite3.ColumnName(stmt, i);
                        Object both = null;

                        switch (val)
                        {
                            case SQLite3.ColType.Blob:
                                both = SQLite3.ColumnBlob(stmt, i);
                                break;
                            case SQLite3.ColType.Float:
                                both = SQLite3.ColumnDouble(stmt, i);
                                break;
                            case SQLite3.ColType.Integer:
                                both = SQLite3.ColumnInt64(stmt, i);
                                break;
                            case SQLite3.ColType.Null:
                                both = null;
                                break;
                            case SQLite3.ColType.Text:
                                both = SQLite3.ColumnString(stmt, i);
                                break;
                        }

                        map.Add(name, both);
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
