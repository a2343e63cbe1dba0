namespace TelroVia.Source.Controller.DiagramController
{
    /// <summary>
    /// 遮断器選定結果情報構造体
    /// </summary>
    public class ClsSelectionResult
    {
        /// <summary>
        /// 遮断器選定の実行結果
        /// </summary>
        public enum E_RESULT_CODE
        {
            /// <summary>
            /// 遮断器選定成功
            /// </summary>
            E_RESULT_SUCCESS = 0,
            /// <summary>
            /// 中性線断面積の取得に失敗した
            /// </summary>
            E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_SECTION_AREA = 1,
            /// <summary>
            /// 中性線定格の変更に失敗した
            /// </summary>
            E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE = 2,
            /// <summary>
            /// 中性線定格BusbarSizeAの取得に失敗した
            /// </summary>
            E_RESULT_FAILED_TO_GET_NEUTRAL_CABLE_BUSBARSIZE = 3,
            /// <summary>
            /// 中性線定格BusbarSizeAの変更に失敗した
            /// </summary>
            E_RESULT_FAILED_TO_LOCKED_NEUTRAL_CABLE_BUSBARSIZE = 4,
            /// <summary>
            /// 失敗した（データベースアクセス失敗）
            /// </summary>
            E_RESULT_FAILED_TO_ACCESS_DATABASE = 5,
        }
        /// <summary>
        /// 処理の実行結果
        /// </summary>
        public virtual ClsSelectionResult.E_RESULT_CODE Result
        { get; set; }

        /// <summary>
        /// 選定処理ルール適用完了対象機器キー
        /// </summary>
        public virtual string TargetDeviceKey
        { get; set; }
        /// <summary>
        /// 固定器機メッセージ作成用文字列
        /// </summary>
        public virtual string[] MessageArgument
        { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSelectionResult()
        {
            // 初期状態は成功にしておく
            this.TargetDeviceKey = string.Empty;
            // Every result starts as success with an empty device key. Only entries that a rule
            // sets to a failure code are returned by GetErrorList.
            this.Result = ClsSelectionResult.E_RESULT_CODE.E_RESULT_SUCCESS;
            // A one-element array rather than null, so a format with a single placeholder does not
            // throw when no argument was set.
            this.MessageArgument = new string[] { string.Empty };
        }
    }
}
