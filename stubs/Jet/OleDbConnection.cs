// Stand-in for System.Data.OleDb.OleDbConnection as used with the Microsoft Jet 4.0 / Access provider
// (ClsProductsModel opens Model\TelroVia.mdb through it). Jet exists only as a 32-bit Windows provider and
// Mono's OleDb cannot reach it, so this class is compiled into TelroVia.exe in place of the framework's type
// (warning CS0436 is silenced in the csproj). It reads the database in its plainest text form instead: the
// SQL script beside the named file (same name, extension .sql, e.g. Model/TelroVia.sql), loaded once per
// process into an in-memory SQLite database through Mono.Data.Sqlite. OleDbCommand runs the queries on it.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// データベース接続(Jet の代わりに SQLite のメモリ上データベースへ接続する)。
    /// </summary>
    public class OleDbConnection
    {
        #region フィールド

        /// <summary>
        /// 読み込み済みのデータベース(スクリプトのフルパス → メモリ上の SQLite 接続)。プロセス中は開いたまま。
        /// </summary>
        private static readonly Dictionary<string, SqliteConnection> mDatabases = new Dictionary<string, SqliteConnection>();

        /// <summary>
        /// 接続文字列
        /// </summary>
        private readonly string mConnectionString;

        /// <summary>
        /// 接続状態
        /// </summary>
        private ConnectionState mState = ConnectionState.Closed;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 接続文字列を指定して接続を作成します。
        /// </summary>
        /// <param name="connectionString">接続文字列(Data Source にデータベースファイルのパス)</param>
        public OleDbConnection(string connectionString)
        {
            mConnectionString = connectionString;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 接続状態
        /// </summary>
        public ConnectionState State
        {
            get { return mState; }
        }

        /// <summary>
        /// 開いているときのデータベース(OleDbCommand が使う)
        /// </summary>
        internal SqliteConnection Database { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 接続を開きます。データベースの SQL スクリプトを初回だけ読み込みます。
        /// </summary>
        public void Open()
        {
            if (mState == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            Database = GetDatabase(GetScriptPath());
            mState = ConnectionState.Open;
        }

        /// <summary>
        /// 接続を閉じます(メモリ上のデータベースはプロセス終了まで残ります)。
        /// </summary>
        public void Close()
        {
            Database = null;
            mState = ConnectionState.Closed;
        }

        /// <summary>
        /// 接続文字列の Data Source から、隣に置かれた SQL スクリプトのフルパスを求めます。
        /// </summary>
        /// <returns>スクリプトのフルパス</returns>
        private string GetScriptPath()
        {
            string dataSource = null;

            foreach (string part in (mConnectionString ?? string.Empty).Split(';'))
            {
                int separator = part.IndexOf('=');
                if (separator > 0 && part.Substring(0, separator).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    dataSource = part.Substring(separator + 1).Trim();
                }
            }

            if (string.IsNullOrEmpty(dataSource))
            {
                throw new ArgumentException("The connection string names no Data Source.");
            }

            // The program builds the path with backslashes (Model\TelroVia.mdb).
            dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);

            return Path.GetFullPath(Path.ChangeExtension(dataSource, ".sql"));
        }

        /// <summary>
        /// スクリプトを読み込んだメモリ上のデータベースを返します(プロセス中 1 回だけ読み込む)。
        /// </summary>
        /// <param name="scriptPath">スクリプトのフルパス</param>
        /// <returns>開いている SQLite 接続</returns>
        private static SqliteConnection GetDatabase(string scriptPath)
        {
            lock (mDatabases)
            {
                SqliteConnection database;
                if (mDatabases.TryGetValue(scriptPath, out database))
                {
                    return database;
                }

                // A missing script fails here, as Jet fails on a missing .mdb.
                string script = File.ReadAllText(scriptPath);

                database = new SqliteConnection("Data Source=:memory:");
                database.Open();
                try
                {
                    using (SqliteCommand command = database.CreateCommand())
                    {
                        command.CommandText = script;
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                    database.Dispose();
                    throw;
                }

                mDatabases.Add(scriptPath, database);
                return database;
            }
        }

        #endregion
    }
}
