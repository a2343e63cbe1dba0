/*
 * Base for diagram business rules and home of the static checks that keep selective and cascade
 * breaker pairings in line with the current wiring. Instances collect ClsDiagramActionResult
 * entries in an error list, and Execute in this base class returns its stored result without doing
 * any work. UpdateCombinationBreaking visits every device of a module map. It keeps a breaker's
 * main-breaker link only if SearchCombinationMainBreaker still finds that main at the end of a
 * transformer-free upstream route. It also drops branch keys that no longer resolve to a breaker.
 * DivideCombinationBreakerList uses the same route rule to split a key list into main and branch
 * breakers.
 */
namespace TelroVia.Source.Controller.DiagramController
{
    using Models.DataModel;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 差込や削除を含めた基本操作が行われた場合に動作する共通ビジネスルールの基底クラス。
    /// </summary>
    public class ClsDiagramActionRule : IDiagramActionRule
    {
        /// <summary>モジュールマップ（拡張クラス）</summary>
        protected ClsModuleMapEx mModelMapEx;

        /// <summary>
        /// エラー情報のリスト
        /// </summary>
        protected List<ClsDiagramActionResult> mErrorInfoList;

        /// <summary>
        /// エラー情報一覧の取得
        /// </summary>
        public virtual List<ClsDiagramActionResult> ErrorList
        {
            // Recreates an empty list if a subclass has set the field to null, so callers never
            // receive null.
            get
            {
                if (this.mErrorInfoList == null)
                {
                    // 未生成の場合は生成する
                    this.mErrorInfoList = new List<ClsDiagramActionResult>();
                }
                return this.mErrorInfoList;
            }
        }

        /// <summary>
        /// 処理結果情報
        /// </summary>
        protected ClsResult mRetVal = new ClsResult();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsDiagramActionRule()
            : base()
        {
            // ルール適用時のエラーデータ生成
            this.mErrorInfoList = new List<ClsDiagramActionResult>();
        }

        /// <summary>
        /// 処理の実行。
        /// </summary> 
        /// <returns>処理結果情報</returns>
        public virtual ClsResult Execute()
        {
            // The base rule does no work and returns the result object created with the instance;
            // overriding rules supply the real behaviour.
            return this.mRetVal;
        }

        /// <summary>
        /// エラー情報一覧の取得
        /// </summary>
        /// <returns>エラー情報一覧</returns>
        public virtual List<ClsDiagramActionResult> GetErrorList()
        {
            // 成功以外のみ取り出して返す
            return this.ErrorList.FindAll(delegate(ClsDiagramActionResult target)
            {
                // FindAll builds a new list, so adding to or removing from the returned list
                // leaves ErrorList unchanged, while the entries themselves are shared.
                return (ClsDiagramActionResult.E_RESULT_CODE.E_RESULT_SUCCESS != target.Result);
            });
        }

        /// <summary>
        /// 背反情報初期化処理
        /// 
        /// 背反情報の初期化を行う。
        /// 端子以外の点を破棄する（破棄するだけで、除去する必要はない）
        /// </summary>
        /// <param name="moduleInfo">CVモジュール情報</param>
        public static void InitializeCombinationBreaking(ClsModuleInfo moduleInfo)
        {
            // A null module is ignored.
            if (moduleInfo == null)
            {
                return;
            }

            #region CVモジュール全ての点を走査(この時点でのカスケード及び選択性動作情報は存在していないものとする)
            // Existing links are not checked here; each breaker in the module is reset through its
            // own InitializeCombinationBreaking.
            foreach (ClsDeviceInfo deviceInfo in moduleInfo.Devices)
            {
                // 遮断器にキャスト
                ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                // Other device types carry no pairing data and are skipped.
                if (breakerInfo == null)
                {
                    continue;
                }
                
                // 背反情報初期化
                breakerInfo.InitializeCombinationBreaking();
            }
            #endregion
        }

