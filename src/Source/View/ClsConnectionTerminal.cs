namespace TelroVia.Source.View
{
    /// <summary>
    /// モジュールの接続端子。位置(X, Y)はモジュールの左上からの相対位置(ドキュメント単位)。
    /// </summary>
    /// <remarks>
    /// ClsModuleDiagram.ConnectionTerminals としてダイアグラムファイルへ XML 保存されるため、
    /// 引数なしコンストラクタと公開の読み書きプロパティを持つ。
    /// </remarks>
    public class ClsConnectionTerminal
    {
        #region 列挙型

        /// <summary>
        /// 端子の種類
        /// </summary>
        public enum E_TERMINAL_TYPE
        {
            E_MODULE_IN = 0,        // モジュール入力(上流側)
            E_MODULE_OUT = 1,       // モジュール出力(下流側)
            E_CONNECTOR_IN = 2,     // 導体・カップリングの入力側
            E_CONNECTOR_OUT = 3,    // 導体・カップリングの出力側
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 端子の種類
        /// </summary>
        public E_TERMINAL_TYPE Type { get; set; }

        /// <summary>
        /// モジュール左上からの X 位置
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// モジュール左上からの Y 位置
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// 接続先モジュールキー(未接続は空文字)
        /// </summary>
        public string ConnectedModuleKey { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ(XML 読み込み用)
        /// </summary>
        public ClsConnectionTerminal()
        {
            ConnectedModuleKey = string.Empty;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">端子の種類</param>
        /// <param name="x">X 位置</param>
        /// <param name="y">Y 位置</param>
        public ClsConnectionTerminal(E_TERMINAL_TYPE type, float x, float y) : this()
        {
            Type = type;
            X = x;
            Y = y;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 指定端子とこの端子を接続できるかを判定する。
        /// </summary>
        /// <param name="target">相手の端子</param>
        /// <returns>この端子が未接続で、種類の組み合わせが接続可能なら true</returns>
        /// <remarks>
        /// 入力と出力の組み合わせだけがつながる。モジュールの入出力どうし(上流モジュールの出力 → 母線の入力、
        /// 母線の出力 → 下流モジュールの入力)と、コネクタの入出力どうし(母線 → カップリング → 母線)。
        /// </remarks>
        public bool IsConnectableTerminal(ClsConnectionTerminal target)
        {
            if (target == null || ReferenceEquals(target, this))
            {
                return false;
            }
            // すでに接続済みの端子には接続できない
            if (!string.IsNullOrEmpty(ConnectedModuleKey))
            {
                return false;
            }

            bool result = false;
            switch (Type)
            {
                case E_TERMINAL_TYPE.E_MODULE_IN:
                    result = target.Type == E_TERMINAL_TYPE.E_MODULE_OUT;
                    break;
                case E_TERMINAL_TYPE.E_MODULE_OUT:
                    result = target.Type == E_TERMINAL_TYPE.E_MODULE_IN;
                    break;
                case E_TERMINAL_TYPE.E_CONNECTOR_IN:
                    result = target.Type == E_TERMINAL_TYPE.E_CONNECTOR_OUT;
                    break;
                case E_TERMINAL_TYPE.E_CONNECTOR_OUT:
                    result = target.Type == E_TERMINAL_TYPE.E_CONNECTOR_IN;
                    break;
            }
            return result;
        }

        #endregion
    }
}
