// Stand-in for System.Data.OleDb.OleDbCommand as used with the Microsoft Jet 4.0 / Access provider
// (ClsProductsModel.GetDataTable). Jet cannot run here (see OleDbConnection.cs beside this file), so this class
// is compiled into TelroVia.exe in place of the framework's type and runs the query on the in-memory SQLite
// database of its OleDbConnection. The program's SQL is kept as written; only the Jet syntax that SQLite cannot
// parse is rewritten here: "SELECT [DISTINCT] TOP n ..." becomes "... LIMIT n", and the Jet function
// "IsNull(x)" becomes "(x IS NULL)" (in SQLite ISNULL is a postfix operator, so the call does not parse).
// IIf(), True/False, implicit and parenthesised joins already run unchanged in SQLite.
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// SQL コマンド(Jet の SQL を SQLite で実行する)。
    /// </summary>
    public class OleDbCommand
    {
        #region 定数

        /// <summary>
        /// 先頭の "SELECT [DISTINCT] TOP n"
        /// </summary>
        private static readonly Regex C_TOP = new Regex(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// Jet の関数 IsNull(
        /// </summary>
        private static readonly Regex C_ISNULL = new Regex(@"\bIsNull\s*\(", RegexOptions.IgnoreCase);

        #endregion

        #region プロパティ

        /// <summary>
        /// 接続
        /// </summary>
        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// SQL 文
        /// </summary>
        public string CommandText { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// SQL を実行し、結果の行を読むリーダーを返します。
        /// 結果はこの呼び出しの中で全て読み取るので、返したリーダーは接続に依存しません。
        /// </summary>
        /// <returns>結果のリーダー</returns>
        public DbDataReader ExecuteReader()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open connection.");
            }

            SqliteConnection database = Connection.Database;
            DataTable result = new DataTable();

            // One in-memory database serves the whole process, so one query runs on it at a time.
            lock (database)
            {
                using (SqliteCommand command = database.CreateCommand())
                {
                    command.CommandText = ToSqlite(CommandText);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        // Columns are plain (no keys or constraints): the program's joins repeat keys.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            result.Columns.Add(reader.GetName(i), typeof(object));
                        }

                        object[] values = new object[reader.FieldCount];
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            result.Rows.Add(values);
                        }
                    }
                }
            }

            return result.CreateDataReader();
        }

        /// <summary>
        /// Jet の SQL を SQLite が解釈できる形に書き換えます(TOP n、IsNull(x) のみ)。
        /// </summary>
        /// <param name="sql">Jet の SQL</param>
        /// <returns>SQLite の SQL</returns>
        private static string ToSqlite(string sql)
        {
            // SELECT [DISTINCT] TOP n ... → SELECT [DISTINCT] ... LIMIT n
            Match top = C_TOP.Match(sql);
            if (top.Success)
            {
                sql = "SELECT " + top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            }

            // IsNull(x) → (x IS NULL), x taken up to the matching parenthesis.
            Match isNull = C_ISNULL.Match(sql);
            while (isNull.Success)
            {
                int start = isNull.Index + isNull.Length;
                int depth = 1;
                int end = start;
                while (end < sql.Length && depth > 0)
                {
                    if (sql[end] == '(')
                    {
                        depth++;
                    }
                    else if (sql[end] == ')')
                    {
                        depth--;
                    }
                    end++;
                }

                StringBuilder builder = new StringBuilder();
                builder.Append(sql, 0, isNull.Index);
                builder.Append('(').Append(sql, start, end - 1 - start).Append(" IS NULL)");
                builder.Append(sql, end, sql.Length - end);
                sql = builder.ToString();

                isNull = C_ISNULL.Match(sql, isNull.Index + 1);
            }

            return sql;
        }

        #endregion
    }
}
