/*
 * Turns cascade-operation results into alerts and re-runs the pairing consistency pass for the
 * open project. AddCascadeBreakingAleart works through each result in turn. It looks up the target
 * device for the module and device names and picks a message ID from the result code. It then
 * formats the localized text with the result's arguments and adds a critical cascade alert to the
 * alert view model. UpdateCombinationBreaking passes the new project's module map to the static
 * rule in ClsDiagramActionRule, then refreshes only the device information in the diagram view.
 * The partial also holds three fixed decimal coefficients and the nested types for the
 * registration and output steps.
 */
namespace TelroVia.Source.Controller
{
    using Models.DataModel;
    using Models.ViewModel;
    using System.Collections.Generic;

    /// <summary>
    /// 結線図コントローラ（管理クラス）
    /// </summary>
    public partial class ClsDiagramController
    {
        /// <summary>
        /// アラーム追加（カスケード動作仕様）
        /// </summary>
        /// <param name="resultList">処理結果情報リスト</param>
        private void AddCascadeBreakingAleart(List<TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult> resultList)
        {
            // Each result produces at most one alert, and results are handled in list order, so
            // alerts are added in that same order.
            foreach (TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult resultInfo in resultList)
            {
                // 動作した実行結果情報分
                // 処理結果のメッセージの生成
                string moduleId = string.Empty;
                string deviceId = string.Empty;
                string alertMessageId = string.Empty;
                // Type and importance are the same for every alert this method raises; only the
                // module, device and message text differ between alerts.
                ClsAlertViewRecord.E_ALERT_TYPE alertType = ClsAlertViewRecord.E_ALERT_TYPE.E_CASCADE_ALERT;
                ClsAlertViewRecord.E_RIMPORTANCE_CODE alertRImportance = ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL;
                string message = string.Empty;

                // 処理結果種別ごとにメッセージ作成
                ClsDeviceInfo device = this.mModelMapEx.GetDevice(resultInfo.TargetDeviceKey);
                // If the key resolves to no device, the alert is still raised, with empty module
                // and device columns.
                if (device != null)
                {
                    // The module column shows the display name of the device's parent module, not
                    // its key.
                    moduleId = device.ParentModule.DispName;    // モジュールID
                    deviceId = device.DispName; // デバイスID
                }

                // Success and codes with no case here, such as breaker kind, selective
                // configuration or parameter errors, leave the message ID empty and raise no
                // alert.
                switch (resultInfo.Result)
                {
                    case TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE:      // 失敗した（データベースアクセス失敗）
                        alertMessageId = "ID1902013";   // ID1902013 = データベースへのアクセスに失敗しました。
                        break;

                    case TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_SELECTION_BREAKER:      // 失敗した（遮断器選定仕様実行処理失敗）
                        alertMessageId = "ID1902053";              // ID1902053 = 遮断器選定処理の実行に失敗しました。
                        break;

                    case TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_BREAKER_LOCKED:
                        // ロックされているため
                        alertMessageId = "ID1902056"; // ID1902056 = <定格電流1> A 以下の<種類>は固定器具のため動作しません。
                        break;

                    case TelroVia.Source.Controller.DiagramController.ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_ERROR_TO_CASCADE_UNREGISTERED:
                        // カスケード動作とする遮断器が未登録のため
                        alertMessageId = "ID1902057"; // カスケード動作とする<定格電流1> A 以下の遮断器が見つからないため、動作できません。
                        break;
                }

                // The localized template is looked up by ID, and its placeholders are filled by
                // position from the result's MessageArgument array.
                if (!string.IsNullOrEmpty(alertMessageId))
                {
                    // IDがある場合
                    // 文言取得
                    string msg = this.mDataController.GetStrings(alertMessageId);

                    // メッセージの生成
                    message = string.Format(msg, resultInfo.MessageArgument);

                    // 新規アラーム生成
                    this.mAlertViewModel.AddAlert(new ClsAlertViewRecord(alertType, alertRImportance, moduleId, deviceId, message));
                }
            }
        }

        #region 背反判定来領域

        /// <summary>
        /// 背反判定開始
        /// </summary>
        public virtual void UpdateCombinationBreaking()
        {
            // 背反判定
            TelroVia.Source.Controller.DiagramController.ClsDiagramActionRule.UpdateCombinationBreaking(this.mNewProjectInfo.ModuleMap);

            // 表示部分更新処理
            this.UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
        }

        #endregion
    

        /// <summary>変圧器負荷率設定値 0.8固定</summary>
        private static readonly decimal C_TRANSFORMER_CAPACITY_MARGIN_COEFFICIENT = 0.8M;
        /// <summary>供給用遮断器容量確認用負荷設備容量の係数 0.8固定</summary>
        private static readonly decimal C_SUPPLY_CAPACITY_MARGIN_COEFFICIENT = 0.8M;
        /// <summary>変圧器容量計算時に使用する係数 0.25固定</summary>
        private static readonly decimal C_TRANSFORMET_CAPACITY_COEFFICIENT = 0.25M;

        #region 登録工程に関する処理

        /// <summary>ターゲット機器情報</summary>
        private class ClsTargetDeviceParameter
        {
            /// <summary>デバイスキー</summary>
            public string DeviceKey { get; set; }

            /// <summary>メインID</summary>
            public string MainID { get; set; }

            /// <summary>サブID</summary>
            public string SubID { get; set; }

            /// <summary>
            /// ターゲット機器情報
            /// </summary>
            /// <param name="deviceKey"></param>
            /// <param name="mainID"></param>
            /// <param name="subID"></param>
            public ClsTargetDeviceParameter(string deviceKey, string mainID, string subID)
            {
                // Values are stored exactly as passed; null or empty strings are accepted without
                // checks.
                this.DeviceKey = deviceKey;
                this.MainID = mainID;
                this.SubID = subID;
            }
        }
        #endregion

        #region 出力工程に関する処理
        /// <summary>
        /// 帳票出力種別
        /// </summary>
        public enum E_REPORT_TYPES
        {
            /// <summary>
            /// 詳細
            /// </summary>
            E_FULL,
            /// <summary>
            /// 短絡
            /// </summary>
            E_SHORT_CIRCUIT,
        }
        #endregion
    }
}
