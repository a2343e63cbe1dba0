namespace TelroVia.Source.Controller.DiagramController
{
    using Models.DataModel;
    
    /// <summary>
    /// 系統を操作した時の実行結果情報
    /// </summary>
    public class ClsDiagramActionResult
    {
        /// <summary>
        /// 機器更新処理の実行結果
        /// </summary>
        public enum E_RESULT_CODE
        {
            /// <summary>
            /// 成功した
            /// </summary>
            E_RESULT_SUCCESS = 0,
            /// <summary>
            /// 選定処理を失敗した
            /// </summary>
            E_RESULT_ERROR_TO_SELECTION_BREAKER = 1,
            /// <summary>
            /// ロックされたため動作できなかった
            /// </summary>
            E_RESULT_ERROR_TO_BREAKER_LOCKED = 2,
            /// <summary>
            /// カスケード仕様とする遮断器がデータベースに登録されていないため、カスケード動作できなかった
            /// </summary>
            E_RESULT_ERROR_TO_CASCADE_UNREGISTERED = 3,
            /// <summary>
            /// 遮断器のパーツが分類外のためエラーが発生した
            /// </summary>
            E_RESULT_ERROR_TO_BREAKER_KIND = 4,
            /// <summary>
            /// 制約上、手動設定状態にできなかった
            /// </summary>
            E_RESULT_ERROR_TO_SELECTIVE_CONFIGURED = 5,
            /// <summary>
            /// パラメタ取得処理でエラーが発生した
            /// </summary>
            E_RESULT_ERROR_TO_GET_PARAMETER_DATA = 6,
            /// <summary>
            /// 失敗した（データベースアクセス失敗）
            /// </summary>
            E_RESULT_FAILED_TO_ACCESS_DATABASE = 7,
        }

        /// <summary>
        /// 処理実行結果
        /// </summary>
        public virtual ClsDiagramActionResult.E_RESULT_CODE Result
        { get; set; }

        /// <summary>
        /// 指定したデバイスキー
        /// </summary>
        public virtual string TargetDeviceKey
        { get; set; }

        /// <summary>
        /// エラーメッセージ作成用の文字列一覧
        /// </summary>
        public virtual string[] MessageArgument
        { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsDiagramActionResult()
        {
            // 初期状態は成功にしておく
            this.Result = E_RESULT_CODE.E_RESULT_SUCCESS;

            // 初期状態は空白にしておく
            this.TargetDeviceKey = string.Empty;

            // 文言の置き換え文字列は存在しない
            this.MessageArgument = null;
        }
    }
}
