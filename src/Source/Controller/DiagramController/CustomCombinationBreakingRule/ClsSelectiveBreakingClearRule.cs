/*
 * Clears selective breaking information from every breaker among a list of device keys. Unlike the
 * cascade clear, it neither checks whether a breaker is currently coordinated nor changes the
 * diagram's model selection type. Keys that are not breakers are skipped, and a newly created
 * result is returned.
 */
using System.Collections.Generic;

using TelroVia.Source.Controller.DataController;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.SettingModel;

namespace TelroVia.Source.Controller.DiagramController.CustomCombinationBreakingRule
{
    /// <summary>
    /// 直近上位の選択性遮断協調のクリア処理を格納したクラス
    /// </summary>
    public class ClsSelectiveBreakingClearRule : ClsDiagramActionRule
    {
        private ClsProject mProjectInfo;
        private List<string> mDeviceKeyList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="deviceKeyList"></param>
        public ClsSelectiveBreakingClearRule(ClsProject projectInfo, List<string> deviceKeyList)
        {
            mProjectInfo = projectInfo;
            if (mProjectInfo != null)
            {
                mModelMapEx = new ClsModuleMapEx(mProjectInfo.ModuleMap);
            }
            // The keys are copied, so the caller may change its list afterwards. A null list makes
            // this constructor throw.
            mDeviceKeyList = new List<string>(deviceKeyList);
        }

        /// <summary>
        /// 直近上位の選択性遮断協調のアクションルールの処理を起動
        /// </summary>
        /// <returns></returns>
        public override ClsResult Execute()
        {
            if (mProjectInfo == null)
            {
                // Without a project the module map wrapper was never built, so nothing is cleared.
                return mRetVal;
            }

			// 選択性遮断している受電側遮断器の選択性遮断情報を解除
			mRetVal = CancelSelectiveBreaking(mDeviceKeyList);

            return mRetVal;
        }

		// 選択性遮断している受電側遮断器の選択性遮断情報を解除
		private ClsResult CancelSelectiveBreaking(List<string> deviceKeyList)
		{
			ClsResult retVal = new ClsResult();

			foreach (string checkKey in deviceKeyList)
			{
				ClsDeviceInfo checkDeviceInfo = mModelMapEx.GetDevice(checkKey);
				ClsBreakerInfo breakerInfo;
				// Combines the cast and the null check. A missing device or a non-breaker device
				// is skipped.
				if (null != (breakerInfo = checkDeviceInfo as ClsBreakerInfo))
				{
					breakerInfo.ClearSelectiveBreakingInfoWithUnlock();
				}
			}
			// Always a fresh result; the clearing itself reports no failure.
			return retVal;
		}
    }
}
