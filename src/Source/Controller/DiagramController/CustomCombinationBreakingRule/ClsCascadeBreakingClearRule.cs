/*
 * Clears cascade breaking coordination from the breakers among a list of device keys. Whenever it
 * clears one, it also resets the project's diagram model selection type to E_NONE. The constructor
 * copies the keys and wraps the project's module map. Execute then walks the keys once and returns
 * a newly created result, or the inherited mRetVal unchanged when no project was given.
 */
using System.Collections.Generic;

using TelroVia.Source.Controller.DataController;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.SettingModel;

namespace TelroVia.Source.Controller.DiagramController.CustomCombinationBreakingRule
{
    /// <summary>
    /// カスケード遮断協調のクリア処理を格納したクラス
    /// </summary>
    public class ClsCascadeBreakingClearRule : ClsDiagramActionRule
    {
        private ClsProject mProjectInfo;
        private List<string> mDeviceKeyList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="deviceKeyList"></param>
        public ClsCascadeBreakingClearRule(ClsProject projectInfo, List<string> deviceKeyList)
        {
            mProjectInfo = projectInfo;
            if (mProjectInfo != null)
            {
                mModelMapEx = new ClsModuleMapEx(mProjectInfo.ModuleMap);
            }
            // The list is copied, so later changes to the caller's list do not affect Execute. A
            // null list makes this List constructor throw.
            mDeviceKeyList = new List<string>(deviceKeyList);
        }

        /// <summary>
        /// カスケード遮断協調のアクションルールの処理を起動
        /// </summary>
        /// <returns></returns>
        public override ClsResult Execute()
        {
            if (mProjectInfo == null)
            {
                return mRetVal;
            }

            // 接続経路上の各図記号からカスケード遮断協調を解除
            mRetVal = CancelCascadeBreaking(mDeviceKeyList);

            return mRetVal;
        }

        private ClsResult CancelCascadeBreaking(List<string> deviceKeyList)
        {
            ClsResult retVal = new ClsResult();

            foreach (string checkKey in deviceKeyList)
            {
                ClsDeviceInfo checkDeviceInfo = mModelMapEx.GetDevice(checkKey);
                ClsBreakerInfo breakerInfo = checkDeviceInfo as ClsBreakerInfo;
                // Keys that resolve to nothing or to a non-breaker fail the as cast and are
                // skipped. Breakers not currently in cascade coordination are skipped too.
                if ((null != breakerInfo) && breakerInfo.IsCascadeBreaking)
                {
                    // カスケード遮断協調を解除
                    breakerInfo.ClearCascadeBreakingInfoWithUnlock();

                    // Reset once per cleared breaker. Keys that clear nothing leave the selection
                    // type as it was.
                    mProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
                }
            }

            return retVal;
        }
    }
}
