/*
 * Keeps the alert list in step with the diagram's modules, regenerates characteristic-curve chart
 * lines when a chart voltage or parameter changes, and runs the batch model-selection calculation
 * with its diagram checks. The alert updaters share one diff routine: they copy the records
 * currently in mAlertViewModel.Alerts, build fresh records from the module map, keep the matching
 * ones, drop stale ones and append the rest. The chart methods read devices from
 * mNewProjectInfo.ModuleMap and write curve data into the records held by mChartViewModel.
 * CalculationModelSelection clears the calculation-related alerts, runs CheckDiagram and the other
 * pre-checks, then repeats the cable, contribution, short-circuit and breaker steps until the
 * consistency checks stop asking for another pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraBars.Docking;
using TelroVia.Source.Common;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using TelroVia.Source.Models;
using TelroVia.Source.Controller;
using static TelroVia.ClsResult;
using static TelroVia.ClsMVComponent;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// ダイアグラム画面のコントローラのクラス
    /// </summary>
    public partial class ClsDiagramController
    {

        /// <summary>
        /// アラート情報を更新する
        /// </summary>
        private void UpdateAlertViewData()
        {
            // 更新前の情報を保存
            List<ClsAlertViewRecord> oldAlertList = new List<ClsAlertViewRecord>(mAlertViewModel.Alerts.FindAll(value => value.AlertType != ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT && value.AlertType != ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT));
            // Filled with the freshly built records, then consumed by the diff. Any old record of
            // a kind not rebuilt here, such as a normal or cascade alert, leaves the view unless
            // ClsAlertViewRecord.Equals matches it to one of these.
            List<ClsAlertViewRecord> newAlertList = new List<ClsAlertViewRecord>();

            // モデル選定未実行は「選定実行後に表示されます。」と表示
            if (mModelMapEx.GetModules().Count != 0 &&
                mNewProjectInfo.DiagramSetting.ModelSelectionResult != E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED &&
                mNewProjectInfo.DiagramSetting.ModelSelectionResult != E_MODEL_SELCTION_RESULT.E_ICS_MODEL_SELECTED)
            {
                // The pending-calculation alert is only created when none is showing. Because the
                // old list includes it, an existing one is carried into newAlertList so the diff
                // keeps it.
                var unspecAlert = mAlertViewModel.Alerts.Find(s => s.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT);
                if (unspecAlert == null)
                {
                    var newRecord = CreateRecordWithCalculationAlert();
                    newAlertList.Add(newRecord);
                }
                else
                {
                    newAlertList.Add(unspecAlert);
                }
            }

            // 回路デバイスに入っているすべてのアラート情報を更新
            foreach (ClsModuleInfo moduleInfo in mNewProjectInfo.ModuleMap.GetModules())
            {
                // 新規アラートを作成
                newAlertList.AddRange(CreateAlertsFromModule(moduleInfo));
            }

            // 新規アラート情報と、差分を更新
            UpdateAlertViewData(oldAlertList, newAlertList);
            // Runs after the diff has finished adding and removing records in Alerts.
            mAlertViewModel.UpdateProgress();
        }

        /// <summary>
        /// 一括計算でDiagramからアラート情報を更新する
        /// 一括計算での異常が消えない修正
        /// </summary>
        private void UpdatePropertyAlertViewData()
        {
            // 更新前の情報を保存
            // Only the kinds CreateAlertsFromModule rebuilds (property and overlap alerts) are
            // compared, so the alerts the run's checks have just added stay listed.
            List<ClsAlertViewRecord> oldAlertList = new List<ClsAlertViewRecord>(mAlertViewModel.Alerts.FindAll(value => value.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_PROPERTY_ALERT || value.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_OVERLAP_ALERT));
            // Unlike the overload without parameters, this path adds no pending-calculation record
            // and does not call UpdateProgress.
            List<ClsAlertViewRecord> newAlertList = new List<ClsAlertViewRecord>();
            
            // 回路デバイスに入っているすべてのアラート情報を更新
            foreach (ClsModuleInfo moduleInfo in mNewProjectInfo.ModuleMap.GetModules())
            {
                // 新規アラートを作成
                newAlertList.AddRange(CreateAlertsFromModule(moduleInfo));
            }

            // 新規アラート情報と、差分を更新
            UpdateAlertViewData(oldAlertList, newAlertList);
        }


        /// <summary>
        /// アラート情報を更新する
        /// </summary>
        private void UpdateAlertViewData(ClsModuleInfo moduleInfo)
        {
            // 更新前の情報を保存
            List<ClsAlertViewRecord> oldAlertList = mAlertViewModel.Alerts.FindAll(value => value.ModuleName == moduleInfo.DispName && value.AlertType != ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT);

            // 新規アラートを作成
            List<ClsAlertViewRecord> newAlertList = CreateAlertsFromModule(moduleInfo);

            // 新規アラート情報と、差分を更新
            UpdateAlertViewData(oldAlertList, newAlertList);
            // Only records whose ModuleName equals this module's DispName were compared. Alerts of
            // other modules stay untouched, and so do selective alerts of this module. Device
            // records take their module name from ParentModule.DispName, so they fall into this
            // module's set only when that name matches moduleInfo.DispName.
            mAlertViewModel.UpdateProgress();
        }

        /// <summary>
        /// 抽出したアラート情報を新規情報と比較し、差分を更新する
        /// </summary>
        /// <param name="oldAlertList">既存のアラート情報</param>
        /// <param name="newAlertList">新規アラート情報</param>
        private void UpdateAlertViewData(List<ClsAlertViewRecord> oldAlertList, List<ClsAlertViewRecord> newAlertList)
        {
            // 既存のアラート情報ごとにループ
            foreach (ClsAlertViewRecord oldRecord in oldAlertList)
            {

                // 新規アラートを検索
                ClsAlertViewRecord newRecord = newAlertList.Find(value => value.Equals(oldRecord));

                // Each old record is matched against the remaining new ones through
                // ClsAlertViewRecord.Equals. For example, with old [A, B] and new [A', C], where
                // A' equals A: A' is dropped from the new list and A stays where it is in the
                // view. B has no match and is removed from Alerts. Only C is appended. Removing
                // from Alerts inside this loop is allowed because every caller passes a FindAll
                // result, which is a separate list. The caller's newAlertList is emptied of
                // matched records as a side effect.
                if (newRecord != null)
                {
                    // 新規アラートが見つかったら、切断対象リストから新規アラートを削除する
                    newAlertList.Remove(newRecord);
                }
                else
                {
                    // 見つからなかったら、切断対象リストから既存アラートを削除する
                    mAlertViewModel.Alerts.Remove(oldRecord);
                }
            }

            // 切断対象リストを新規接続リストに追加する
            mAlertViewModel.Alerts.AddRange(newAlertList);
        }

        /// <summary>
        /// アラート情報を作成
        /// </summary>
        /// <param name="moduleInfo">Diagram回路定義情報</param>
        private List<ClsAlertViewRecord> CreateAlertsFromModule(ClsModuleInfo moduleInfo)
        {
            // Builds at most one overlap record for the module, then one record per recognised
            // alert kind on each of its devices. Duplicate kinds in a device's AlertList give
            // duplicate records.
            List<ClsAlertViewRecord> newAlertList = new List<ClsAlertViewRecord>();


            // 重なりがあったら、新規アラート情報を作成する
            if (moduleInfo.IsOverlap)
            {
                // The overlap record is not tied to a device, so its device column is "N/A". It is
                // an exclamation, not a critical alert.
                string description = GetStrings("ID0102016");
                ClsAlertViewRecord record = new ClsAlertViewRecord(
                    ClsAlertViewRecord.E_ALERT_TYPE.E_OVERLAP_ALERT,
                    ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION,
                    moduleInfo.DispName,
                    "N/A", // デバイス名
                    description);

                newAlertList.Add(record);
            }

            // 機器に設定されているアラート情報を監視
            foreach (ClsDeviceInfo deviceInfo in moduleInfo.Devices)
            {
                // The loop runs once for each entry in the device's AlertList, which holds
                // E_PROPERTY_ALERT_KIND values.
                foreach (var alertInfo in deviceInfo.AlertList)
                {
                    string description = string.Empty;
                    // Every device record is a property alert. Its importance is critical unless a
                    // case below lowers it.
                    ClsAlertViewRecord.E_ALERT_TYPE alertType = ClsAlertViewRecord.E_ALERT_TYPE.E_PROPERTY_ALERT;
                    ClsAlertViewRecord.E_RIMPORTANCE_CODE result = ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL;
                    switch (alertInfo)
                    {
                        case E_PROPERTY_ALERT_KIND.E_TRANS_SECONDARY_CURRENT_CHK_FAILED:
                            description = GetStrings("ID0102018");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_TRANS_IMPEDANCE_GET_FAILED:
                            description = GetStrings("ID0102023");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_TRANS_FIRST_WAVE_GET_FAILED:
                            description = GetStrings("ID0102020");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_MOTOR_LOAD_CURRENT_GET_FAILED:
                            description = GetStrings("ID0102019");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_MOTOR_POWER_OUTPUT_GET_FAILED:
                            description = GetStrings("ID0102024");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_INVERTER_CANDIDATE_GET_FAILED:
                            description = GetStrings("ID0102037");
                            break;
                        case E_PROPERTY_ALERT_KIND.E_CROSS_SECTION_AREA_ALERT:
                            description = GetStrings("ID0102038");
                            // Cross-section alerts are the only device kind downgraded to
                            // exclamation. Because of this, they do not block the voltage-drop
                            // step in CalculationModelSelection.
                            result = ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION;
                            break;
                        // Kinds with no case here leave description empty and produce no record.
                        default:
                            break;
                    }

                    if (description != string.Empty)
                    {
                        // 新規アラート情報を作成する
                        ClsAlertViewRecord record = new ClsAlertViewRecord(
                            alertType,
                            result,
                            deviceInfo.ParentModule.DispName,
                            deviceInfo.DispName,
                            description);
                        // The module name comes from the device's ParentModule, not from the
                        // moduleInfo argument.
                        newAlertList.Add(record);
                    }
                }
            }

            return newAlertList;
        }

        /// <summary>
        /// 特性曲線グラフ表示モデルの選定
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        public ClsResult SelectCharacteristicCurve(string deviceKey = null)
        {
            // A new ClsResult is returned as constructed when nothing fails.
            ClsResult result = new ClsResult();
            if (mNewProjectInfo == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return result;
            }
          
            // deviceKey defaults to null. Whatever key is passed, a null lookup result clears the
            // chart selection instead of failing.
            ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (deviceInfo == null)
            {
                mChartViewModel.SelectedDeviceKey = null;
                mChartViewModel.UpdateProgress();
            }
            else
            {
                mChartViewModel.SelectedDeviceKey = deviceInfo.DeviceKey;
                mChartViewModel.UpdateProgress();
            }
            return result;
        }

        /// <summary>
        /// 特性曲線グラフ計算用電圧更新
        /// </summary>
        /// <param name="currentVoltage">特性曲線グラフ計算用電圧</param>
        public ClsResult ChangeCurrentVoltage(string currentVoltage)
        {
            // Stores the voltage, then rebuilds the curves of every record in the chart view. One
            // failing device does not stop the others: its result is kept and the loop moves on,
            // so the last failure seen is returned. For example, if the second of three records
            // fails in GetBreakerKind, the third is still redrawn and that failure is returned.
            ClsResult result = new ClsResult();
            mChartViewModel.CurrentVoltage = currentVoltage;
            foreach (var viewRecord in mChartViewModel.GetViewRecords())
            {
                ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(viewRecord.DeviceInfo.DeviceKey);
                // A device that ModuleMap no longer finds comes back null. It fails both type
                // tests below and is skipped without an error.
                if (deviceInfo is ClsMVComponent)
                {
                    // MVCはFuseだけチャートに表示する
                    var chartRecord = mChartViewModel.GetViewRecord(deviceInfo.DeviceKey);
                    if (chartRecord != null)
                    {
                        var updateResult = UpdateMVComponentChart(deviceInfo, chartRecord.ChartParameterInfo, viewRecord.Charts);
                        if (updateResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                        {
                            result = updateResult;
                        }
                    }
                    continue;
                }
                else
                {
                    // Devices that are neither MV components nor breakers keep their existing
                    // chart lines.
                    ClsCurveParameterInfo curveParameterInfo = null;
                    if (deviceInfo is ClsBreakerInfo)
                    {
                        ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                        string breakerKind = string.Empty;

                        // The breaker kind, and through it the curve definition, depends on the
                        // project's current model-selection type.
                        E_MODEL_SELCTION_CALC_TYPES selectionType = mNewProjectInfo.DiagramSetting.ModelSelectionType;

                        var breakerResult = GetBreakerKind(breakerInfo, selectionType, out breakerKind);
                        if (breakerResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                        {
                            result = breakerResult;
                            continue;
                        }
                        var curveResult = GetCurveParameterDefine(breakerInfo, breakerKind, out curveParameterInfo);
                        if (curveResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                        {
                            result = curveResult;
                            continue;
                        }

                        ClsCurveGenerator generator = null;
                        var curveGeneratorResult = CreateCurveGenerator(breakerInfo, breakerKind, curveParameterInfo, out generator);

                        if (curveGeneratorResult.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                        {
                            result = curveGeneratorResult;
                            continue;
                        }

                        // 既存のグラフ情報のパラメータを変更する
                        viewRecord.Charts.CenterLine.Clear();
                        // Each line is cleared whether or not the generator has data, so an empty
                        // result leaves that line empty rather than showing stale points.
                        if (generator.GetCenterData().Count > 0)
                        {
                            viewRecord.Charts.CenterLine.AddRange(generator.GetCenterData());
                        }

                        viewRecord.Charts.LowerLine.Clear();
                        if (generator.GetLowerData().Count > 0)
                        {
                            viewRecord.Charts.LowerLine.AddRange(generator.GetLowerData());
                        }

                        viewRecord.Charts.UpperLine.Clear();
                        if (generator.GetUpperData().Count > 0)
                        {
                            viewRecord.Charts.UpperLine.AddRange(generator.GetUpperData());
                        }
                    }
                }
            }
            mChartViewModel.UpdateProgress();
            return result;
        }

        /// <summary>
        /// 特性曲線グラフ計算用パラメータ更新
        /// </summary>
        /// <param name="deviceKey">デバイスKey</param>
        /// <param name="Id">ID</param>
        /// <param name="value">値</param>
        public ClsResult ChangeChartParameter(string deviceKey, E_CHART_PARAMETER_TYPES_ID Id, object value)
        {
            // Applies one parameter change to the device's relay info and the selected chart
            // panel, then regenerates the selected chart's curves. For a breaker it also checks
            // whether the change moved the rated current.
            ClsResult result = new ClsResult();
            // deviceInfo is set only when the device is a ClsBreakerInfo, and the finally block
            // uses it. Because of that, breakers get a diagram refresh even after an early return
            // or an exception, while other devices do not.
            ClsBreakerInfo deviceInfo = null;
            try
            {
                // 既存のグラフ情報のパラメータを変更する
                var chartInfo = mChartViewModel.GetSelectedChartInfo();
                if (chartInfo != null)
                {
                    // Only the center line is cleared this early. Lower and upper lines are
                    // replaced only after a curve generator has been built successfully further
                    // down.
                    chartInfo.CenterLine.Clear();
                }

                // 機器のインスタンスを取得する
                ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
                deviceInfo = device as ClsBreakerInfo;

                // The MV component path ends here with its own chart update. It never reaches the
                // breaker kind or curve-definition steps.
                if (device is ClsMVComponent)
                {
                    ClsMVComponent mvInfo = device as ClsMVComponent;
                    // 選択された機器を更新する
                    mvInfo.RelayInfo.UpdatePropertyValue(Id, value);

                    var chartViewDeviceInfo = mChartViewModel.GetSelectedDeviceInfo();
                    // The relay value has already been written above. If the chart panel shows a
                    // different device, only the chart update is skipped.
                    if (chartViewDeviceInfo == null ||
                        !chartViewDeviceInfo.DeviceKey.Equals(deviceKey))
                    {
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                        return result;
                    }
                    chartViewDeviceInfo.UpdateChartParameter(Id, value);
                    result = UpdateMVComponentChart(device, chartViewDeviceInfo.ChartParameterInfo, chartInfo);
                    return result;
                }
                else if (deviceInfo == null)
                {
                    // Devices that are neither MV components nor breakers are rejected after the
                    // center line was cleared.
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    return result;
                }

                // Read before the relay update and ChangeTrippingRelayAcbParameter run, so a
                // rated-current change caused by either one is detected below.
                var currentRatedCurrent = deviceInfo.RatedCurrent;

                // 選択された機器を更新する
                deviceInfo.RelayInfo.UpdatePropertyValue(Id, value);

                // As in the MV path, the chart panel must be showing this same device.
                var chartViewDeviceInfo1 = mChartViewModel.GetSelectedDeviceInfo();
                if (chartViewDeviceInfo1 == null ||
                    !chartViewDeviceInfo1.DeviceKey.Equals(deviceKey))
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    return result;
                }
                // ChangeChartParameterProperty acts only when the panel's stored IR14 value
                // differs from the new one. That is why it is called before
                // chartViewDeviceInfo1.UpdateChartParameter receives the same Id and value.
                ChangeChartParameterProperty(deviceInfo, chartViewDeviceInfo1.ChartParameterInfo, Id, value);
                chartViewDeviceInfo1.UpdateChartParameter(Id, value);

                string breakerKind = string.Empty;
                E_MODEL_SELCTION_CALC_TYPES selectionType = mNewProjectInfo.DiagramSetting.ModelSelectionType;

                result = GetBreakerKind(deviceInfo, selectionType, out breakerKind);
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }

                ClsCurveParameterInfo curveParameterInfo = null;
                result = GetCurveParameterDefine(deviceInfo, breakerKind, out curveParameterInfo);
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }

                // RelayDeviceの定格変更に対応
                ChangeTrippingRelayAcbParameter(Id, chartViewDeviceInfo1, deviceInfo);

                //定格の変更がある場合,警告アラートを表示する.
                if (deviceInfo.RatedCurrent != currentRatedCurrent)
                {
                    // A changed rated current locks MODELNAME. The property panel is reloaded only
                    // if it is currently showing this device, and the view is then marked as
                    // uncalculated.
                    deviceInfo.GetProperty("MODELNAME").Locked = true;
                    if(deviceInfo.DeviceKey == mPartsParameterViewModel.GetDeviceKey())
                    {
                        LoadDeviceProperty(deviceInfo.DeviceKey);
                    }

                    UpdateViewWithUncalculatedWithoutChart();
                }

                // The generator is created after ChangeTrippingRelayAcbParameter, so it sees any
                // rating change that call made.
                ClsCurveGenerator generator = null;
                result = CreateCurveGenerator(deviceInfo, breakerKind, curveParameterInfo, out generator);

                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }

                // 既存のグラフ情報のパラメータを変更する
                if (chartInfo != null)
                {
                    chartInfo.CenterLine.Clear();
                    if (generator.GetCenterData().Count > 0)
                    {
                        chartInfo.CenterLine.AddRange(generator.GetCenterData());
                    }

                    chartInfo.LowerLine.Clear();
                    if (generator.GetLowerData().Count > 0)
                    {
                        chartInfo.LowerLine.AddRange(generator.GetLowerData());
                    }

                    chartInfo.UpperLine.Clear();
                    if (generator.GetUpperData().Count > 0)
                    {
                        chartInfo.UpperLine.AddRange(generator.GetUpperData());
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the early returns and exceptions above.
                mChartViewModel.UpdateProgress();
                if (deviceInfo != null)
                {
                    //partspropertyinfoを委員した後,リアルタイム表示を行う.
                    UpdateDispInfoWithDevice(deviceInfo);
                    // The display refresh runs after UpdateDispInfoWithDevice, using the device
                    // info it has just updated.
                    UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
                } 
            }
            return result;
        }

   
        /// <summary>
        /// 特性曲線グラフ表示情報の更新
        /// </summary>
        /// <param name="deviceInfo">ブレーカ情報</param>
        /// <param name="parameterInfo">パラメーター情報</param>
        /// <param name="id">プロパティ設定ID</param>
        /// <param name="value">プロパティ設定値</param>
        private void ChangeChartParameterProperty(
            ClsDeviceInfo deviceInfo, ClsChartParameterInfo parameterInfo, E_CHART_PARAMETER_TYPES_ID id, object value)
        {
            // Acts only for a WSV chart panel and only for the IR14 setting. Every other parameter
            // passes through unchanged.
            if(parameterInfo is ClsChartWSVInfo && id == E_CHART_PARAMETER_TYPES_ID.E_INST_IR14)
            {
                // 自動で変わった値を特性曲線のパネルにも反映する。
                var property = parameterInfo.GetProperty(id);
                if (property != null)
                {
                    // If the panel already holds the new IR14 value, the Ii candidates are left as
                    // they are.
                    if (!property.Value.Equals(value))
                    {
                        var wsvParameter = parameterInfo as ClsChartWSVInfo;
                        // Resetting the candidates for the new IR14 gives the E_II property a new
                        // value, which is read back below.
                        wsvParameter.ResetIiCandidate(value);
                        property = wsvParameter.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_II);
                        if (property != null)
                        {
                            // propertyのvalueには候補値しか入っていないので、
                            // RelayInfoにvalueをセットして動作時間計算値図型表示に取り込む。
                            if(deviceInfo is ClsBreakerInfo)
                            {
                                var breakerInfo = deviceInfo as ClsBreakerInfo;
                                // The chosen Ii value is copied into the breaker's relay info.
                                // Without this, the operating-time calculation would keep the
                                // previous Ii.
                                breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, property.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Diagramの情報から、遮断器容量と再点時間/再閉路時間を計算して、遮断器型式を選定し、
        /// 遮断器容量が指示値に合っているかをチェックする
        /// </summary>
        /// <param name="calcType">遮断器型式選定のタイプ</param>
        private ClsResult CalculationModelSelection(E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            // Result stays as constructed on success. Any failing check or step sets it to
            // internal error, while incomplete selection is reported separately at the end.
            ClsResult result = new ClsResult();
            bool isOK = true;
            bool retryFlag = false;
            int retryCount = 0;

            // Earlier calculation alerts are cleared first, so the alerts shown afterwards come
            // only from this run.
            mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_NORMAL_ALERT);
            mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT);
            mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT);
            mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTIVE_ALERT);
            mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_CASCADE_ALERT);

            // Diagramチェック
            isOK = CheckDiagram();
            // パラメータの入力値を確認する
            if (isOK)
            {
                // Each pre-check runs only if the previous ones passed. CheckDiagram has already
                // listed all of its own problems as alerts.
                isOK = CheckParameter();
            }

            // 遮断器型式選定
            if (isOK)
            {
                // retryFlag decides whether the calculation loop below runs at all. It is set from
                // the pre-check result.
                isOK = SelectionRatedCurrentOfBreaker(calcType);
            }

            // A failed pre-check skips the loop and the post-selection steps.
            // UpdatePropertyAlertViewData still runs.
            if (!isOK)
            {
                retryFlag = false;
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
            }
            else
            {
                retryFlag = true;
            }

            while (retryFlag)
            {
                // 選定エラー用アラートをクリア
                mAlertViewModel.ClearAlert(ClsAlertViewRecord.E_ALERT_TYPE.E_SELECTION_ALERT);

                // ケーブルの太さを選定して、結果を反映する
                isOK = SelectionCrossSectionalAreaOfCable();
                // Each step in this loop stops the whole calculation with internal error on its
                // first failure.
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }

                // 中性線ケーブルの太さを選定して、結果を反映する
                isOK = SelectionCrossSectionalAreaOfNeutralCable();
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }

                // モータの寄与率を計算して、結果を反映する
                isOK = CalcMotorContributionCoefficient();
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }

                // 発電機の寄与率を計算して、結果を反映する
                CalcMotorContributionForGenerator(); // 戻り値を使用していないので

                // 遮断器容量を計算する
                isOK = CalcShortCircuitCurrent();
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }

                // 遮断器型式選定
                isOK = SelectBreaker(calcType);
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }

                // 再帰的にリトライする回数
                retryCount++;

                // Recursiveの選定後に計算結果の整合性をチェックする
                isOK = CheckConsistency(retryCount, out retryFlag);
                // CheckConsistency receives the pass count and sets retryFlag, so it decides
                // whether another pass follows. The loop has no bound of its own.
                if (!isOK)
                {
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                }
                //モータ以外の装置の整合性チェックを行う.
                if(!CheckConsistencyOtherThanMotor())
                {
                    // A failed non-motor consistency check forces another pass even when
                    // CheckConsistency cleared retryFlag.
                    retryFlag = true;
                    continue;
                }
            }
            // 一括計算で遮断器値が計算前と異常の場合、
            // パラメータの状態を更新する。
            UpdatePropertyAlertViewData();

            // 選定した遮断器容量が指示値OKなら
            if (isOK)
            {
                // Only breakers whose parent module is a motor are affected. The `as` check below
                // skips any that are not ClsBreakerInfo.
                var motors = mModelMapEx.GetDevices().FindAll(info => info.ParentModule.Type == E_MODULE_TYPES.E_MOTOR && info.Type == E_DEVICE_TYPES.E_BREAKER);
                foreach(var motorInfo in motors)
                {
                    var breakerInfo = motorInfo as ClsBreakerInfo;
                    if(breakerInfo != null)
                    {
                        // Stores the rated current chosen by this run as the motor breaker's
                        // minimum.
                        breakerInfo.MinRatedCurrent = breakerInfo.RatedCurrent;
                    }
                }

                // Runs only after a run with no failure. Its alerts are included in the
                // critical-alert test below.
                CheckSupplyRatedCurrent();

                // リアルタイムアラートの確認
                if (mAlertViewModel.Alerts.FindAll(rec => rec.Importance == ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL).Count > 0)
                {
                    // Property alerts rebuilt just before are mostly critical, so one device
                    // property alert alone skips the voltage-drop check and marks the selection
                    // incomplete.
                    result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_SELECTION_INCOMPLETE;
                }
                // ケーブルの太さ，遮断器型式をすべて選定したら，電圧降下の確認を行う
                else
                {
                    // 全ての選定でエラーが無い場合、選定時電圧降下チェックを行う
                    isOK = CheckVoltageDrop();
                    // The voltage-drop check runs only when no critical alert is listed at all.
                    if (!isOK)
                    {
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_SELECTION_INCOMPLETE;
                    }
                }
            }

            // On success, result keeps its constructed code.
            return result;
        }

        /// <summary>
        /// モデル選定実行時のDiagram回路定義情報をチェックする
        /// </summary>
        /// <returns>チェック結果</returns>

        private bool CheckDiagram()
        {
            // Every check adds a critical alert and clears status. All checks run except after an
            // empty diagram, so every problem is listed in one pass.
            var status = true;
            List<ClsModuleInfo> moduleList = null;
            List<ClsModuleInfo> tmpModuleList = null;
            List<ClsModuleInfo> tmpModuleList1 = null;
            // Collects modules already reported as extra feeders or LV transformers, shared by
            // both loops below so each is reported once.
            List<ClsModuleInfo> notSupplyModules = new List<ClsModuleInfo>();

            // 回路データが未入力
            if (mModelMapEx.GetModules().Count == 0)
            {
                // 回路データが未入力
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902001");
                // With no modules, the function returns here so no other alert is added.
                status = false;
                return status;
            }

            // 導線が流設されているかチェック
            if (mModelMapEx.GetModules(E_MODULE_TYPES.E_CONDUCTOR).Count == 0)
            {
                // 導線が未入力
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902002");
                status = false;
            }

            // 供給設備が配置されているかチェック
            tmpModuleList = mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY);
            // A generator alone is enough to count as a supply. tmpModuleList keeps the MV
            // supplies for the connection check further down.
            tmpModuleList1 = mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERATOR);
            if (tmpModuleList.Count == 0 && tmpModuleList1.Count == 0)
            {
                // 供給設備が未入力
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902003");
                status = false;
            }

            // 負荷設備が配置されているかチェック
            var tmpModuleList2 = mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERAL_LOAD);
            var tmpModuleList3 = mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR);
            if (tmpModuleList2.Count == 0 && tmpModuleList3.Count == 0)
            {
                // 負荷設備が未入力
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902004");
                status = false;
            }

            // 連絡装置がDiagram図上で1度だけ指定されているかチェック
            moduleList = mModelMapEx.GetModules(E_MODULE_TYPES.E_COUPLING);
            // Starts at index 1, so the first coupling module is accepted and every later one gets
            // an alert. For example, with three coupling modules, the second and third are
            // reported.
            for (int i = 1; i < moduleList.Count; i++)
            {
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, moduleList[i].DispName, string.Empty, "ID1902029");
                status = false;
            }

            // 供給網が記入されているかチェック
            foreach (var ccInfo in mModelMapEx.GetModules(E_MODULE_TYPES.E_COUPLING))
            {
                // Every source of a coupling module, not counting coupling connections, must be an
                // MV supply or a generator.
                if (ccInfo.GetSrcModulesWithoutCC().FindAll(info =>
                    info.Type != E_MODULE_TYPES.E_MV_SUPPLY && info.Type !=  E_MODULE_TYPES.E_GENERATOR).Count != 0)
                {
                    // 供給網未入力
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, ccInfo.DispName, string.Empty, "ID1902031");
                    status = false;
                }
            }
            
            // 供給設備の配置状態のチェックを行いエラーアラートを登録する
            if (!CheckGeneratorModulePosition())
            {
                // The generator position check adds its own alerts.
                status = false;
            }

            // 配線用遮断器（ｆ）、低圧変圧器（ｔ）の結線先、接続元に他の高圧変圧器（ｔ）、又は配線用遮断器（ｆ）が存在しないか
            foreach (var feeder in mModelMapEx.GetModules(E_MODULE_TYPES.E_FEEDER))
            {
                // For each feeder, the sources of its first destination are read. Index 0 is
                // accepted as the real source, and any further feeder or LV transformer feeding
                // the same module is reported.
                var destModule = feeder.GetDestModules().FirstOrDefault();
                if (destModule == null)
                {
                    continue;
                }
                moduleList = destModule.GetSrcModulesWithoutCC();
                var srcModule = moduleList.FirstOrDefault();
                if (srcModule == null)
                {
                    continue;
                }
                for (int j = 1; j < moduleList.Count; j++)
                {
                    if (moduleList[j].Type == E_MODULE_TYPES.E_FEEDER || moduleList[j].Type == E_MODULE_TYPES.E_LV_TRANSFORMER)
                    {
                        // For example, feeders F1 and F2 both feeding bus B: sources [F1, F2]
                        // report F2 once while visiting F1. When F2 is visited, B gives the same
                        // list and F2 is already in notSupplyModules, so no second alert is added.
                        if(!notSupplyModules.Exists(value => value.ModuleKey == moduleList[j].ModuleKey))
                        {
                            notSupplyModules.Add(moduleList[j]);
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, moduleList[j].DispName, string.Empty, "ID1902031");
                            status = false;
                        }
                    }
                }
            }
            // This is the same rule applied from each LV transformer's side. It shares
            // notSupplyModules with the feeder loop.
            foreach (var tf in mModelMapEx.GetModules(E_MODULE_TYPES.E_LV_TRANSFORMER))
            {
                var destModule = tf.GetDestModules().FirstOrDefault();
                if (destModule == null)
                {
                    continue;
                }
                moduleList = destModule.GetSrcModulesWithoutCC();
                var srcModule = moduleList.FirstOrDefault();
                if (srcModule == null)
                {
                    continue;
                }
                for (int j = 1; j < moduleList.Count; j++)
                {
                    if (moduleList[j].Type == E_MODULE_TYPES.E_FEEDER || moduleList[j].Type == E_MODULE_TYPES.E_LV_TRANSFORMER)
                    {
                        if (!notSupplyModules.Exists(value => value.ModuleKey == moduleList[j].ModuleKey))
                        {
                            notSupplyModules.Add(moduleList[j]);
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, moduleList[j].DispName, string.Empty, "ID1902031");
                            status = false;
                        }
                    }
                }
            }
            
            // 供給設備の配置状態のチェックを行いエラーアラートを登録する
            if (!CheckMVSupplyModulePosition())
            {
                status = false;
            }

            // 負荷回路の結線がつながっているかチェック
            foreach (var item in mModelMapEx.GetModules())
            {
                // Module types not listed below are not checked for connections.
                switch (item.Type)
                {
                    case E_MODULE_TYPES.E_CONDUCTOR:
                        // Conductors need at least one source that is not a coupling connection.
                        if (item.GetSrcModulesWithoutCC().Count == 0)
                        {
                            // 結線がつながっていない
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, item.DispName, string.Empty, "ID1902006");
                            status = false;
                        }
                        break;
                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                    case E_MODULE_TYPES.E_FEEDER:
                    case E_MODULE_TYPES.E_COUPLING:
                        // Pass-through modules need both a source and a destination.
                        if (item.GetSrcModules().Count == 0 || item.GetDestModules().Count == 0)
                        {
                            // 結線がつながっていない
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, item.DispName, string.Empty, "ID1902006");
                            status = false;
                        }
                        break;
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                    case E_MODULE_TYPES.E_GENERATOR:
                        // Supplies and generators only need a destination.
                        if (item.GetDestModules().Count == 0)
                        {
                            // 結線がつながっていない
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, item.DispName, string.Empty, "ID1902006");
                            status = false;
                        }
                        break;
                    case E_MODULE_TYPES.E_MOTOR:
                    case E_MODULE_TYPES.E_GENERAL_LOAD:
                    case E_MODULE_TYPES.E_CAPACITOR_BANK:
                        // Loads and capacitor banks only need a source.
                        if (item.GetSrcModules().Count == 0)
                        {
                            // 結線がつながっていない
                            AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, item.DispName, string.Empty, "ID1902006");
                            status = false;
                        }
                        break;
                }
            }

            // 一括計算の際にエラー表示（8817）を出す
            if (status)
            {
                // RecursiveのDiagram図チェック
                // 供給網が繋がっているかチェック
                var firstSupplyModule = tmpModuleList.FirstOrDefault();
                // Runs only if every check so far passed and at least one MV supply exists. A
                // diagram supplied only by generators skips it.
                if (firstSupplyModule != null)
                {
                    moduleList = firstSupplyModule.GetDestModulesWithoutCC();

                    // The last destination reachable from the first MV supply, not counting
                    // coupling connections, is taken as the point every MV supply must reach.
                    var lastLoadModule = moduleList.LastOrDefault();
                    if (lastLoadModule != null)
                    {
                        // For example, with supplies S1 and S2: if that module's MV supply sources
                        // are only [S1], then S2 gets an alert.
                        var lastSupplyModules = lastLoadModule.GetSrcModules(E_MODULE_TYPES.E_MV_SUPPLY);
                        foreach (var supplyModule in tmpModuleList)
                        {
                            // 供給網が参照されていなかったら警告をだして終了する
                            if (lastSupplyModules.IndexOf(supplyModule) == -1)
                            {
                                // 供給設備のつながりが未入力
                                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, supplyModule.DispName, string.Empty, "ID1902031");
                                status = false;
                            }
                        }

                    }
                }
            }

            // ダイアグラム 上で、重なりが発生しているモジュールがある場合
            moduleList = mModelMapEx.GetModules();
            foreach (var item in moduleList)
            {
                // Overlaps produce a single diagram-wide alert, however many modules overlap.
                if (item.IsOverlap)
                {
                    // 重なりが存在する
                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902007");
                    status = false;
                    break;
                }
            }

            // A false result stops CalculationModelSelection before SelectionRatedCurrentOfBreaker
            // and the calculation loop.
            return status;
        }

    }
}
