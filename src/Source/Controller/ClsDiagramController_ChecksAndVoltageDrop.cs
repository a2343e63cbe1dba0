/*
 * Fills in breaker ratings and candidate lists, works out motor contribution figures, and runs the
 * voltage-drop walk over the system diagram. All of it reads and writes the shared diagram model
 * (mModelMapEx), product and system settings (mDataController), the project (mNewProjectInfo) and
 * the alert and ribbon view models. CalcMotorContributionForGenerator first stores an apparent
 * power and a contribution string on each motor. GetTotalMotorContribution later sums those
 * contributions for the motors fed through a given device. CheckVoltageDrop starts at the first
 * device of the primary supply and recurses downstream through every device, then repeats from
 * each other source or generator. Each step carries a base voltage, a dropped voltage and a
 * retention percentage to its children and writes display strings onto each device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using TelroVia.Source.Controller;
using TelroVia.Source.Models;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.View;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {
        #region 値の設定に関わる関数

        //[ID2018-1360] 定格電流のアラートメッセージで定格電流が表示できなかった不具合を修正
        /// <summary>
        /// 計算書の定格電流最大アラート情報を編集
        /// </summary>
        /// <param name="deviceInfo">対象デバイス情報</param>
        /// <param name="loadCurrent">対象パーツの負荷電流</param>
        /// <param name="ratedCurrent">対象パーツの定格電流</param>
        private void SetLoadAndRatedCurrent(ClsDeviceInfo deviceInfo, string loadCurrent, string ratedCurrent)
        {
            // A null device leaves everything unchanged. Any device that is not a breaker also
            // falls through without change.
            if (deviceInfo == null) return;

            // ブレーカ
            if (deviceInfo is ClsBreakerInfo)
            {
                ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;

                // Both currents are converted before the branch. dRatedCurrent holds the breaker's
                // existing rating and is only used in the locked branch, where that rating is
                // kept.
                decimal dLoadCurrent = ClsCalculation.ToDecimal(loadCurrent);
                decimal dRatedCurrent = ClsCalculation.ToDecimal(breakerInfo.RatedCurrent);

                // An unlocked model name, or an empty rating, takes the supplied ratedCurrent as
                // both rating and minimum. Only a locked model with a rating keeps it and is
                // checked against the load. Example: locked rating "100" with loadCurrent "120"
                // gives 120 > 100, so a critical alert is raised.
                if ((CheckLocked(breakerInfo, "MODELNAME") == false) || (string.IsNullOrEmpty(breakerInfo.RatedCurrent) == true))
                {
                    breakerInfo.RatedCurrent = ratedCurrent;
                    breakerInfo.MinRatedCurrent = ratedCurrent;
                }
                else
                {
                    if (dLoadCurrent > dRatedCurrent)
                    {
                        // [ID1902040] 計算書の定格電流最大に下駄を履いています。
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902040");
                    }
                }

                // The load current is stored as a double in both branches, so it is updated even
                // when the rating is locked.
                breakerInfo.LoadCurrent = decimal.ToDouble(dLoadCurrent);
                // The rating as it stands now is copied into TemporaryRatedCurrent.
                // CheckConsistencyOtherThanMotor later compares against this copy to detect a
                // rating that changed afterwards.
                breakerInfo.TemporaryRatedCurrent = breakerInfo.RatedCurrent;
            }
        }

        /// <summary>
        /// 過電流引外し装置の検索候補一覧作成
        /// </summary>
        /// <param name="breakerInfo">ブレーカ情報モデル</param>
        /// <param name="IsConsiderLock">Trueならロックを考慮する</param>
        private List<string> SetSearchProductList(ClsBreakerInfo breakerInfo, bool IsConsiderLock)
        {
            List<string> retVal = new List<string>();

            // A null breaker yields an empty list rather than null, so callers can always
            // enumerate the result.
            if (breakerInfo == null) return retVal;
            // Only when the lock is honoured and the model name is locked is the result the
            // breaker's own model name alone. Otherwise it holds every product model name in the
            // order the data controller returns them, with duplicates kept.
            if (IsConsiderLock == true && CheckLocked(breakerInfo, "MODELNAME") == true)
            {
                retVal.Add(breakerInfo.ModelName);
            }
            else
            {
                List<ClsProductsInfo> productsInfoList = mDataController.GetProductsInfoList();
                foreach (ClsProductsInfo productsInfo in productsInfoList)
                {
                    retVal.Add(productsInfo.ModelName);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Ir用漏れ電流入力コントロールの候補一覧作成
        /// </summary>
        /// <param name="candidateList">候補文字列一覧</param>
        /// <param name="minCurrent">漏れ電流最小値</param>
        /// <param name="ctCurrent">過電流引外し装置の定格</param>
        /// <returns>Ir用漏れ電流入力コントロールの候補一覧</returns>
        private List<ClsChartCandidate> SetIrCandidates(List<string> candidateList, string minCurrent, string ctCurrent)
        {
            List<ClsChartCandidate> retVal = new List<ClsChartCandidate>();
            // A null candidate list gives an empty result rather than an exception.
            if (candidateList == null) return retVal;

            decimal leakMinCurrent = ClsCalculation.ToDecimal(minCurrent); //漏れ電流最小値
            decimal ctRatedCurrent = ClsCalculation.ToDecimal(ctCurrent);  //過電流引外し装置の定格

            decimal ctMinCurrent = 0; //過電流引外し時間計算書最小電流値
            // The threshold is the ratio of the minimum leak current to the trip device rating. If
            // either value is zero it stays 0, so every candidate that converts to a value of at
            // least 0 is kept. Example: minCurrent "30" and ctCurrent "100" give 0.3, so from
            // "0.2", "0.4", "0.5" only "0.4" and "0.5" survive.
            if (leakMinCurrent != 0 && ctRatedCurrent != 0)
            {
                ctMinCurrent = leakMinCurrent / ctRatedCurrent;
            }

            // Candidates keep their input order and original text. The same string is used for
            // both Text and Value, and only the comparison is numeric.
            foreach (string irStr in candidateList)
            {
                if (ClsCalculation.ToDecimal(irStr) >= ctMinCurrent)
                {
                    ClsChartCandidate newData = new ClsChartCandidate() { Text = irStr, Value = irStr };
                    retVal.Add(newData);
                }
            }

            return retVal;
        }

        //[ID2018-1315][ID2018-1416] 新規プロジェクトのコピー時の不具合対応
        /// <summary>
        /// 図データ保存時に計算後その他の情報で行ったレイアウト変更を反映する
        /// </summary>
        private void UpdateViewWithUncalculatedWithoutChart()
        {
            // Without a project or its diagram settings there is nothing to reset, so the ribbon
            // and alerts are also left as they are.
            if (mNewProjectInfo == null || mNewProjectInfo.DiagramSetting == null) return;

            // The selection type and result are cleared in both the saved diagram settings and the
            // ribbon, and the display switches to setting values. The view therefore no longer
            // shows calculated model-selection output.
            mNewProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
            mRibbonViewModel.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            mRibbonViewModel.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;

            // The ribbon view model has to be refreshed for the changed selection and display type
            // to show.
            mRibbonViewModel.UpdateProgress();

            //[ID3014] モデル選定計算未実行だとエラーになる
            if (mAlertViewModel.Alerts.Find(x => x.AlertType == ClsAlertViewRecord.E_ALERT_TYPE.E_CALCULATION_ALERT) == null)
            {
                // A calculation alert is added only when none of that type is present. Calling
                // this repeatedly leaves a single such alert rather than stacking copies.
                ClsAlertViewRecord tmpRecord = CreateRecordWithCalculationAlert();
                mAlertViewModel.AddAlert(tmpRecord);

                mAlertViewModel.UpdateProgress();
            }
        }
        #endregion
        #region 系統図計算処理関数

        /// <summary>
        /// デバイスが集計対象かチェックする。
        /// </summary>
        /// <param name="type">デバイスタイプ</param>
        /// <param name="subType">デバイスサブタイプ</param>
        /// <param name="mainId">デバイスのメインID</param>
        /// <param name="subId">デバイスのサブID</param>
        /// <returns>集計対象か否か</returns>
        private bool IsTargetForParameterCheck(E_DEVICE_TYPES type, string subType, string mainId, string subId)
        {
            // 対象のデバイスであるか
            bool bIsTarget = false;

            // The decision rests only on the control type that the data controller reports for
            // this type, subtype and ID combination. No parameter value is inspected here.
            E_CONTROL_TYPE cType = mDataController.GetParameterControlType(type, subType, mainId, subId);
            // Only the text, combo and blank-allowed number controls count. Every other
            // control type is excluded from the check.
            if (cType == E_CONTROL_TYPE.E_TYPE_TEXT ||
                cType == E_CONTROL_TYPE.E_TYPE_COMBO ||
                cType == E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT) //[ID3350]
            {
                bIsTarget = true;
            }

            return bIsTarget;
        }

        /// <summary>
        /// 部品情報の属性比較処理を行う。
        /// </summary>
        /// <param name="srcValue">元の値</param>
        /// <param name="destValue">先の値</param>
        /// <returns>判定結果</returns>
        private bool CheckPartsParameterValueCompared(string srcValue, string destValue)
        {
            bool result = false;

            // When both strings convert to decimals they are compared numerically, so "1.0" and
            // "1" match. Otherwise ordinary string equality applies, so "abc" equals only "abc",
            // and two nulls are equal.
            if (ClsCalculation.IsEnableToDecimal(srcValue) && ClsCalculation.IsEnableToDecimal(destValue))
            {
                // 数値比較
                result = (ClsCalculation.ToDecimal(srcValue) == ClsCalculation.ToDecimal(destValue));
            }
            else
            {
                result = (srcValue == destValue);
            }

            return result;
        }

        /// <summary>
        /// モータ負荷以外のブレーカについて、モデル選定の定格電流最大チェック
        /// </summary>
        /// <returns>true..問題なし,false..定格電流大の発生</returns>
        private bool CheckConsistencyOtherThanMotor()
        {
            // The result stays true unless at least one non-motor breaker shows a changed rating.
            bool retVal = true;

            //デバイスの中で、ブレーカに限定して定格電流をチェックする
            List<ClsDeviceInfo> deviceList = mModelMapEx.GetDevices(E_DEVICE_TYPES.E_BREAKER);
            // Only breaker devices are visited. Breakers whose parent module is a motor are
            // skipped entirely.
            foreach (ClsDeviceInfo deviceInfo in deviceList)
            {
                if (deviceInfo.ParentModule.Type != E_MODULE_TYPES.E_MOTOR)
                {
                    ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                    // This is a plain string comparison, so "100" and "100.0" count as different.
                    // A snapshot of exactly "0" is ignored. The snapshot is resynchronised on
                    // detection, so an immediate second call with no further change returns true.
                    if (breakerInfo != null
                        && breakerInfo.TemporaryRatedCurrent != "0"
                        && breakerInfo.TemporaryRatedCurrent != breakerInfo.RatedCurrent)
                    {
                        // [ID1902034] 定格電流が下駄を履いています。
                        breakerInfo.TemporaryRatedCurrent = breakerInfo.RatedCurrent;
                        retVal = false;
                    }
                }
            }

            return retVal;
        }

        //[ID1902035]推奨するモデルが存在しない場合にはトップが抜けてもエラーに
        /// <summary>
        /// ブレーカモデル選定で選んだモデル（推奨一番）から定格電流の方を補完するルーチン
        /// </summary>
        /// <param name="deviceInfo">対象デバイス情報</param>
        /// <param name="selectList">ブレーカモデル選定の結果</param>
        /// <returns>Trueなら補完成功・Falseなら推奨一番・推奨２番共に定格電流が取れない結果となり致命的な失敗</returns>
        private bool SetRatedCurrentOfSelected(ClsDeviceInfo deviceInfo, List<ClsBreakerSelectionTableInfo> selectList)
        {
            // The result defaults to true. A device that is not a breaker returns true without any
            // change.
            bool result = true;
            ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
            if (breakerInfo != null)
            {
                // A null or empty selection list is the only failure path; it adds a selection
                // alert and returns false.
                if (selectList != null && selectList.Count > 0)
                {
                    // An unlocked model takes its rating from the first row, so the list order
                    // decides the recommended rating. The minimum rating mirrors it.
                    if (CheckLocked(breakerInfo, "MODELNAME") == false)
                    {
                        breakerInfo.RatedCurrent = selectList.FirstOrDefault().RatedCurrent.ToString();
                        breakerInfo.MinRatedCurrent = breakerInfo.RatedCurrent;
                    }
                    // Capacity, kind and adjustable type are copied from the row whose model type
                    // equals the breaker's current model name, which may be a locked model rather
                    // than the first row. With no matching row these fields keep their previous
                    // values. The cascade capacity is copied only for cascade breaking.
                    ClsBreakerSelectionTableInfo target = selectList.Find(rec => rec.ModelType == breakerInfo.ModelName);
                    if (target != null)
                    {
                        breakerInfo.BreakingCapacity = target.BreakingCapacity.ToString();
                        breakerInfo.Kind = target.Kind.ToString();
                        if (breakerInfo.IsCascadeBreaking == true)
                        {
                            breakerInfo.CascadeBreakingCapacity = target.CascadeBreakingCapacity.ToString();
                        }
                        breakerInfo.MechanicalAdjustableType = target.MechanicalAdjustableType;
                    }
                }
                else
                {
                    /* [ID1902016]
                     * 推奨するブレーカのモデルが見つかりませんでした。 <br/>ブレーカを選びなおす必要があります。*/
                    AddSelectionAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL, breakerInfo.ParentModule.DispName, breakerInfo.DispName, "ID1902016");
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// モータ寄与分計算処理開始
        /// </summary>
        private void CalcMotorContributionForGenerator()
        {
            // Every motor device in the diagram is collected once and used by all three loops
            // below.
            List<ClsDeviceInfo> allMotorList = mModelMapEx.GetDevices(E_DEVICE_TYPES.E_MOTOR);

            // モータの寄与分と皮相電力を初期化する
            foreach (ClsDeviceInfo deviceInfo in allMotorList)
            {
                // Both motor fields are cleared before any early return. Motors skipped below
                // therefore end with empty strings rather than values left from an earlier run.
                ClsMotorInfo motorInfo = deviceInfo as ClsMotorInfo;
                if (motorInfo != null)
                {
                    motorInfo.ContributionForGenerator = string.Empty;
                    motorInfo.ApparentPowerForGenerator = string.Empty;
                }
            }

            // 他の動力供給元があった場合、モータの寄与分計算を行わない
            if (mModelMapEx.GetModules(E_MODULE_TYPES.E_MV_SUPPLY).Count > 0)
            {
                // Any MV supply module means no contribution is calculated, and the fields stay
                // cleared.
                return;
            }

            // モータがなかった場合
            if (mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR).Count == 0)
            {
                return;
            }

            List<ClsModuleInfo> motorModules = mModelMapEx.GetModules(E_MODULE_TYPES.E_MOTOR);

            //寄与分計算対象モータとそれ以外
            List<ClsModuleInfo>      NecessityOfCalcMotor = new List<ClsModuleInfo>();
            List<ClsModuleInfo> NotNecessityOfCalcMotor   = new List<ClsModuleInfo>();

            // Motor modules are split by their contribution flag. The second list lets the
            // single-motor shortcut below see motors that are present but not counted.
            NecessityOfCalcMotor.AddRange(motorModules.FindAll(m => ((ClsMotorInfo)m.GetDevice(E_DEVICE_TYPES.E_MOTOR)).IsNecessityOfCalcForContribution));
            NotNecessityOfCalcMotor.AddRange(motorModules.FindAll(m => !((ClsMotorInfo)m.GetDevice(E_DEVICE_TYPES.E_MOTOR)).IsNecessityOfCalcForContribution));

            // 対象モータが0の場合
            if (NecessityOfCalcMotor.Count == 0)
            {
                return;
            }

            // 対象モータが1個＆対象外モータ、一般負荷、力率補正器がない場合
            if (NecessityOfCalcMotor.Count == 1 &&
                NotNecessityOfCalcMotor.Count == 0 &&
                mModelMapEx.GetModules(E_MODULE_TYPES.E_GENERAL_LOAD).Count == 0 &&
                mModelMapEx.GetModules(E_MODULE_TYPES.E_CAPACITOR_BANK).Count == 0)
            {
                // A single flagged motor with no other motors, general loads or capacitor banks
                // anywhere gets no contribution.
                return;
            }

            // 変数の初期化
            decimal dRefePower = mDataController.SystemSettings.ReferenceCapacity;

            // Power factor, efficiency and demand rate come from the system settings. These same
            // three values feed both the apparent power and the contribution calculations.
            decimal dAssumedPowerFactor = mDataController.SystemSettings.PowerFactor;
            decimal dEfficiency         = mDataController.SystemSettings.Efficiency;
            decimal dDemandRate         = mDataController.SystemSettings.DemandRate;

            // モータの皮相電力を計算する
            foreach (ClsDeviceInfo deviceInfo in allMotorList)
            {
                // Apparent power is computed for every motor, flagged or not. This must finish
                // before the next loop, because that loop sums the apparent power of sibling
                // motors through GetMotorTotalApparentPowerForGenerator.
                ClsMotorInfo motorInfo = deviceInfo as ClsMotorInfo;
                if (motorInfo == null)
                    continue;

                decimal dOuput = ClsCalculation.ToDecimal(motorInfo.PowerOutput);
                decimal dTemp = ClsCalculation.CalcMotorApparentPowerForGenerator(dOuput, dAssumedPowerFactor, dEfficiency, dDemandRate);
                motorInfo.ApparentPowerForGenerator = dTemp.ToString();
            }

            // モータの寄与分を求めて、デバイス情報に設定する
            foreach (ClsDeviceInfo deviceInfo in allMotorList)
            {
                // The totals are reset for each motor, because each motor is judged against its
                // own main supply.
                decimal dMotorTotalOuput = 0;
                decimal dTransformerTotalCapacity = 0;
                decimal dMotorTotalApparentPowerForGenerator = 0;

                ClsMotorInfo motorInfo = deviceInfo as ClsMotorInfo;
                if (motorInfo == null)
                    continue;

                // ------------------ 計算判定 ------------------
                List<ClsModuleInfo> mainSupplyList = mModelMapEx.GetMainSupplyModules(deviceInfo);
                // Only the first main supply module supplies the destination lists. A motor with
                // no main supply keeps an empty contribution.
                ClsModuleInfo mainSupplyModuleInfo = mainSupplyList.FirstOrDefault();

                if (mainSupplyModuleInfo == null)
                    continue;

                // Motors fed from this supply are split by flag so that the same single-motor
                // shortcut can be applied per supply.
                List<ClsModuleInfo> destMotorList       = mainSupplyModuleInfo.GetDestModules(E_MODULE_TYPES.E_MOTOR);
                List<ClsModuleInfo> necessityDestMotors = new List<ClsModuleInfo>();
                List<ClsModuleInfo> silentDestMotors    = new List<ClsModuleInfo>();

                necessityDestMotors.AddRange(destMotorList.FindAll(d => ((ClsMotorInfo)d.GetDevice(E_DEVICE_TYPES.E_MOTOR)).IsNecessityOfCalcForContribution));
                silentDestMotors.AddRange(destMotorList.FindAll(d => !((ClsMotorInfo)d.GetDevice(E_DEVICE_TYPES.E_MOTOR)).IsNecessityOfCalcForContribution));

                // 対象モータが1個＆対象外モータ、変圧器、一般負荷、力率補正器がない場合
                if (necessityDestMotors.Count == 1 &&
                    silentDestMotors.Count == 0 &&
                    mainSupplyModuleInfo.GetDestModules(E_MODULE_TYPES.E_LV_TRANSFORMER).Count == 0 &&
                    mainSupplyModuleInfo.GetDestModules(E_MODULE_TYPES.E_GENERAL_LOAD).Count == 0 &&
                    mainSupplyModuleInfo.GetDestModules(E_MODULE_TYPES.E_CAPACITOR_BANK).Count == 0)
                {
                    // A lone flagged motor on a supply with no other motors, LV transformers,
                    // general loads or capacitor banks is skipped and keeps an empty contribution.
                    continue;
                }

                // 計算に用いる情報を集計する
                dMotorTotalOuput = GetMotorTotalOutput(mainSupplyModuleInfo);

                // The contribution is needed if the flagged motors' total output exceeds 100.
                // Otherwise it is needed when 15% of the summed transformer and generator capacity
                // is below the flagged motors' total apparent power. Example: a capacity of 500
                // gives 75, so an apparent total of 80 sets the flag and 70 does not. The capacity
                // is not summed at all when the output already exceeds 100.
                bool bIsNecessity = false;

                // モータの総出力を100と比較
                if (100M < dMotorTotalOuput)
                {
                    bIsNecessity = true;
                }
                else
                {
                    // 系統図の組み合わせで計算式を変更
                    foreach (ClsModuleInfo moduleInfo in mainSupplyList)
                    {
                        // Only LV transformer and generator modules add capacity, each from the
                        // last device of that kind in the module. Other module types add 0.
                        decimal dTemp = 0;
                        switch (moduleInfo.Type)
                        {
                        case E_MODULE_TYPES.E_LV_TRANSFORMER:
                            dTemp = ClsCalculation.ToDecimal(((ClsTransformerInfo)moduleInfo.GetDevices(E_DEVICE_TYPES.E_TRANSFORMER).LastOrDefault()).Capacity);
                            break;

                        case E_MODULE_TYPES.E_GENERATOR:
                            dTemp = ClsCalculation.ToDecimal(((ClsGeneratorInfo)moduleInfo.GetDevices(E_DEVICE_TYPES.E_GENERATOR).LastOrDefault()).Capacity);
                            break;
                        }

                        //変圧器か発電機の容量を合計
                        dTransformerTotalCapacity += dTemp;
                    }

                    //モータの皮相電力を計算する
                    dMotorTotalApparentPowerForGenerator = GetMotorTotalApparentPowerForGenerator(mainSupplyModuleInfo);

                    //変圧器の容量＊１５％ < "(一次側モータ+寄与分計算対象外の二次側モータ)の合計皮相電力
                    if (dTransformerTotalCapacity * 0.15M < dMotorTotalApparentPowerForGenerator)
                    {
                        bIsNecessity = true;
                    }
                }

                // モータ寄与分計算
                decimal dResult = ClsCalculation.CalcMotorContributionForGenerator(
                    bIsNecessity,
                    ClsCalculation.ToDecimal(motorInfo.SecondaryVoltage),
                    ClsCalculation.ToDecimal(motorInfo.PowerOutput),
                    dRefePower,
                    dAssumedPowerFactor,
                    dEfficiency,
                    dDemandRate
                );
                // The calculation runs and is stored as a string whether or not the flag was set,
                // because the flag is passed into the calculation itself.
                motorInfo.ContributionForGenerator = dResult.ToString();
            }
        }

        /// <summary>
        /// 二次側モータの皮相電力合計値を取得
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns>合計値</returns>
        private decimal GetMotorTotalApparentPowerForGenerator(ClsModuleInfo moduleInfo)
        {
            // Feeder destinations are followed recursively, and flagged motors add their stored
            // apparent power. All other module types, and paths excluded by
            // GetDestModulesWithoutCC, add nothing. Example: supply → feeder → flagged motor "10"
            // and unflagged motor "5" gives 10.
            decimal dResult = 0;

            decimal dTemp = 0;

            foreach (ClsModuleInfo destInfo in moduleInfo.GetDestModulesWithoutCC())
            {
                switch (destInfo.Type)
                {
                case E_MODULE_TYPES.E_FEEDER:
                        {
                            dTemp = GetMotorTotalApparentPowerForGenerator(destInfo);
                            dResult += dTemp;
                        }
                        break;

                case E_MODULE_TYPES.E_MOTOR:
                        {
                            ClsMotorInfo motorInfo = destInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                            //寄与分計算対象外のモータはカウントしない
                            if (motorInfo != null && motorInfo.IsNecessityOfCalcForContribution == true)
                            {
                                dTemp = ClsCalculation.ToDecimal(motorInfo.ApparentPowerForGenerator);
                                dResult += dTemp;
                            }
                        }
                        break;
                }
            }

            return dResult;
        }

        /// <summary>
        /// 二次側モータの合計出力を取得
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        /// <returns>合計値</returns>
        private decimal GetMotorTotalOutput(ClsModuleInfo moduleInfo)
        {
            // This mirrors the apparent power sum but adds PowerOutput. The recursion through
            // feeders and the flag filter are the same, so the two totals cover the same set of
            // motors.
            decimal dResult = 0;

            decimal dTemp = 0;

            foreach (ClsModuleInfo destInfo in moduleInfo.GetDestModulesWithoutCC())
            {
                switch (destInfo.Type)
                {
                case E_MODULE_TYPES.E_FEEDER:
                        {
                            dTemp = GetMotorTotalOutput(destInfo);
                            dResult += dTemp;
                        }
                        break;

                case E_MODULE_TYPES.E_MOTOR:
                        {
                            ClsMotorInfo motorInfo = destInfo.GetDevice(E_DEVICE_TYPES.E_MOTOR) as ClsMotorInfo;
                            //寄与分計算対象外のモータはカウントしない
                            if (motorInfo != null && motorInfo.IsNecessityOfCalcForContribution == true)
                            {
                                dTemp = ClsCalculation.ToDecimal(motorInfo.PowerOutput);
                                dResult += dTemp;
                            }
                        }
                        break;
                }
            }

            return dResult;
        }

        /// <summary>
        /// デバイス配下のモータの寄与分合計
        /// </summary>
        /// <param name="deviceInfo">対象デバイス情報</param>
        /// <returns>モータの寄与分合計</returns>
        private decimal GetTotalMotorContribution(ClsDeviceInfo deviceInfo)
        {
            // The contributions of the flagged motors fed through this device are summed, and the
            // total is returned divided by 1000.
            decimal dResult = 0;

            // 集計対象のモジュール種別
            List<E_MODULE_TYPES> moduleTypeList = new List<E_MODULE_TYPES> { E_MODULE_TYPES.E_MOTOR };

            // For a generator or MV supply device, the main supply is found through the first
            // device of the module's first conductor destination. For every other device it is
            // found from the device directly. If none is found, the result is 0.
            ClsModuleInfo parentModule = null;

            if (deviceInfo.ParentModule.Type == E_MODULE_TYPES.E_GENERATOR ||
                deviceInfo.ParentModule.Type == E_MODULE_TYPES.E_MV_SUPPLY)
            {
                ClsModuleInfo destModule = deviceInfo.ParentModule.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR).FirstOrDefault();

                if (destModule != null)
                {
                    ClsDeviceInfo destDevice = destModule.GetFirstDevice();
                    parentModule = mModelMapEx.GetMainSupplyModules(destDevice).FirstOrDefault();
                }
            }
            else
            {
                parentModule = mModelMapEx.GetMainSupplyModules(deviceInfo).FirstOrDefault();
            }

            if (parentModule == null)
            {
                return dResult;
            }

            // All motor modules in the circuit under the main supply are gathered, and unflagged
            // motors are removed before the per-type exclusions below.
            List<ClsModuleInfo> allDestModuleList = mModelMapEx.GetDestDevicesInCircuitWithoutCC(parentModule, moduleTypeList);
            allDestModuleList.RemoveAll(target => !(((ClsMotorInfo)target.GetDevice(E_DEVICE_TYPES.E_MOTOR)).IsNecessityOfCalcForContribution));

            List<ClsModuleInfo> excludedMotorList = new List<ClsModuleInfo>();

            // Generator: only the module's last device keeps the list. LV transformer: a device
            // feeding the module's transformer loses the motors under its own module, and
            // otherwise only the last device keeps the list. MV supply: always 0. Motor: its own
            // module is removed, and a device on an inverter route gets 0. Conductor and coupling
            // keep everything. Any other type loses the motors under its own module.
            switch (deviceInfo.ParentModule.Type)
            {
            case E_MODULE_TYPES.E_GENERATOR:
                if (!deviceInfo.ParentModule.GetLastDevice().Equals(deviceInfo))
                {
                    allDestModuleList.Clear();
                }
                break;

            case E_MODULE_TYPES.E_LV_TRANSFORMER:
                ClsDeviceInfo transormerInfo = deviceInfo.ParentModule.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER);
                List<ClsDeviceInfo> destDevList = deviceInfo.GetDestDevices(E_DEVICE_TYPES.E_TRANSFORMER);
                bool isSet = destDevList.Exists(item => item.DeviceKey == transormerInfo.DeviceKey);

                if (isSet)
                {
                    excludedMotorList = mModelMapEx.GetDestDevicesInCircuitWithoutCC(deviceInfo.ParentModule, moduleTypeList);

                    allDestModuleList.RemoveAll(item => excludedMotorList.Contains(item));
                }
                else
                {
                    if (!deviceInfo.ParentModule.GetLastDevice().Equals(deviceInfo))
                    {
                        allDestModuleList.Clear();
                    }
                }
                break;

            case E_MODULE_TYPES.E_MV_SUPPLY:
                allDestModuleList.Clear();
                break;

            case E_MODULE_TYPES.E_MOTOR:

                allDestModuleList.RemoveAll(item => item.ModuleKey == deviceInfo.ParentModule.ModuleKey);

                if (deviceInfo.CheckDeviceOnInverterRoute())
                {
                    allDestModuleList.Clear();
                }
                break;

            case E_MODULE_TYPES.E_CONDUCTOR:
            case E_MODULE_TYPES.E_COUPLING:
                break;

            default:
                excludedMotorList = mModelMapEx.GetDestDevicesInCircuitWithoutCC(deviceInfo.ParentModule, moduleTypeList);

                allDestModuleList.RemoveAll(item => excludedMotorList.Contains(item));

                break;
            }

            // Only the first motor device in each module is read, and a null conversion result is
            // skipped.
            foreach (ClsModuleInfo destInfo in allDestModuleList)
            {
                //モータの中に集結 ここまでにフィーダは含めない
                ClsMotorInfo motorInfo = destInfo.GetDevices(E_DEVICE_TYPES.E_MOTOR).FirstOrDefault() as ClsMotorInfo;
                if (motorInfo != null)
                {
                    dResult = decimal.Add(dResult, ClsCalculation.ToDecimal(motorInfo.ContributionForGenerator));
                }
            }

            // Example: contributions "1500" and "2500" sum to 4000, and dividing by 1000 returns
            // 4.
            dResult = decimal.Divide(dResult, 1000);

            return dResult;
        }

        /// <summary>
        /// 電圧降下計算処理
        /// </summary>
        /// <returns>true:電圧降下率計算OK false:NG</returns>
        private bool CheckVoltageDrop()
        {
            // The main route runs first with downstream module search on. It starts from base 0,
            // dropped voltage 0 and 100%, values that are replaced once a generator or transformer
            // is reached.
            bool bRes = true;

            //一番最初に見つかったのメイン動力供給元からやってくる線を回るようにします。
            //ここでは入力基準電圧をセットする。
            ClsModuleInfo rootModule = mModelMapEx.GetPrimarySupplyInMainArea();
            ClsDeviceInfo  tmpChkDev = rootModule.GetFirstDevice();
            bRes = CheckVoltageDropWithStartDevice(true ,//Trueの場合、メイン動力供給源から枝で分かれた次のモジュールを総当たりで再帰処理する。
                                                   tmpChkDev, 
                                                   0.000M,
                                                   0.000M,
                                                   100.000M,
                                                   true);

            // A failure on the main route returns at once, and the other sources are not
            // processed.
            if (!bRes) return bRes;

            //動力供給源と発電機を探す
            List<ClsDeviceInfo> tmpChkDevList = mModelMapEx.GetDevices().FindAll(p =>     p.Type == E_DEVICE_TYPES.E_SOURCE 
                                                                                   || p.Type == E_DEVICE_TYPES.E_GENERATOR);

            //すでに実施済みのモジュールは削除してみる
            tmpChkDevList.RemoveAll(p => p.DeviceKey == tmpChkDev.DeviceKey);


            //まだ残ってれば、それらもすべて見つける
            foreach (ClsDeviceInfo curDevice in tmpChkDevList)
            {
                // Each remaining source or generator is walked with module search off. Every one
                // is processed even after a failure, and the overall result is false if any of
                // them failed.
                if(CheckVoltageDropWithStartDevice(false ,//ここは、他の動力供給源から来るのでメイン動力供給元の配下は探さない。
                                                   curDevice, 
                                                   0.000M,
                                                   0.000M,
                                                   100.000M,
                                                   true)==false)
                {
                    bRes = false;
                }
            }

            return bRes;
        }

        /// <summary>
        /// 電圧降下計算処理　対象デバイス判定関数
        /// </summary>
        /// <param name="nextModuleSearch">Trueなら再帰処理でひとつ先のモジュールも再帰的に処理する。</param>
        /// <param name="targetDevice">対象デバイス</param>
        /// <param name="startBaseVoltage">計算元入力基準電圧</param>
        /// <param name="startDroppedVoltage">計算元電圧降下後の電圧</param>
        /// <param name="startDroppedVoltageRoundPercentage">計算元電圧降下率</param>
        /// <param name="checkSystemVoltageDrop">系統電圧降下モードか否か</param>
        /// <returns>trueの場合は正常終了、falseの場合は異常終了</returns>
        private bool CheckVoltageDropWithStartDevice(bool    nextModuleSearch,
                                                     ClsDeviceInfo targetDevice, 
                                                     decimal startBaseVoltage, 
                                                     decimal startDroppedVoltage,
                                                     decimal startDroppedVoltageRoundPercentage,
                                                     bool    checkSystemVoltageDrop)
        {
            bool bRes = true;
            // The flag passed to children starts as the incoming one. A generator or transformer
            // turns it on, and a failed route check on a cable turns it off. The route alert
            // therefore fires on the first failing cable of a path until the next generator or
            // transformer re-enables it.
            bool bCheckSysVolDrop   = checkSystemVoltageDrop;

            //変更時の元にするデータ
            decimal inputBaseVoltage              = startBaseVoltage;
            // The "before" values keep what arrived from upstream. For cables they stay unchanged
            // while droppedVoltage and its percentage take the newly computed values.
            decimal beforeDroppedVoltage          = startDroppedVoltage;
            decimal beforeDroppedVoltageRoundPercentage = startDroppedVoltageRoundPercentage;

            //変更後のデータ
            decimal droppedVoltage = startDroppedVoltage;
            decimal droppedVoltageRoundPercentage = startDroppedVoltageRoundPercentage;

            switch (targetDevice.Type)
            {
                case E_DEVICE_TYPES.E_GENERATOR:
                    //[ID3011][ID3012] 発電機の下流にも電圧降下が出るように対処
                    bCheckSysVolDrop = true;
                    // A generator restarts the base at its own voltage and 100%, and also
                    // re-enables the route check for everything downstream.
                    SetGeneratorVoltageDrop(targetDevice, ref inputBaseVoltage, ref beforeDroppedVoltage, ref beforeDroppedVoltageRoundPercentage, ref droppedVoltage, ref droppedVoltageRoundPercentage);
                    break;

                case E_DEVICE_TYPES.E_TRANSFORMER:
                    bCheckSysVolDrop = true;
                    // A transformer restarts the base. Depending on its parent module it may also
                    // leave the values unchanged.
                    SetTransformerVoltageDrop(targetDevice, ref inputBaseVoltage, ref beforeDroppedVoltage, ref beforeDroppedVoltageRoundPercentage, ref droppedVoltage, ref droppedVoltageRoundPercentage);
                    break;

                case E_DEVICE_TYPES.E_LV_CABLE:
                    // A failed load current lookup stops this branch and returns false. Devices
                    // downstream of this cable are not visited, and the parent loop stops its
                    // remaining siblings.
                    if (!SetLVCableVoltageDrop(targetDevice, ref inputBaseVoltage, ref beforeDroppedVoltage, ref beforeDroppedVoltageRoundPercentage, ref droppedVoltage, ref droppedVoltageRoundPercentage))
                    {
                        bRes = false;
                        return bRes;
                    }

                    //系統電圧降下のチェック
                    if (checkSystemVoltageDrop && !CheckRouteVoltageDrop(targetDevice))
                    {
                        // The route check uses the incoming flag rather than the local copy, so a
                        // generator or transformer earlier on this path is what enables it.
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION, targetDevice.ParentModule.DispName, targetDevice.DispName, "ID1902047");
                        bCheckSysVolDrop = false;
                    }

                    //機器電圧降下のチェック
                    if (!CheckDeviceVoltageDrop(beforeDroppedVoltageRoundPercentage, targetDevice))
                    {
                        // The device check uses the incoming percentage together with the cable.
                        // It runs regardless of the route flag, so an alert can repeat on every
                        // cable below.
                        AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION, targetDevice.ParentModule.DispName, targetDevice.DispName, "ID1902048");
                    }
                    break;

                case E_DEVICE_TYPES.E_INV_CABLE:
                        {
                            // Only inverter cables fed by an inverter compute a new drop and run
                            // the same two checks as LV cables. Other inverter cables display and
                            // pass down the incoming values unchanged.
                            if (targetDevice is ClsInvCableInfo && ((ClsInvCableInfo)targetDevice).IsInputByInverter)
                            {
                                if (!SetInverterCableVoltageDrop(targetDevice, ref inputBaseVoltage, ref beforeDroppedVoltage, ref beforeDroppedVoltageRoundPercentage, ref droppedVoltage, ref droppedVoltageRoundPercentage))
                                {
                                    bRes = false;
                                    return bRes;
                                }

                                //系統電圧降下のチェック
                                if (checkSystemVoltageDrop && !CheckRouteVoltageDrop(targetDevice))
                                {
                                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION, targetDevice.ParentModule.DispName, targetDevice.DispName, "ID1902047");
                                    bCheckSysVolDrop = false;
                                }

                                //機器電圧降下のチェック
                                if (!CheckDeviceVoltageDrop(beforeDroppedVoltageRoundPercentage, targetDevice))
                                {
                                    AddAlert(ClsAlertViewRecord.E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION, targetDevice.ParentModule.DispName, targetDevice.DispName, "ID1902048");
                                }
                            }
                            else
                            {
                                // The pass-through display shows the incoming dropped voltage
                                // rounded to three decimals and the incoming percentage.
                                targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
                                targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");
                            }
                        }
                    break;

                default:
                    // Any other device type shows the incoming values and passes them to its
                    // children unchanged.
                    targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
                    targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");
                    break;
            }

            //デバイスに設定完了後、単独起動モードなら処理を終える
            if (!nextModuleSearch && (targetDevice.ParentModule.GetLastDevice().DeviceKey == targetDevice.DeviceKey)) return bRes;

            // The return just above ends a run with module search off at the last device of a
            // module, so secondary runs do not cross into the next module. Each child receives
            // this device's base and dropped values and the child flag.
            List<ClsDeviceInfo> destDeviceList = targetDevice.GetDestDevicesWithoutCC();
            foreach (ClsDeviceInfo destDevice in destDeviceList)
            {
                //デバイスの配下を再帰的に終端点まで行きます。
                if (CheckVoltageDropWithStartDevice(nextModuleSearch,
                                                    destDevice,
                                                    inputBaseVoltage,
                                                    droppedVoltage,
                                                    droppedVoltageRoundPercentage,
                                                    bCheckSysVolDrop) == false)
                {
                    // The first failing child stops the loop, so later siblings are not processed.
                    bRes = false;
                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// 発電機の電圧降下設定
        /// </summary>
        /// <param name="targetDevice">対象デバイス</param>
        /// <param name="inputBaseVoltage">入力基準電圧</param>
        /// <param name="beforeDroppedVoltage">変更前の電圧降下後の電圧</param>
        /// <param name="beforeDroppedVoltageRoundPercentage">変更前の電圧降下率</param>
        /// <param name="droppedVoltage">電圧降下後の電圧</param>
        /// <param name="droppedVoltageRoundPercentage">電圧降下率</param>
        private void SetGeneratorVoltageDrop(ClsDeviceInfo targetDevice,
                                             ref decimal inputBaseVoltage,
                                             ref decimal beforeDroppedVoltage,
                                             ref decimal beforeDroppedVoltageRoundPercentage,
                                             ref decimal droppedVoltage,
                                             ref decimal droppedVoltageRoundPercentage)
        {
            // A device that is not a generator leaves all five values untouched. A generator sets
            // the base, before and dropped voltages to its own voltage and both percentages to
            // 100.
            ClsGeneratorInfo gr_device = targetDevice as ClsGeneratorInfo;
            if (gr_device != null)
            {
                //発電機から出てる線上の機器は、発電機の定格出力電圧をもとに各デバイスの電圧降下率計算を行う
                inputBaseVoltage = ClsCalculation.ToDecimal(gr_device.Voltage);
                beforeDroppedVoltage = ClsCalculation.ToDecimal(gr_device.Voltage);
                beforeDroppedVoltageRoundPercentage = 100.000M;
                droppedVoltage = ClsCalculation.ToDecimal(gr_device.Voltage);
                droppedVoltageRoundPercentage = 100.000M;
                targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
                targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");
            }
        }

        /// <summary>
        /// 変圧器の電圧降下設定
        /// </summary>
        /// <param name="targetDevice">対象デバイス</param>
        /// <param name="inputBaseVoltage">入力基準電圧</param>
        /// <param name="beforeDroppedVoltage">変更前の電圧降下後の電圧</param>
        /// <param name="beforeDroppedVoltageRoundPercentage">変更前の電圧降下率</param>
        /// <param name="droppedVoltage">電圧降下後の電圧</param>
        /// <param name="droppedVoltageRoundPercentage">電圧降下率</param>
        private void SetTransformerVoltageDrop(ClsDeviceInfo targetDevice,
                                               ref decimal inputBaseVoltage,
                                               ref decimal beforeDroppedVoltage,
                                               ref decimal beforeDroppedVoltageRoundPercentage,
                                               ref decimal droppedVoltage,
                                               ref decimal droppedVoltageRoundPercentage)
        {
            // The device must be a transformer, and its parent module decides the handling. Under
            // an MV supply all values restart from the secondary voltage. Under an LV transformer
            // module the voltage is scaled from the incoming dropped voltage. Any other parent
            // changes nothing and does not write the display fields.
            ClsTransformerInfo trans = targetDevice as ClsTransformerInfo;
            if (trans != null)
            {
                switch (targetDevice.ParentModule.Type)
                {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        {
                            //メイン動力供給元配下のトランスでは、変圧器の二次側定格電圧を用いて計算する。
                            inputBaseVoltage = ClsCalculation.ToDecimal(trans.SecondaryVoltage);
                            // Under an MV supply, the upstream dropped voltage is discarded and
                            // the base restarts at the rated secondary voltage.
                            beforeDroppedVoltage = ClsCalculation.ToDecimal(trans.SecondaryVoltage);
                            beforeDroppedVoltageRoundPercentage = 100.000M;
                            droppedVoltage = ClsCalculation.ToDecimal(trans.SecondaryVoltage);
                            droppedVoltageRoundPercentage = 100.000M;
                            targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
                            targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");
                        }
                        break;

                    case E_MODULE_TYPES.E_LV_TRANSFORMER:
                        {
                            //（電源一次側（上流側）基準電圧で計算する。）
                            //１．入力基準電圧　= 前段の２．電圧降下後の基準電圧
                            decimal powerBaseVoltage = ClsCalculation.ToDecimal(trans.SecondaryVoltage);   //変圧器の定格二次電圧
                            decimal poweratingVoltageFirst = ClsCalculation.ToDecimal(trans.PrimaryVoltage);//変圧器の定格一次電圧

                            //２．電圧降下後の基準電圧　= （１．入力基準電圧 × 変圧器の定格二次電圧） ÷ 変圧器の定格一次電圧
                            decimal powerSecondarySideVoltageDrop = ClsCalculation.ToDecimal(trans.SecondaryVoltage); //変圧器の定格二次電圧

                            //計算していきます。
                            powerSecondarySideVoltageDrop = ClsCalculation.CalcTransformerSecondaryDropVoltage(beforeDroppedVoltage,   //電圧実値
                                                                                                               poweratingVoltageFirst,     //電圧実値
                                                                                                               powerSecondarySideVoltageDrop); //電圧実値

                            //デバイス情報に電圧降下率を入れていきます。
                            inputBaseVoltage = powerSecondarySideVoltageDrop;
                            // The scaled voltage becomes the new base, so percentages below this
                            // transformer are measured against it and restart at 100.
                            beforeDroppedVoltage = powerSecondarySideVoltageDrop;
                            beforeDroppedVoltageRoundPercentage = 100.000M;
                            droppedVoltage = powerSecondarySideVoltageDrop;
                            droppedVoltageRoundPercentage = 100.000M;
                            targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
                            targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 低圧ケーブルの電圧降下設定
        /// </summary>
        /// <param name="targetDevice">対象デバイス</param>
        /// <param name="inputBaseVoltage">入力基準電圧</param>
        /// <param name="beforeDroppedVoltage">変更前の電圧降下後の電圧</param>
        /// <param name="beforeDroppedVoltageRoundPercentage">変更前の電圧降下率</param>
        /// <param name="droppedVoltage">電圧降下後の電圧</param>
        /// <param name="droppedVoltageRoundPercentage">電圧降下率</param>
        /// <returns>負荷電流の取得結果</returns>
        private bool SetLVCableVoltageDrop(ClsDeviceInfo targetDevice,
                                           ref decimal inputBaseVoltage,
                                           ref decimal beforeDroppedVoltage,
                                           ref decimal beforeDroppedVoltageRoundPercentage,
                                           ref decimal droppedVoltage,
                                           ref decimal droppedVoltageRoundPercentage)
        {
            // The argument is converted to an LV cable without a null check before its fields are
            // read.
            ClsLVCableInfo LV_Device = targetDevice as ClsLVCableInfo;

            //相数
            string strSeibol = "1";
            // The phase argument is "1" unless the cable type is "0", in which case the cable's
            // wire count is used.
            if (LV_Device.CableType == "0")
            {
                //単線タイプのときだけ、線の数をもらう
                strSeibol = LV_Device.NumberOfWires;
            }

            //周波数
            string strFreqency  = mNewProjectInfo.ProjectParam.NetworkFrequency;

            //抵抗
            string strResist    = string.Empty;
            string strReactance = string.Empty;
            string strLoadCurrent = string.Empty;
            string strPoles     = string.Empty;                                                        //[ID1902038]系統図の線図用の電線本数と、電圧降下計算の相数

            strResist = LV_Device.ResistancePerMeterOfPhaseCable;
            strReactance = LV_Device.ReactancePerMeterOfPhaseCable;

            //相数
            if (LV_Device.ParentModule != null && LV_Device.ParentModule.Type == E_MODULE_TYPES.E_FEEDER && LV_Device.ParentModule.SubType == "VERTICAL_CONDUCTOR")
            {
                // Feeders of subtype VERTICAL_CONDUCTOR take the pole count from system earthing.
                // Every other cable takes it from the connected breaker.
                strPoles = LV_Device.NumberOfPolesBySystemEarthing;
            }
            else
            {
                strPoles = LV_Device.NumberOfPolesByConnectBreaker;
            }
            //[ID1902038]ここまで

            //負荷電流
            bool isCheck = GetCableLoadCurrentWithoutSaftyFactor(LV_Device, out strLoadCurrent);

            // The drop is computed even when the load current lookup failed. The display fields
            // are still written before false is returned. The computation starts from the incoming
            // dropped voltage, so drops accumulate cable by cable.
            droppedVoltage = ClsCalculation.CalcDroppedVoltage(beforeDroppedVoltage.ToString(),//計算値
                                                                strPoles,
                                                                strLoadCurrent,   //静的パラメータ（ケーブルのLenghKeisann_Lc結果より）
                                                                strResist,        //静的パラメータ（ケーブル）
                                                                strReactance,     //静的パラメータ（ケーブル）
                                                                strSeibol,        //静的パラメータ（ケーブル）
                                                                LV_Device.Length  //パラメータ
                                                               );

            //電圧降下率(%)=(1.入力基準電圧-2.電圧降下後の基準電圧)×100 / 1.入力基準電圧
            if (droppedVoltage < 0)
            {
                //負の値なら零を与える。
                droppedVoltage = 0.0000M;
            }
            // Negative results were clamped to zero above. Both voltages are rounded to three
            // decimals before the percentage is computed. The comparison is against
            // inputBaseVoltage, the base set by the last generator or transformer, so the
            // percentage is cumulative along the route.
            decimal inputCheckVoltage       = ClsCalculation.Round(inputBaseVoltage, 3);
            decimal droppedVoltageCheckTemp = ClsCalculation.Round(droppedVoltage, 3);

            droppedVoltageRoundPercentage = ClsCalculation.CalcDropVoltageRetentionPercentage(inputCheckVoltage, droppedVoltageCheckTemp);

            //【出力】４．電圧降下率[%]
            targetDevice.DispDroppedVoltage = ClsCalculation.Round(droppedVoltage, 3).ToString("F3");
            // The percentage is written with three decimals without further rounding, while the
            // voltage is rounded to three places first.
            targetDevice.DispRouteVoltageDropPercentage = droppedVoltageRoundPercentage.ToString("F3");

            // The returned flag reflects only the load current lookup, not whether the drop is
            // within any limit. Limit checks are left to the caller.
            return isCheck;
        }

        #endregion
    }
}