        /// <summary>
        /// 遮断器の背反情報の更新（一回遮断器の背反情報を全てクリアして、設定しなおすメソッド）
        /// </summary>
        /// <param name="moduleMap">モジュールマップ</param>
        public static void UpdateCombinationBreaking(ClsModuleMap moduleMap)
        {
            // A null map leaves nothing to update.
            if (moduleMap == null)
            {
                return;
            }

            // 背反情報を自動更新するイベントアクションの管理対象としてモジュールマップを設定
            ClsModuleMapEx moduleMapEx = new ClsModuleMapEx(moduleMap);

            #region CVモジュール全ての点を走査
            // Each breaker is handled once, and its checks look only at its own main key and its
            // own branch keys; this pass removes pairings and never adds them.
            foreach (ClsDeviceInfo deviceInfo in moduleMapEx.GetDevices())
            {
                // 遮断器にキャスト
                ClsBreakerInfo breakerInfo = deviceInfo as ClsBreakerInfo;
                if (breakerInfo != null)
                {
                    #region 選択性動作
                    // 主遮断器設定とその子側の関係性をチェック
                    if (!SearchCombinationMainBreaker(breakerInfo, breakerInfo.SelectiveMainBreakerDeviceKey))
                    {
                        // 親と繋がっていないため
                        // 接続先親遮断器を取得
                        ClsBreakerInfo unLinkBreakerInfo = moduleMapEx.GetDevice(breakerInfo.SelectiveMainBreakerDeviceKey) as ClsBreakerInfo;
                        // The recorded main key may no longer resolve to a breaker, for example
                        // after that device was deleted; then only this breaker's own side is
                        // cleared.
                        if (unLinkBreakerInfo != null)
                        {
                            // 背反情報を削除
                            unLinkBreakerInfo.RemoveSelectiveBranchBreakerInfo(breakerInfo.DeviceKey);
                        }

                        // 自身の選択性の遮断器情報をクリア（ロック解除）
                        breakerInfo.ClearSelectiveBreakingInfoWithUnlock();
                    }

                    // 選択性の副遮断器分回す
                    List<string> selectiveUnLink = new List<string>();
                    // The keys are copied first because RemoveSelectiveBranchBreakerInfo below
                    // changes this breaker's branch keys while they are being walked.
                    selectiveUnLink.AddRange(breakerInfo.SelectiveBranchBreakerDeviceKeys);
                    foreach (string deviceKey in selectiveUnLink)
                    {
                        // 副遮断器の存在チェック
                        ClsBreakerInfo unLinkBreakerInfo = moduleMapEx.GetDevice(deviceKey) as ClsBreakerInfo;
                        // Only existence as a breaker is tested here; whether a branch still lies
                        // downstream is decided when that branch breaker is visited and its own
                        // main link is searched.
                        if (unLinkBreakerInfo == null)
                        {
                            // 遮断器で無い場合は背反情報を削除
                            breakerInfo.RemoveSelectiveBranchBreakerInfo(deviceKey);
                        }
                    }
                    #endregion

                    #region カスケード動作
                    // カスケード主遮断器設定とその子側の関係性をチェック
                    if (!SearchCombinationMainBreaker(breakerInfo, breakerInfo.CascadeMainBreakerDeviceKey))
                    {
                        // 親と繋がっていないため
                            // 接続先親遮断器を取得
                            ClsBreakerInfo unLinkBreakerInfo = moduleMapEx.GetDevice(breakerInfo.CascadeMainBreakerDeviceKey) as ClsBreakerInfo;
                            // As in the selective case, when the main key resolves to no breaker,
                            // only this breaker's own cascade data is cleared and unlocked.
                            if (unLinkBreakerInfo != null)
                            {
                                // 背反情報を削除
                                unLinkBreakerInfo.RemoveCascadeBranchBreakerInfo(breakerInfo.DeviceKey);
                            }

                            // 自身のカスケードの遮断器情報をクリア（ロック解除）
                            breakerInfo.ClearCascadeBreakingInfoWithUnlock();
                    }

                    // カスケードの副遮断器分回す
                    List<string> cascadeUnLink = new List<string>();
                    // Copied for the same reason as the selective branch keys: entries may be
                    // removed during the loop.
                    cascadeUnLink.AddRange(breakerInfo.CascadeBranchBreakerDeviceKeys);
                    foreach (string deviceKey in cascadeUnLink)
                    {
                        // 副遮断器の存在チェック
                        ClsBreakerInfo unLinkBreakerInfo = moduleMapEx.GetDevice(deviceKey) as ClsBreakerInfo;
                        // A key that now names a non-breaker device, or nothing at all, is dropped
                        // from the cascade branch list.
                        if (unLinkBreakerInfo == null)
                        {
                            // 遮断器で無い場合は背反情報を削除
                            breakerInfo.RemoveCascadeBranchBreakerInfo(deviceKey);
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// 図解領域内における遮断器を主遮断器側かそうでないかに分ける。
        /// 系統ルートをたどって遮断器のみもしくは遮断器を要素に含まないルートのみになった場合に主遮断器扱い
        /// </summary>
        /// <param name="deviceKeyList">出力機器デバイスキー一覧</param>
        /// <param name="mainBreakerList">主遮断器一覧</param>
        /// <param name="branchBreakerList">副遮断器一覧</param>
        protected void DivideCombinationBreakerList(List<string> deviceKeyList, out List<ClsBreakerInfo> mainBreakerList, out List<ClsBreakerInfo> branchBreakerList)
        {
            // Both out lists are created before any check, so callers get empty lists rather than
            // null when deviceKeyList is null or holds no breakers.
            mainBreakerList = new List<ClsBreakerInfo>();
            branchBreakerList = new List<ClsBreakerInfo>();

            if (deviceKeyList == null)
            {
                // 出力機器内に遮断器がない
                return;
            }

            // 遮断器を主遮断器と副遮断器型に分ける
            foreach (string deviceKey in deviceKeyList)
            {
                // デバイスキーから機器取得
                ClsBreakerInfo breakerInfo = this.mModelMapEx.GetDevice(deviceKey) as ClsBreakerInfo;
                // Keys that do not resolve to a breaker are ignored.
                if (breakerInfo != null)
                {
                    // 遮断器情報を変換したもの
                    ClsBreakerInfo tmpBreakerInfo = breakerInfo as ClsBreakerInfo;

                    // 機器リスト（親を向いた機器一覧）
                    List<E_DEVICE_TYPES> targetDeviceTypes = new List<E_DEVICE_TYPES>();
                    // This pair of device types is passed to GetSrcDevicesRoutes to shape the
                    // upstream routes; SearchCombinationMainBreaker passes the same pair, so both
                    // methods judge routes alike.
                    targetDeviceTypes.Add(E_DEVICE_TYPES.E_BREAKER);
                    targetDeviceTypes.Add(E_DEVICE_TYPES.E_COUPLING);
                    foreach (List<ClsDeviceInfo> route in tmpBreakerInfo.GetSrcDevicesRoutes(targetDeviceTypes))
                    {
                        // ルート上の変圧器の数が0だったら
                        if (0 >= route.Count(item => item.Type == E_DEVICE_TYPES.E_TRANSFORMER))
                        {
                            // 主遮断器として判定
                            ClsBreakerInfo mainBreakerInfo = route.LastOrDefault() as ClsBreakerInfo;
                            // A route counts only when its last element is a breaker whose key is
                            // also in deviceKeyList. For example, with keys [A, B] and a
                            // transformer-free route from B ending at A, A is added as main and B
                            // as branch.
                            if (mainBreakerInfo != null
                                && deviceKeyList.Contains(mainBreakerInfo.DeviceKey))
                            {
                                // Contains prevents duplicates when several breakers share one
                                // main or one breaker has several qualifying routes; the two lists
                                // are checked separately, so a breaker can appear in both.
                                if (!mainBreakerList.Contains(mainBreakerInfo))
                                {
                                    mainBreakerList.Add(mainBreakerInfo);
                                }

                                // The starting breaker becomes a branch as soon as one qualifying
                                // route is found.
                                if (!branchBreakerList.Contains(breakerInfo))
                                {
                                    branchBreakerList.Add(breakerInfo);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 遮断器間の関係性のチェック
        /// 
        /// ターゲットとなる遮断器から、ルートをたどっていき、指定された機器キーと一致するかどうかをチェック
        /// もし指定された機器キーが空白の場合は、True固定で返る
        /// </summary>
        /// <param name="breakerInfo">ターゲットとなる遮断器</param>
        /// <param name="mainDevivceKey">遮断器を設定したい側の機器キー</param>
        /// <returns>（機器キーが空白時　true）遮断器と機器（空白時Trueを返す）のルートを検索し、一致するかどうか検索する。。（true　検索対象と一致している。false　検索対象と一致していない）</returns>
        protected static bool SearchCombinationMainBreaker(ClsBreakerInfo breakerInfo, string mainDevivceKey)
        {
            bool found = false;

            // A null breaker or an empty main key counts as found, so UpdateCombinationBreaking
            // leaves a breaker with no recorded main untouched.
            if (breakerInfo == null
                || string.IsNullOrEmpty(mainDevivceKey))
            {
                // 引数が足りなかった場合

                // 背反接続先機器なしの場合のため
                found = true;
            }
            else
            {
                // 遮断器にキャスト
                ClsBreakerInfo tmpBreakerInfo = breakerInfo as ClsBreakerInfo;

                // 機器リスト（親を向いた機器一覧）
                List<E_DEVICE_TYPES> targetDeviceTypes = new List<E_DEVICE_TYPES>();
                targetDeviceTypes.Add(E_DEVICE_TYPES.E_BREAKER);
                targetDeviceTypes.Add(E_DEVICE_TYPES.E_COUPLING);
                // Routes containing a transformer are skipped. A main breaker reachable only
                // across a transformer therefore never matches, and the caller clears that
                // pairing.
                foreach (List<ClsDeviceInfo> route in tmpBreakerInfo.GetSrcDevicesRoutes(targetDeviceTypes))
                {
                    // ルート上の変圧器の数が0だったら
                    if (0 >= route.Count(item => item.Type == E_DEVICE_TYPES.E_TRANSFORMER))
                    {
                        // A transformer-free route whose last element is not a breaker does not match.
                        ClsBreakerInfo lastBreakerInfo = route.LastOrDefault() as ClsBreakerInfo;
                        // Keys are compared with string Equals, which is ordinal and
                        // case-sensitive.
                        if (lastBreakerInfo != null
                            && lastBreakerInfo.DeviceKey.Equals(mainDevivceKey))
                        {
                            // The first matching route is enough; the remaining routes are not
                            // examined.
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }
    }
}
