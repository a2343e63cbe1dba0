/*
 * Works out breaker and cable values for the diagram, refreshes the chart view, and builds or
 * updates the time-current chart records of medium-voltage protective relays. Breaker kind and
 * electronic trip relay come from data-controller lookups, with a separate lookup for motor
 * modules. A cable's wire count comes from GetRatedCurrentAndPolesOfCable, a carrying-capacity
 * lookup and two reduction factors, divided and rounded up, then expanded by MakeWiresNumberList.
 * For an MV component, the relay settings stored on it (built from master-table initial values
 * when absent) become a chart parameter object, then a curve parameter object, then a curve
 * generator. Only the generator's center data is drawn; the lower and upper lines are always
 * cleared. All lookups go through mDataController, and all chart records go through
 * mChartViewModel.
 */
using DevExpress.XtraDiagram;
using TelroVia.Source.Common;
using TelroVia.Source.Controller.DiagramController.CustomSelectionRule;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Controller
{
    ///<summary>
    ///ダイアグラムを制御するクラスです。
    ///</summary>
    public partial class ClsDiagramController
    {
        #region 制御メソッド

        #region 遮断器の種類を取得する

        ///<summary>
        /// 遮断器の種類を取得します。
        ///</summary>
        ///<param name="breakerInfo">遮断器情報</param>
        /// <param name="calcType">選定計算種類を表す列挙体</param>
        ///<param name="breakerKind">遮断器の種類</param>
        ///<returns>名称</returns>
        private ClsResult GetBreakerKind(ClsBreakerInfo breakerInfo, E_MODEL_SELCTION_CALC_TYPES calcType, out string breakerKind)
        {
            // Both branches below replace this object, so the status returned is always the data
            // controller's own result.
            ClsResult result = new ClsResult();
            // The out value starts empty; the called lookup then supplies the value that is
            // actually returned.
            breakerKind = string.Empty;
            // Motor modules use a motor-specific lookup that takes no calculation type, so
            // calcType matters only for the other branch.
            if (breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_MOTOR)
            {
                result = mDataController.GetMotorBreakerKind(breakerInfo.ModelName, out breakerKind);
            }
            else
            {
                result = mDataController.GetBreakerKind(breakerInfo.ModelName, calcType, out breakerKind);
            }
            return result;
        }
        #endregion

        #region 遮断器の接点を更新します

        /// <summary>
        /// Looks up the electronic trip relay for the breaker's model and writes it to
        /// breakerInfo.TrippingRelay, but only when the lookup succeeds. When
        /// IsNecessaryUpdateTripRelay reports that no update is needed, it returns a fresh
        /// ClsResult with no lookup and leaves the breaker as it was. A database-access failure
        /// also raises a critical alert. Any other failure, such as data not found, is returned
        /// without an alert and leaves TrippingRelay unchanged.
        /// </summary>
        private ClsResult GetBreakerElectronicTripRelay(ClsBreakerInfo breakerInfo, E_MODEL_SELCTION_CALC_TYPES calcType)
        {
            var result = new ClsResult();
            var trippingRelay = string.Empty;

            //遮断器の接点を更新が必要かチェックする
            if (IsNecessaryUpdateTripRelay(breakerInfo) == false)
            {
                // This is the freshly created result, not a lookup result, so callers cannot tell
                // a skipped update from the result's default state.
                return result;
            }

            // Same motor/non-motor split as GetBreakerKind: motor modules use the lookup without a
            // calculation type.
            if (breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_MOTOR)
            {
                result = mDataController.GetMotorBreakerElectronicTripRelay(breakerInfo.ModelName, out trippingRelay);
            }
            else
            {
                result = mDataController.GetBreakerElectronicTripRelay(breakerInfo.ModelName, calcType, out trippingRelay);
            }

            // Only a successful lookup overwrites TrippingRelay, so a failed lookup never blanks
            // an existing relay value.
            if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                breakerInfo.TrippingRelay = trippingRelay;
            }
            else if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE)
            {
                // A database-access failure is the only failure reported to the alert view; the
                // empty strings fill the alert's other two text fields.
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", result.Message);
            }

            return result;
        }
        #endregion

        #region 撚線数を更新する

        ///<summary>
        ///撚線数を更新します。
        ///</summary>
        ///<param name="cableInfo">LVケーブル情報</param>
        ///<returns>処理結果</returns>
        private ClsResult UpdateWiresNumber(ClsLVCableInfo cableInfo)
        {
            ClsResult result = new ClsResult();
            string ratedCurrent = string.Empty;
            string numberOfPoles = string.Empty;

            // Rated current and pole count come from the cable's own load current or from the
            // breaker tied to it, depending on the module type and sub-type.
            GetRatedCurrentAndPolesOfCable(cableInfo, out ratedCurrent, out numberOfPoles);
            // Without a rated current there is nothing to size against, so the selected wire count
            // is cleared and the fresh result is returned. NumberOfWiresList is left as it was.
            if (string.IsNullOrEmpty(ratedCurrent) == true)
            {
                cableInfo.NumberOfWires = string.Empty;
                return result;
            }

            string cableCarryingCapacity = string.Empty;
            // The carrying capacity is keyed on installation number, conductor material,
            // insulation, live conductors, pole count, both placement conditions and section area.
            // A failure is handed back to the caller with no alert, unlike GetWiresNumberList.
            result = mDataController.GetCableCarryingCapacity(cableInfo.InstallationNumber, cableInfo.ConductorMaterialOfPhase, cableInfo.Insulation,
                cableInfo.LiveConductors, numberOfPoles, cableInfo.PlacementCondition1, cableInfo.PlacementCondition2, cableInfo.SectionArea, out cableCarryingCapacity);
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return result;
            }

            decimal carryCapacity = ClsCalculation.ToDecimal(cableCarryingCapacity);
            // A zero capacity would make the division at the wire-count step fail, so the method
            // stops here and leaves NumberOfWires unchanged.
            if (carryCapacity == 0)
            {
                return result;
            }

            string cableReductionFactor = string.Empty;
            // A failed cable or material reduction factor lookup leaves NumberOfWires as it was.
            if (GetCableReductionFactor(cableInfo, out cableReductionFactor) == false)
            {
                return result;
            }

            string materialReductionFactor = string.Empty;
            if (GetMaterialReductionFactor(cableInfo, out materialReductionFactor) == false)
            {
                return result;
            }

            // The current from CalcAllowableCurrentCarryingCapacity, called with "1" as its last
            // argument, is divided by the capacity of one wire and rounded up. For example, 250
            // over a capacity of 100 gives 2.5, which becomes 3 wires. decimal.ToInt32 throws
            // OverflowException if the quotient is beyond the int range.
            int wiresNumber = decimal.ToInt32(Math.Ceiling(ClsCalculation.CalcAllowableCurrentCarryingCapacity(ratedCurrent, cableReductionFactor, materialReductionFactor, 1.ToString()) / carryCapacity));

            // A zero or negative quotient is raised to 1, so the list is always built from at
            // least one wire.
            if (wiresNumber <= 0)
            {
                wiresNumber = 1;
            }

            // The first entry of the list becomes the selected wire count, and the full list is
            // kept for later choice. An empty list leaves both properties unchanged.
            List<string> wiresNumberList = MakeWiresNumberList(wiresNumber);
            if (wiresNumberList.Count > 0)
            {
                cableInfo.NumberOfWires = wiresNumberList.FirstOrDefault();
                cableInfo.NumberOfWiresList = wiresNumberList;
            }
            return result;
        }

        ///<summary>
        ///ケーブルの定格電流、相数を取得します。
        ///</summary>
        ///<param name="cableInfo">LVケーブル情報</param>
        ///<param name="reatedCurrent">定格電流</param>
        ///<param name="numberOfPoles">相数</param>
        private void GetRatedCurrentAndPolesOfCable(ClsLVCableInfo cableInfo, out string reatedCurrent, out string numberOfPoles)
        {
            ClsResult result = new ClsResult();

            ClsBreakerInfo breaker = null;
            ClsDeviceInfo srcDevice = null;
            // Both out values start empty, so every early return means "no rated current" to
            // callers, who test only ratedCurrent.
            numberOfPoles = string.Empty;
            reatedCurrent = string.Empty;

            // A null cable or a cable with no parent module yields empty outputs instead of an
            // exception.
            if (cableInfo == null)
            {
                return;
            }

            ClsModuleInfo module = cableInfo.ParentModule;
            if (module == null)
            {
                return;
            }

            // 需給ブランチかつ垂直ブランチ以上か
            if (module.Type == E_MODULE_TYPES.E_FEEDER && module.SubType == "VERTICAL_CONDUCTOR")
            {
                // 需給ブランチ
                reatedCurrent = cableInfo.LoadCurrent.ToString();
                // In this case the pole count comes from the system earthing, not from a breaker,
                // and the rated current is the cable's own load current.
                numberOfPoles = cableInfo.NumberOfPolesBySystemEarthing;
            }
            else if (module.Type == E_MODULE_TYPES.E_FEEDER && module.SubType == "VERTICAL")
            {
                // 需給ブランチ以上
                numberOfPoles = cableInfo.NumberOfPolesByConnectBreaker;
                // The breaker used is the last one in the module's breaker list, not one matched
                // to this cable.
                breaker = module.GetDevices(E_DEVICE_TYPES.E_BREAKER).LastOrDefault() as ClsBreakerInfo;
                if (breaker != null)
                {
                    // MinRatedCurrent is preferred, and RatedCurrent is used only when it is null
                    // or empty.
                    reatedCurrent = breaker.MinRatedCurrent;
                    if (string.IsNullOrEmpty(reatedCurrent))
                    {
                        reatedCurrent = breaker.RatedCurrent;
                    }
                }
            }
            else
            {
                // 上記以外
                foreach (ClsBreakerInfo wk in module.GetDevices(E_DEVICE_TYPES.E_BREAKER))
                {
                    // The breaker is matched by the cable being either its source-side or
                    // destination-side LV cable. A breaker with no LV cable on the side checked
                    // returns null from FirstOrDefault, and that side is skipped.
                    srcDevice = wk.GetSrcDevices(E_DEVICE_TYPES.E_LV_CABLE).FirstOrDefault();
                    // The source side is checked first, so a breaker whose source cable matches is
                    // taken before any check of its destination side.
                    if (srcDevice != null && cableInfo.DeviceKey == srcDevice.DeviceKey)
                    {
                        breaker = wk;
                        // The loop stops at the first matching breaker in the module's list order.
                        break;
                    }

                    // The variable is reused for the destination-side LV cable; the DeviceKey
                    // match rule is the same.
                    srcDevice = wk.GetDestDevices(E_DEVICE_TYPES.E_LV_CABLE).FirstOrDefault();
                    if (srcDevice != null && cableInfo.DeviceKey == srcDevice.DeviceKey)
                    {
                        breaker = wk;
                        break;
                    }
                }

                // If no breaker matched on either side, both out values stay empty and callers
                // treat the cable as having no rated current.
                if (breaker != null)
                {
                    // Unlike the VERTICAL case, the pole count here comes from the matched breaker
                    // itself.
                    numberOfPoles = breaker.NumberOfPoles;
                    reatedCurrent = breaker.MinRatedCurrent;
                    if (string.IsNullOrEmpty(reatedCurrent))
                    {
                        reatedCurrent = breaker.RatedCurrent;
                    }
                }
            }

            return;
        }


        ///<summary>
        ///撚線数リストを作る
        ///</summary>
        ///<param name="cableInfo">LVケーブル情報</param>
        ///<param name="numberOfWiresList">撚線数(初期値)</param>
        ///<returns>処理成功/失敗</returns>
        private bool GetWiresNumberList(ClsLVCableInfo cableInfo, out List<string> numberOfWiresList)
        {
            ClsResult result = new ClsResult();
            // Starts false, so every exit before the reduction-factor lookups reports failure.
            bool Sucess = false;

            numberOfWiresList = new List<string>();
            string ratedCurrent = string.Empty;
            string numberOfPoles = string.Empty;

            GetRatedCurrentAndPolesOfCable(cableInfo, out ratedCurrent, out numberOfPoles);
            if (string.IsNullOrEmpty(ratedCurrent) == true)
            {
                // Clears the selected count exactly as UpdateWiresNumber does, even though this
                // method otherwise does not write the wire count.
                cableInfo.NumberOfWires = string.Empty;
                return Sucess;
            }

            string cableCarryingCapacity = string.Empty;
            result = mDataController.GetCableCarryingCapacity(cableInfo.InstallationNumber, cableInfo.ConductorMaterialOfPhase, cableInfo.Insulation,
                cableInfo.LiveConductors, numberOfPoles, cableInfo.PlacementCondition1, cableInfo.PlacementCondition2, cableInfo.SectionArea, out cableCarryingCapacity);
            // A not-found result gets no alert and goes on to the zero-capacity check. Any other
            // failure raises a critical alert and returns false.
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS
                && result.Result != ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
            {
                AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, string.Empty, string.Empty, "ID1902013", result.Message);
                return Sucess;
            }

            decimal carryCapacity = ClsCalculation.ToDecimal(cableCarryingCapacity);
            if (carryCapacity == 0)
            {
                // Zero capacity returns false with the empty list, which also prevents a division
                // by zero below.
                return Sucess;
            }

            string cableReductionFactor = string.Empty;

            // As in UpdateWiresNumber, a failed reduction factor lookup stops here, with false.
            Sucess = GetCableReductionFactor(cableInfo, out cableReductionFactor);
            if(!Sucess)
            {
                return Sucess;
            }

            string materialReductionFactor = string.Empty;
            Sucess = GetMaterialReductionFactor(cableInfo, out materialReductionFactor);
            if (!Sucess)
            {
                return Sucess;
            }

            // Same rounding-up division as UpdateWiresNumber. For example, 250 over 100 gives 3.
            int wiresNumber = decimal.ToInt32(Math.Ceiling(ClsCalculation.CalcAllowableCurrentCarryingCapacity(ratedCurrent, cableReductionFactor, materialReductionFactor, 1.ToString()) / carryCapacity));

            if (wiresNumber <= 0)
            {
                wiresNumber = 1;
            }

            // The list built here replaces the empty one, and Sucess is true at this point.
            numberOfWiresList = MakeWiresNumberList(wiresNumber);

            return Sucess;
        }


        ///<summary>
        ///中性線側ケーブルの撚線数を更新する
        ///</summary>
        ///<param name="cableInfo">ケーブル情報</param>
        ///<returns>処理結果</returns>
        private ClsResult UpdateWiresNumberOfNeutralCable(ClsLVCableInfo cableInfo)
        {
            ClsResult result = new ClsResult();
            List<string> numberOfWiresList = new List<string>();

            // An empty neutral section area means there is no separate neutral cable to size, and
            // no neutral wire values are changed.
            if (string.IsNullOrEmpty(cableInfo.SectionAreaOfNeutralCable) == true)
            {
                return result;
            }

            // Only the exact string "0" is treated as zero here; the comparison is by text, not by
            // number.
            if (cableInfo.SectionAreaOfNeutralCable.Equals("0"))
            {
                return result;
            }

            // The candidate list comes from the neutral cable selection rule. Its first entry
            // becomes the selected count, and the whole list is stored for later choice.
            numberOfWiresList = ClsSelectNeutralCableRule.GetWiresNumberListOfNeutralCable(cableInfo);

            if (numberOfWiresList.Count > 0)
            {
                cableInfo.NumberOfWiresOfNeutralCable = numberOfWiresList.FirstOrDefault();
                cableInfo.NumberOfWiresListOfNeutralCable = numberOfWiresList;
            }
            // The result is always the fresh object, so callers get no failure status from this
            // method.
            return result;
        }

        #endregion

        #region 図表表示を再度行う

        ///<summary>
        ///図表表示を再度行います。
        ///</summary>
        ///<returns>処理結果</returns>
        private ClsResult RebuildChartView()
        {
            ClsResult result = new ClsResult();

            // 再度読み込むために機器キーのリストを取得する
            var devieKealist = new List<string>();
            // The selection is saved before the rebuild and restored afterwards, so the user's
            // selected device stays selected.
            var selectedDeviceKey = mChartViewModel.SelectedDeviceKey;
            // The keys are collected in the order of the current records, and the rebuild is asked
            // for exactly those devices again.
            foreach (var wk in mChartViewModel.GetViewRecords())
            {
                // Every record returned by GetViewRecords must be a ClsChartViewRecord, or this
                // cast throws InvalidCastException.
                devieKealist.Add(((ClsChartViewRecord)wk).DeviceInfo.DeviceKey);
            }

            result = UpdateChartView(devieKealist);

            // 選択状態と進捗状態を遷移する
            mChartViewModel.SelectedDeviceKey = selectedDeviceKey;
            mChartViewModel.UpdateProgress();
            return result;
        }
        #endregion

        #region Trip Relayを変更したらACBのパラメータ更新する

        ///<summary>
        ///Trip Relayを変更したらACBのパラメータ更新する
        ///</summary>
        ///<param name="Id">変更されたパラメータ</param>
        ///<param name="selectedDeviceInfo">更新されるParameter</param>
        ///<param name="breakerInfo">遮断器情報</param>
        private void ChangeTrippingRelayAcbParameter(E_CHART_PARAMETER_TYPES_ID Id, ClsChartViewDeviceInfo selectedDeviceInfo, ClsBreakerInfo breakerInfo)
        {
            // 変更対象機器がACBか否か
            if (selectedDeviceInfo.BreakerType.Equals("ACB"))
            {
                // トリップリレーが対象の種類か
                if (selectedDeviceInfo.TrippingRelay.Equals("WS")
                    || selectedDeviceInfo.TrippingRelay.Equals("WB")
                    || selectedDeviceInfo.TrippingRelay.Equals("WF")
                    || selectedDeviceInfo.TrippingRelay.Equals("VS1")
                    )
                {
                    string ctRatedCurrent = string.Empty;
                    string IR = string.Empty;
                    decimal trip = 0;

                    // Changes to any parameter other than Ir or CT leave IN as it was.
                    if (Id == E_CHART_PARAMETER_TYPES_ID.E_IR || Id == E_CHART_PARAMETER_TYPES_ID.E_CT)
                    {
                        // CT[A]より取得する
                        ctRatedCurrent = selectedDeviceInfo.ChartParameterInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT).Value.ToString();

                        // CTが変更されたら、Irの候補値とリストインデックス取得
                        if (Id == E_CHART_PARAMETER_TYPES_ID.E_CT)
                        {
                            ClsCurveParameterInfo infos;
                            // If the curve parameters cannot be read, the method returns before
                            // saving CTRatedCurrent or recomputing IN.
                            if (mDataController.GetCurveParam(breakerInfo.ModelName, breakerInfo.TrippingRelay, out infos).Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                            {
                                return;
                            }

                            ClsChartParameterPropertyInfo ir = selectedDeviceInfo.ChartParameterInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR);
                            if (ir != null)
                            {
                                // MV supply and generator modules pass "0" to SetIrCandidates in
                                // place of the breaker's load current; every other module passes
                                // breakerInfo.LoadCurrent.
                                if (breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_MV_SUPPLY || breakerInfo.ParentModule.Type == E_MODULE_TYPES.E_GENERATOR)
                                {
                                    ir.Candidates = (SetIrCandidates(infos.RatedCurrentSettingIrCandidate, "0", ctRatedCurrent));
                                }
                                else
                                {
                                    ir.Candidates = (SetIrCandidates(infos.RatedCurrentSettingIrCandidate, breakerInfo.LoadCurrent.ToString(), ctRatedCurrent));
                                }

                                // After a CT change, Ir falls back to the first of the new
                                // candidates, so an Ir that does not fit the new list is not kept.
                                ir.Value = ir.Candidates.FirstOrDefault().Value;
                            }
                            // The breaker's CT value is stored only after the Ir candidates have
                            // been rebuilt for it.
                            breakerInfo.CTRatedCurrent = ctRatedCurrent;
                        }

                        // IN(トリップ十倍値[A])を更新する
                        IR = selectedDeviceInfo.ChartParameterInfo.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IR).Value.ToString();
                        // IN is CT times Ir. For example, CT "800" and Ir "0.5" give a trip value
                        // of 400.
                        trip = ClsCalculation.ToDecimal(ctRatedCurrent) * ClsCalculation.ToDecimal(IR);
                        selectedDeviceInfo.UpdateChartParameter(E_CHART_PARAMETER_TYPES_ID.E_IN, trip.ToString("G0"));
                        // IN and Ir are written both to the chart parameters and to the breaker's
                        // RelayInfo, so the two stay in step.
                        breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, trip.ToString("G0"));
                        breakerInfo.RelayInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IR, IR);
                    }
                }
            }
        }
        #endregion

        #region MVコンポーネントの図表情報を作成する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// MVコンポーネントの図表情報を作成します。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateMVComponentChart(ClsDeviceInfo deviceInfo)
        {
            // 処理結果の初期化
            ClsResult result = new ClsResult();

            // 機器情報をMVコンポーネントにキャスト
            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                // 変数の作成・初期化
                ClsChartViewDeviceInfo deviceInfoTemp = new ClsChartViewDeviceInfo(deviceInfo.DeviceKey, deviceInfo.DispName, mvcomponent.MVProtectiveDevice);
                // This placeholder is replaced by each builder's out value; in the default branch
                // it is never used because the method returns below.
                ClsChartParameterInfo chartparam = new ClsChartParameterInfo();

                switch (mvcomponent.ModelType)
                {
                    case "MELPRO-D1":
                    case "MELPRO-D5":
                        result = CreateChartParameterInfoMelproD(mvcomponent, out chartparam);
                        break;

                    case "MELPRO-S5":
                        result = CreateChartParameterInfoMelproS(mvcomponent, out chartparam);
                        break;

                    default:
                        // An unrecognised model type is reported as an invalid parameter and no
                        // record is added.
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                        break;
                }

                // エラー処理
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // A failed parameter build returns before any record is created or added.
                    return result;
                }

                // チャートパラメータの設定
                deviceInfoTemp.SetChartParameter(chartparam);

                // チャート用レコードの作成
                ClsChartViewRecord viewRecords = new ClsChartViewRecord(deviceInfoTemp);

                // 曲線データを生成するクラス
                ClsCurveGenerator curveGenerator;

                // 図表の中心部の線データのみを生成開始
                result = CreateMVComponentCurveGenerator(mvcomponent, chartparam, out curveGenerator);

                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // 中央線データをクリア
                    viewRecords.Charts.CenterLine.Clear();
                    // Center data is copied only when a generator exists and has points; otherwise
                    // the center line stays empty after the Clear.
                    if ((curveGenerator != null) && (curveGenerator.GetCenterData().Count > 0))
                    {
                        viewRecords.Charts.CenterLine.AddRange(curveGenerator.GetCenterData());
                    }
                    // 下限線データをクリア
                    viewRecords.Charts.LowerLine.Clear();

                    // 上限線データをクリア
                    viewRecords.Charts.UpperLine.Clear();
                }

                // チャートビューモデルに登録する
                mChartViewModel.AddRecord(viewRecords);
            }
            return result;
        }
        #endregion

        #region MVコンポーネントの図表情報を更新する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// MVコンポーネントの図表情報を更新します。
        /// </summary>
        /// <param name="deviceInfo">更新対象</param>
        /// <returns>処理結果</returns>
        private ClsResult UpdateMVComponentChart(ClsDeviceInfo deviceInfo, ClsChartParameterInfo chartParam, ClsChartViewChartsData chartInfo)
        {
            ClsResult result = new ClsResult();

            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                switch (mvcomponent.ModelType)
                {
                    case "MELPRO-D1":
                    case "MELPRO-D5":
                        // The type check decides whether the passed parameters can be used
                        // directly or must be rebuilt for the D-family models.
                        if (!(chartParam is ClsChartMelproDInfo))
                        {
                            result = CreateChartParameterInfoMelproD(mvcomponent, out chartParam);
                        }
                        break;

                    case "MELPRO-S5":
                        // Same rule for the S-family model: a parameter object of another type is
                        // replaced before the curve is built.
                        if (!(chartParam is ClsChartMelproSInfo))
                        {
                            result = CreateChartParameterInfoMelproS(mvcomponent, out chartParam);
                        }
                        break;

                    default:
                        // An unknown model type returns an invalid-parameter result and leaves
                        // chartInfo untouched.
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                        break;
                }

                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // A failed rebuild returns before the chart data is touched.
                    return result;
                }

                // 曲線データを生成するクラス
                ClsCurveGenerator curveGenerator;

                // 図表の中心部の線データのみを生成開始
                result = CreateMVComponentCurveGenerator(mvcomponent, chartParam, out curveGenerator);

                // If the generator fails, all three lines keep their previous points; on success
                // only the center line is refilled.
                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    chartInfo.CenterLine.Clear();
                    if ((curveGenerator.GetCenterData().Count > 0))
                    {
                        chartInfo.CenterLine.AddRange(curveGenerator.GetCenterData());
                    }
                    chartInfo.LowerLine.Clear();
                    chartInfo.UpperLine.Clear();
                }

            }

            return result;
        }
        #endregion

        #region MVコンポーネントの図表パラメータ情報(Melepro-D)を作成する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// MVコンポーネントの図表パラメータ情報(Melepro-D)を作成します。
        /// </summary>
        /// <param name="deviceInfo">更新対象</param>
        /// <param name="chartParam">図表設定項目</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateChartParameterInfoMelproD(ClsDeviceInfo deviceInfo, out ClsChartParameterInfo chartParam)
        {
            // 処理結果の初期化
            ClsResult result = new ClsResult();
            // This default keeps the out value assigned on every path, including a failed lookup.
            chartParam = new ClsChartParameterInfo();

            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                // Melepro-Dマスタ情報の取得
                ClsMelproDCurveParamTableInfo melproDParams;
                result = mDataController.GetMelproDCurveParam(mvcomponent.MVProtectiveDevice, out melproDParams);
                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // Existing settings with at least one property are kept, so values already
                    // chosen by the user are not reset to defaults.
                    if (mvcomponent.RelayInfo == null || mvcomponent.RelayInfo.Properties.Count == 0)
                    {
                        // MVコンポーネントのRelayInfoを作成する
                        melproDParams.CTPrimaryCurrentInitial = GetCTPrimaryCurrentDefault(mvcomponent.ParentModule, melproDParams.CTPrimaryCurrentCandidate);

                        mvcomponent.RelayInfo = new ClsRelayInfoForMelproD()
                        {
                            CTPrimaryCurrent = melproDParams.CTPrimaryCurrentInitial,
                            CTSecondaryCurrent = melproDParams.CTSecondaryCurrent.ToString(),
                            OC4PicupSetting = melproDParams.InitialvalueOC4PicupSetting.ToString(),
                            OC4PicupCurrent = melproDParams.OC4PicupCurrentInitial.ToString(),
                            OperationTimeMultiplier = melproDParams.OperationTimeMultiplierInitial.ToString(),
                            TimeCurveType = melproDParams.TimeCurveTypeInitial,
                            OC3InstSetting = melproDParams.InitialvalueOC3InstSetting.ToString(),
                            OC3InstCurrent = melproDParams.OC3InstCurrentInitial.ToString(),
                            OC3InstTime = melproDParams.OC3InstTimeInitial.ToString(),
                            OC2InstSetting = melproDParams.InitialvalueOC2InstSetting.ToString(),
                            OC2InstCurrent = melproDParams.OC2InstCurrentInitial.ToString(),
                            OC2InstTime = melproDParams.OC2InstTimeInitial.ToString(),
                            OC1InstSetting = melproDParams.InitialvalueOC1InstSetting.ToString(),
                            OC1InstCurrent = melproDParams.OC1InstCurrentInitial.ToString(),
                            OC1InstTime = melproDParams.OC1InstTimeInitial.ToString()
                        };
                    }

                    // The as cast yields null when the component holds settings of another relay
                    // type, and then no chart parameters are built.
                    ClsRelayInfoForMelproD relayInfo = mvcomponent.RelayInfo as ClsRelayInfoForMelproD;
                    if (relayInfo != null)
                    {
                        // ChartParameterInfoを取得してChartMelproDParameterに格納
                        chartParam = new ClsChartMelproDInfo(relayInfo.CTPrimaryCurrent
                                                            , CreateValuesCandidate(melproDParams.CTPrimaryCurrentCandidate)
                                                            , relayInfo.CTSecondaryCurrent
                                                            , relayInfo.OC4PicupSetting
                                                            , relayInfo.OC4PicupCurrent
                                                            , melproDParams.OC4PicupCurrentMin.ToString()
                                                            , melproDParams.OC4PicupCurrentMax.ToString()
                                                            , melproDParams.OC4PicupCurrentVariation.ToString()
                                                            , relayInfo.OperationTimeMultiplier
                                                            , melproDParams.OperationTimeMultiplierMin.ToString()
                                                            , melproDParams.OperationTimeMultiplierMax.ToString()
                                                            , melproDParams.OperationTimeMultiplierVariation.ToString()
                                                            , relayInfo.TimeCurveType
                                                            , CreateValuesCandidate(melproDParams.TimeCurveTypeCandidate)
                                                            , relayInfo.OC3InstSetting
                                                            , relayInfo.OC3InstCurrent
                                                            , melproDParams.OC3InstCurrentMin.ToString()
                                                            , melproDParams.OC3InstCurrentMax.ToString()
                                                            , melproDParams.OC3InstCurrentVariation.ToString()
                                                            , relayInfo.OC3InstTime
                                                            , melproDParams.OC3InstTimeMin.ToString()
                                                            , melproDParams.OC3InstTimeMax.ToString()
                                                            , melproDParams.OC3InstTimeVariation.ToString()
                                                            , relayInfo.OC2InstSetting
                                                            , relayInfo.OC2InstCurrent
                                                            , melproDParams.OC2InstCurrentMin.ToString()
                                                            , melproDParams.OC2InstCurrentMax.ToString()
                                                            , melproDParams.OC2InstCurrentVariation.ToString()
                                                            , relayInfo.OC2InstTime
                                                            , melproDParams.OC2InstTimeMin.ToString()
                                                            , melproDParams.OC2InstTimeMax.ToString()
                                                            , melproDParams.OC2InstTimeVariation.ToString()
                                                            , relayInfo.OC1InstSetting
                                                            , relayInfo.OC1InstCurrent
                                                            , melproDParams.OC1InstCurrentMin.ToString()
                                                            , melproDParams.OC1InstCurrentMax.ToString()
                                                            , melproDParams.OC1InstCurrentVariation.ToString()
                                                            , relayInfo.OC1InstTime
                                                            , melproDParams.OC1InstTimeMin.ToString()
                                                            , melproDParams.OC1InstTimeMax.ToString()
                                                            , melproDParams.OC1InstTimeVariation.ToString()
                                                            )
                        {
                            // Each display format is derived from the master's decimal-place count
                            // for that setting.
                            OC4PickupDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC4PickupNumberOfDecimalPlace),
                            OperationTimeMultiplierDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OperationTimeMultiplierNumberOfDecimalPlace),
                            OC3InstCurrentDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC3InstCurrentNumberOfDecimalPlace),
                            OC3InstTimeDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC3InstTimeNumberOfDecimalPlace),
                            OC2InstCurrentDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC2InstCurrentNumberOfDecimalPlace),
                            OC2InstTimeDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC2InstTimeNumberOfDecimalPlace),
                            OC1InstCurrentDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC1InstCurrentNumberOfDecimalPlace),
                            OC1InstTimeDisplayFormat = ClsCalculation.CreateDecimalStringFormat(melproDParams.OC1InstTimeNumberOfDecimalPlace),
                        };

                        // Curve type candidates start with their raw values as text; this replaces
                        // the text with the names from the data controller.
                        ChangeCurveTypeCandidates(chartParam);
                    }
                }
            }
            return result;
        }
        #endregion

        #region MVコンポーネントの図表パラメータ情報(Melepro-S)を作成する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// MVコンポーネントの図表パラメータ情報(Melepro-S)を作成します。
        /// </summary>
        /// <param name="deviceInfo">更新対象</param>
        /// <param name="chartParam">図表設定項目</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateChartParameterInfoMelproS(ClsDeviceInfo deviceInfo, out ClsChartParameterInfo chartParam)
        {
            // 処理結果の初期化
            ClsResult result = new ClsResult();
            // The out value is assigned up front so every path returns a usable object.
            chartParam = new ClsChartParameterInfo();

            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                // Melepro-Sマスタ情報の取得
                ClsMelproSCurveParamTableInfo melproSParams;
                result = mDataController.GetMelproSCurveParam(mvcomponent.MVProtectiveDevice, out melproSParams);
                if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // Default settings are created only when the component has none, or none with
                    // properties, so existing choices survive.
                    if (mvcomponent.RelayInfo == null || mvcomponent.RelayInfo.Properties.Count == 0)
                    {
                        // MVコンポーネントのRelayInfoを作成する
                        melproSParams.CTPrimaryCurrentInitial = GetCTPrimaryCurrentDefault(mvcomponent.ParentModule, melproSParams.CTPrimaryCurrentCandidate);

                        mvcomponent.RelayInfo = new ClsRelayInfoForMelproS()
                        {
                            CTPrimaryCurrent = melproSParams.CTPrimaryCurrentInitial,
                            CTSecondaryCurrent = melproSParams.CTSecondaryCurrent.ToString(),
                            LongtermCurrent = melproSParams.LongtermCurrentInitial.ToString(),
                            OperationTimeMultiplier = melproSParams.OperationTimeMultiplierInitial.ToString(),
                            TimeCurveType = melproSParams.TimeCurveTypeInitial,
                            InstCurrent = melproSParams.InstCurrentInitial.ToString()
                        };
                    }

                    // Settings of another relay type give null here, and chartParam then stays the
                    // plain default object.
                    ClsRelayInfoForMelproS relayInfo = mvcomponent.RelayInfo as ClsRelayInfoForMelproS;
                    if (relayInfo != null)
                    {
                        // ChartParameterInfoを取得してChartMelproSParameterに格納
                        chartParam = new ClsChartMelproSInfo(relayInfo.CTPrimaryCurrent
                                                           , CreateValuesCandidate(melproSParams.CTPrimaryCurrentCandidate)
                                                           , relayInfo.CTSecondaryCurrent
                                                           , relayInfo.LongtermCurrent
                                                           , CreateValuesCandidate(melproSParams.LongtermCurrentCandidate)
                                                           , relayInfo.OperationTimeMultiplier
                                                           , CreateValuesCandidate(melproSParams.OperationTimeMultiplierCandidate)
                                                           , relayInfo.TimeCurveType
                                                           , CreateValuesCandidate(melproSParams.TimeCurveTypeCandidate)
                                                           , relayInfo.InstCurrent
                                                           , CreateValuesCandidate(melproSParams.InstCurrentCandidate)
                        );

                        // This renames the curve type candidates with the S-family name lookup.
                        ChangeCurveTypeCandidates(chartParam);
                    }
                }
            }
            return result;
        }
        #endregion

        #region 時間特性候補のTEXTを変更する
        /// <summary>
        /// 時間特性候補のTEXTを変更する(時間特性パラメータが含まれる場合)
        /// </summary>
        /// <param name="chartParam">時間特性候補</param>
        private void ChangeCurveTypeCandidates(ClsChartParameterInfo chartParam)
        {
            if (chartParam == null)
            {
                return;
            }
            ClsChartParameterPropertyInfo param = chartParam.GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE);
            if (param == null)
            {
                return;
            }

            foreach (var tmp in param.Candidates)
            {
                // The two type checks are independent, and each one selects the name table for its
                // relay family.
                if (chartParam is ClsChartMelproDInfo)
                {
                    tmp.Text = mDataController.GetMelproDTimeCurveTypeName(tmp.Value);
                }
                if (chartParam is ClsChartMelproSInfo)
                {
                    tmp.Text = mDataController.GetMelproSTimeCurveTypeName(tmp.Value);
                }
            }
        }
        #endregion

        #region 曲線のデータを生成するクラスのインスタンスを作成する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// 曲線のデータを生成するクラスのインスタンスを作成します。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="chartParam">図表設定項目</param>
        /// <param name="curveGenerator">曲線のデータを生成するクラス</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateMVComponentCurveGenerator(ClsDeviceInfo deviceInfo, ClsChartParameterInfo chartParam, out ClsCurveGenerator curveGenerator)
        {
            // 処理結果の初期化
            ClsResult result = new ClsResult();
            // The generator is null on every failure path, which is why callers check it before
            // reading data.
            curveGenerator = null;

            if (deviceInfo == null || chartParam == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return result;
            }


            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                // チャート計算パラメータの作成
                ClsCurveParams curveParam;
                // Curve parameters are built from RelayInfo, not from chartParam's values, so
                // RelayInfo must already hold the settings to plot.
                result = CreateMVComponentCurveParam(mvcomponent, chartParam, out curveParam);

                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }
                // 機種ごとに分岐
                switch (mvcomponent.ModelType)
                {
                    case "MELPRO-D1":
                    case "MELPRO-D5":
                        // Melepro-D用のインスタンス作成
                        curveGenerator = new ClsCurveGeneratorMelproD((ClsCurveParamMelproD)curveParam);
                        // The generator reports its own success, so a construction that runs but
                        // fails its calculation still yields a non-success result here.
                        result = curveGenerator.Result;
                        break;

                    case "MELPRO-S5":
                        // Melepro-S用のインスタンス作成
                        curveGenerator = new ClsCurveGeneratorMelproS((ClsCurveParamMelproS)curveParam);
                        result = curveGenerator.Result;
                        break;

                    default:
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                        break;
                }
            }
            else
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
            }

            return result;
        }
        #endregion

        #region 曲線計算パラメータを作成する
        /*-----------------------------------------------------------------------------*/
        /// <summary>
        /// MVコンポーネントの曲線計算パラメータを作成します。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="chartParam">図表設定項目</param>
        /// <param name="curveParam">曲線計算パラメータ</param>
        /// <returns>処理結果</returns>
        private ClsResult CreateMVComponentCurveParam(ClsDeviceInfo deviceInfo, ClsChartParameterInfo chartParam, out ClsCurveParams curveParam)
        {
            // 処理結果の初期化
            ClsResult result = new ClsResult();
            curveParam = null;

            if (deviceInfo == null || chartParam == null)
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return result;
            }

            ClsMVComponent mvcomponent = deviceInfo as ClsMVComponent;
            if (mvcomponent != null)
            {
                switch (mvcomponent.ModelType)
                {
                    case "MELPRO-D1":
                    case "MELPRO-D5":
                        ClsRelayInfoForMelproD relayInfoD = mvcomponent.RelayInfo as ClsRelayInfoForMelproD;
                        if (relayInfoD != null)
                        {
                            ClsCurveParamMelproD paramD = new ClsCurveParamMelproD();
                            paramD.CTPrimaryCurrent = ClsCalculation.ToDecimal(relayInfoD.CTPrimaryCurrent);
                            paramD.CTSecondaryCurrent = ClsCalculation.ToDecimal(relayInfoD.CTSecondaryCurrent);
                            // For example, "1" gives true and "0" or any other text gives false
                            // for each of the four on/off settings.
                            paramD.OC4PicupSetting = relayInfoD.OC4PicupSetting.Equals("1");
                            paramD.OC4PicupCurrent = ClsCalculation.ToDecimal(relayInfoD.OC4PicupCurrent);
                            paramD.OperationTimeMultiplier = ClsCalculation.ToDecimal(relayInfoD.OperationTimeMultiplier);
                            paramD.TimeCurveType = relayInfoD.TimeCurveType;
                            paramD.OC3InstSetting = relayInfoD.OC3InstSetting.Equals("1");
                            paramD.OC3InstCurrent = ClsCalculation.ToDecimal(relayInfoD.OC3InstCurrent);
                            paramD.OC3InstTime = ClsCalculation.ToDecimal(relayInfoD.OC3InstTime);
                            paramD.OC2InstSetting = relayInfoD.OC2InstSetting.Equals("1");
                            paramD.OC2InstCurrent = ClsCalculation.ToDecimal(relayInfoD.OC2InstCurrent);
                            paramD.OC2InstTime = ClsCalculation.ToDecimal(relayInfoD.OC2InstTime);
                            paramD.OC1InstSetting = relayInfoD.OC1InstSetting.Equals("1");
                            paramD.OC1InstCurrent = ClsCalculation.ToDecimal(relayInfoD.OC1InstCurrent);
                            paramD.OC1InstTime = ClsCalculation.ToDecimal(relayInfoD.OC1InstTime);
                            curveParam = paramD;
                        }
                        break;

                    case "MELPRO-S5":
                        ClsRelayInfoForMelproS relayInfoS = mvcomponent.RelayInfo as ClsRelayInfoForMelproS;
                        if (relayInfoS != null)
                        {
                            ClsCurveParamMelproS paramS = new ClsCurveParamMelproS();
                            paramS.CTPrimaryCurrent = ClsCalculation.ToDecimal(relayInfoS.CTPrimaryCurrent);
                            paramS.CTSecondaryCurrent = ClsCalculation.ToDecimal(relayInfoS.CTSecondaryCurrent);
                            // LOCKの場合は0とする
                            if (relayInfoS.LongtermCurrent.Equals("LOCK"))
                            {
                                paramS.LongtermCurrent = 0;
                            }
                            else
                            {
                                paramS.LongtermCurrent = ClsCalculation.ToDecimal(relayInfoS.LongtermCurrent);
                            }
                            paramS.OperationTimeMultiplier = ClsCalculation.ToDecimal(relayInfoS.OperationTimeMultiplier);
                            paramS.TimeCurveType = relayInfoS.TimeCurveType;
                            if (relayInfoS.InstCurrent.Equals("LOCK"))
                            {
                                paramS.InstCurrent = 0;
                            }
                            else
                            {
                                paramS.InstCurrent = ClsCalculation.ToDecimal(relayInfoS.InstCurrent);
                            }
                            curveParam = paramS;
                        }
                        break;

                    default:
                        result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                        break;
                }

                // 電圧を設定する
                if (curveParam != null)
                {
                    curveParam.BasisVoltage = mChartViewModel.CurrentVoltage;
                    curveParam.RatedVoltage = GetCircuitVoltage(mvcomponent);
                }
            }
            else
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
            }

            return result;
        }
        #endregion

        #region 候補値リストを作成する
        /// <summary>
        /// '-'区切りの文字列から候補値リストを作成します。
        /// </summary>
        /// <param name="srcData">候補値文字列</param>
        /// <returns>候補値リスト</returns>
        private List<string> CreateValuesCandidate(string srcData)
        {
            List<string> candidates = new List<string>();
            if (!string.IsNullOrWhiteSpace(srcData))
            {
                candidates.AddRange(srcData.Split('-'));
            }
            return candidates;
        }
        #endregion

        #region CT一次電流の初期値を取得する
        /// <summary>
        /// 変圧器の一次定格電流を超えない最大のCT一次電流候補を取得します。
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <param name="candidate">CT一次電流候補('-'区切り)</param>
        /// <returns>CT一次電流の初期値</returns>
        private string GetCTPrimaryCurrentDefault(ClsModuleInfo moduleInfo, string candidate)
        {
            string ctPrimaryCurrent = string.Empty;
            string ratedCurrentOfPrimary = string.Empty;

            ClsTransformerInfo transformer = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
            if (transformer != null)
            {
                // The rated current is read from the transformer's property by its key; when the
                // module has no transformer, the string stays empty.
                ratedCurrentOfPrimary = transformer.GetProperty("RATEDCURRENTOFPRIMARY").Value;
            }

            foreach (string wk in candidate.Split('-'))
            {
                // The empty-string check makes the first candidate always accepted before any
                // comparison can stop the loop.
                if (ctPrimaryCurrent != string.Empty && ClsCalculation.ToDecimal(ratedCurrentOfPrimary) < ClsCalculation.ToDecimal(wk))
                {
                    break;
                }
                ctPrimaryCurrent = wk;
            }
            return ctPrimaryCurrent;
        }
        #endregion

        #region 連絡の負荷電流を取得する
        /// <summary>
        /// 接続元の需給モジュールから負荷電流を取得します。
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns>負荷電流</returns>
        private decimal SetCouplingLoadCurrent(ClsModuleInfo moduleInfo)
        {
            decimal loadCurrent = 0;

            List<ClsDeviceInfo> srcDevices = moduleInfo.GetFirstDevice().GetSrcDevices(E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR);
            ClsDeviceInfo srcDevice = null;
            srcDevice = srcDevices.FirstOrDefault();

            decimal feederLoadCurrent = 0;
            // A failed feeder lookup returns the initial 0 instead of a partial value.
            if (!GetFeederLoadCurrent(srcDevice.ParentModule, out feederLoadCurrent))
            {
                return loadCurrent;
            }
            loadCurrent = feederLoadCurrent;
            return loadCurrent;
        }
        #endregion

        #endregion
    }
}
