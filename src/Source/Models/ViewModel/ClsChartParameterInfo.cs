/*
 * Builds and holds the list of chart parameter items that a settings grid reads and edits,
 * together with the selectable candidates and starting value of each item. The protected Create*
 * helpers are called from derived classes. Each helper fills one item, and for numeric lists it
 * goes through CreateNumCandidateList. It then passes the item to AddProperty, which renumbers
 * every existing Priority before appending the new one, so priorities follow the order of the
 * calls. UpdatePropertyValue writes a value and then refreshes one dependent item for two linked
 * pairs. GetAllPropertyInfo and GetProperty read the same shared list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;

namespace TelroVia.Source.Models.ViewModel
{
    //チャートパラメータ情報クラス
    public class ClsChartParameterInfo
    {
        #region 定数

        /// <summary>
        /// チャートパラメータ項目「LINE帯」のデフォルト値
        /// </summary>
        private const string C_CHART_PARAM_DEFAULT_VALUE_LINE_BAND = "0";
        /// <summary>
        /// チャートパラメータ項目「LINEスタイル」のデフォルト値
        /// </summary>
        private const string C_CHART_PARAM_DEFAULT_VALUE_LINE_STYLE = "0";
        /// <summary>
        /// チャートパラメータ項目「LINE太さ」のデフォルト値
        /// </summary>
        private const string C_CHART_PARAM_DEFAULT_VALUE_LINE_WEIGHT = "0";


        /// <summary>
        /// IR→IIを求めるI2T値
        /// </summary>
        public const string C_IR14_II_VALUE = "14";

        #endregion 定数

        #region メンバー変数

        /// <summary>
        /// The only store of items, kept in AddProperty order. Items are looked up by ID with Find,
        /// so when an ID appears twice, only the first match is ever returned or updated.
        /// </summary>
        private List<ClsChartParameterPropertyInfo> mPropertyList;

        #endregion メンバー変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartParameterInfo()
        {
            // The list must exist before any derived constructor calls a Create* helper, because
            // every helper ends in AddProperty.
            Initialize();
        }
        #endregion コンストラクタ

        #region プロパティ追加

        /// <summary>
        /// プロパティ追加
        /// </summary>
        /// <param name="info"></param>
        public void AddProperty(ClsChartParameterPropertyInfo info)
        {
            //チャートパラメータ設定項目に追加される前に優先度をソートしてから、
            //項目の順番に優先度を更新する。
            int index = 1;
            // List.Sort is not stable, so two items with equal Priority may swap places here. The
            // list is sorted again on every add in case priorities were changed after earlier
            // adds.
            mPropertyList.Sort(delegate(ClsChartParameterPropertyInfo left, ClsChartParameterPropertyInfo right) { return left.Priority.CompareTo(right.Priority); });

            // Renumbers the sorted items as 1..Count. For example, existing priorities 7, 3 and 3
            // sort to 3, 3, 7 and become 1, 2, 3, and the new item then gets 4. On an empty list
            // the loop does nothing, and the first item gets 1.
            for (int i = 0; i < mPropertyList.Count; i++)
            {
                mPropertyList[i].Priority = index;
                index++;
            }

            // Any Priority the caller set on info is overwritten, so the new item always ranks
            // last.
            info.Priority = index;

            // The item is appended as it is, with no check for an ID already in the list.
            mPropertyList.Add(info);
        }

        /// <summary>
        /// プロパティ値のクリア
        /// </summary>
        public void ClearProperties()
        {
            // Empties the existing list instead of allocating a new one, so any list already
            // returned by GetAllPropertyInfo is a separate copy and keeps its items.
            mPropertyList.Clear();
        }

        #endregion プロパティ追加

        #region プロパティ値更新

        /// <summary>
        /// プロパティ値更新
        /// </summary>
        public void UpdatePropertyValue(
            E_CHART_PARAMETER_TYPES_ID targetTypes,
            object value)
        {
            // ターゲット指定
            ClsChartParameterPropertyInfo updateInfo = mPropertyList.Find(delegate(ClsChartParameterPropertyInfo info) { return info.ID == targetTypes; });
            // An ID that is not in the list is ignored here without error, but the linkage switch
            // below still runs for it.
            if(updateInfo != null)
            {
                // 指定したターゲットの更新を行う
                updateInfo.Value = value;
            }


            // 関連項目も更新する
            switch (targetTypes)
            {
                // I2T→t(I2T)システムドロップ特性
                case E_CHART_PARAMETER_TYPES_ID.E_I2T:
                    {
                        // After the E_I2T value changes, the E_TSD item is refreshed through
                        // LinkageUpdate, which receives the changed E_I2T item. That same E_TSD
                        // item was first given an I2T value by CreateTsd.
                        ClsChartParameterPropertyInfo linkageUpdateInfo = mPropertyList.Find(delegate (ClsChartParameterPropertyInfo info) { return info.ID == E_CHART_PARAMETER_TYPES_ID.E_TSD; });
                        if (linkageUpdateInfo != null)
                        {
                            // The item passed is the one found by the first Find, so it already
                            // holds the new value when E_TSD reads it.
                            linkageUpdateInfo.LinkageUpdate(updateInfo);
                        }
                    }
                    break;
                // INST/MCR→I
                case E_CHART_PARAMETER_TYPES_ID.E_INST_MCR:
                    {
                        // Same pattern for E_INST_MCR: the E_II item built by CreateIi is
                        // refreshed from the changed INST/MCR item.
                        ClsChartParameterPropertyInfo linkageUpdateInfo = mPropertyList.Find(delegate (ClsChartParameterPropertyInfo info) { return info.ID == E_CHART_PARAMETER_TYPES_ID.E_II; });
                        if (linkageUpdateInfo != null)
                        {
                            linkageUpdateInfo.LinkageUpdate(updateInfo);
                        }
                    }
                    break;
                // All other IDs only update their own item and have no linked item.
                default:
                    break;
            }

        }

        #endregion プロパティ値更新

        #region 取得

        /// <summary>
        /// 全プロパティ情報の取得
        /// </summary>
        /// <returns>可視状態のプロパティ情報</returns>
        public List<ClsChartParameterPropertyInfo> GetAllPropertyInfo()
        {
            // FindAll returns a new list in stored priority order. Items of type E_INVISIBLE stay
            // in mPropertyList and remain reachable through GetProperty, but they are left out
            // here.
            return mPropertyList.FindAll(delegate (ClsChartParameterPropertyInfo info) { return info.Type !=  E_CHART_PROPERTY_CONTROL_TYPE.E_INVISIBLE; });
        }

        /// <summary>
        /// チャートパラメータ情報を参照する（グリッド設定用）
        /// </summary>
        /// <param name="targetID">ターゲットID</param>
        /// <returns>ChartParameterPropertyInfo</returns>
        public virtual ClsChartParameterPropertyInfo GetProperty(E_CHART_PARAMETER_TYPES_ID targetID)
        {
            // ターゲットプロパティ
            ClsChartParameterPropertyInfo ret = null;

            // Returns the first item with this ID, or null when none exists. Being virtual, a
            // derived class can change how the lookup works.
            ClsChartParameterPropertyInfo info = mPropertyList.Find(delegate(ClsChartParameterPropertyInfo item) { return item.ID == targetID; });

            if (info != null)
            {
                ret = info;
            }

            // The ret/info split does not change the result, which is simply the Find result.
            return ret;
        }

        #endregion 取得

        #region 内部メソッド

        #region プロパティ作成（LINE）

        /// <summary>
        /// プロパティ作成（LINE）（帯、色、太さ、スタイル）
        /// </summary>
        protected void AddLineProperties()
        {
            // LINE帯（てんとう虫エクセル該当名称：OCR線種選択）
            CreatePropertyLineBand();

            // LINE色（てんとう虫エクセル該当名称：OCR線色）
            CreatePropertyLineColor();

            // LINE太さ（てんとう虫エクセル該当名称：OCR線太さ）
            CreatePropertyLineWeight();

            // LINEスタイル（てんとう虫エクセル該当名称：OCR線スタイル）
            CreatePropertyLineStyle();
        }

        /// <summary>
        /// プロパティ作成（LINE）（色、太さ、スタイル）
        /// </summary>
        protected void AddLinePropertiesWithoutBand()
        {
            // LINE色（てんとう虫エクセル該当名称：OCR線色）
            CreatePropertyLineColor();

            // LINE太さ（てんとう虫エクセル該当名称：OCR線太さ）
            CreatePropertyLineWeight();

            // LINEスタイル（てんとう虫エクセル該当名称：OCR線スタイル）
            CreatePropertyLineStyle();
        }
        #endregion プロパティ作成（LINE）

        #region プロパティ作成（In）

        /// <summary>
        /// プロパティ作成（In）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        /// <param name="minValue">最小値（用意していれば）</param>
        protected void CreateIn(
            string targetValue,
            List<string> candidateList,
            string minValue)
        {
            // ID and Type are not assigned in this method, unlike the general creators below.
            ClsChartPropertyInfoIn info = new ClsChartPropertyInfoIn();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList, minValue);
            // This is the only subclass creator that passes minValue, so numeric candidates below
            // it are dropped. Non-numeric candidates are kept whatever minValue is.
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            // Null and empty targetValue both become string.Empty before the item is added with
            // the next priority.
            AddProperty(info);
        }

        #endregion プロパティ作成（In）

        #region プロパティ作成（Ir）

        /// <summary>
        /// プロパティ作成（Ir）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateIr(
            string targetValue,
            List<string> candidateList)
        {
            // Same steps as CreateIn, but without a minimum, so every numeric candidate is kept.
            ClsChartPropertyInfoIr info = new ClsChartPropertyInfoIr();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            // Adding here fixes the item's place in the grid order relative to the items created
            // before and after it.
            AddProperty(info);
        }

        #endregion プロパティ作成（Ir）

        #region プロパティ作成（Iu）

        /// <summary>
        /// プロパティ作成（Iu）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateIu(
            string targetValue,
            List<string> candidateList)
        {
            // Same pattern as CreateIr: numeric candidates from the list, and an empty value when
            // targetValue is null or empty.
            ClsChartPropertyInfoIu info = new ClsChartPropertyInfoIu();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（Iu）

        #region プロパティ作成（IL）

        /// <summary>
        /// プロパティ作成（IL）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateIl(
            string targetValue,
            List<string> candidateList)
        {
            // Same pattern as CreateIr, for the ClsChartPropertyInfoIL item.
            ClsChartPropertyInfoIL info = new ClsChartPropertyInfoIL();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（IL）

        #region プロパティ作成（AL）

        /// <summary>
        /// プロパティ作成（AL）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateAl(
            string targetValue,
            List<string> candidateList)
        {
            // Same pattern as CreateIr, for the ClsChartPropertyInfoAL item.
            ClsChartPropertyInfoAL info = new ClsChartPropertyInfoAL();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（AL）

        #region プロパティ（I6T）

        /// <summary>
        /// プロパティ作成（I6T）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        protected void CreateI6T(string targetValue)
        {
            // Uses a fixed two-entry candidate list instead of a caller-supplied one. The entry
            // texts are string IDs and the entry values are "0" and "1".
            ClsChartPropertyInfoI6T info = new ClsChartPropertyInfoI6T();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // Candidate order here is the display order: value "0" first, then value "1".
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101119";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101118";
            candidate.Value = "1";
            candidates.Add(candidate);

            info.Candidates = candidates;

            // 初期値のセット
            decimal decimalValue = 0;

            // Unlike the list-based creators, the value is kept only when it parses as a decimal.
            // For example "1" is stored as "1", while "abc" or null becomes string.Empty. The
            // original text is stored, not the parsed number.
            if (decimal.TryParse(targetValue, out decimalValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            // decimalValue is only used as the TryParse output and is not stored.
            AddProperty(info);
        }

        #endregion プロパティ作成（I6T）

        #region プロパティ作成（TL）

        /// <summary>
        /// プロパティ作成（TL）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateTl(
            string targetValue,
            List<string> candidateList)
        {
            // Same pattern as CreateIr, for the ClsChartPropertyInfoTL item.
            ClsChartPropertyInfoTL info = new ClsChartPropertyInfoTL();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（TL）


        #region プロパティ作成（I2T）

        /// <summary>
        /// Same pattern as CreateIr, for the ClsChartPropertyInfoISD item. It takes a
        /// caller-supplied numeric list and keeps any non-empty targetValue without parsing it.
        /// </summary>
        protected void CreateIsd(
            string targetValue,
            List<string> candidateList)
        {
            // ID and Type are not assigned here, as in the other subclass creators.
            ClsChartPropertyInfoISD info = new ClsChartPropertyInfoISD();

            // 選択候補の設定
            List<ClsChartCandidate> candidates = CreateNumCandidateList(candidateList);
            info.Candidates = candidates;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（I2T）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        protected void CreateI2T(string targetValue, bool isSettable = true)
        {
            // The value written to this item through UpdatePropertyValue drives the linked E_TSD
            // item.
            ClsChartPropertyInfoI2T info = new ClsChartPropertyInfoI2T();

            // When isSettable is false, SettingDisableControl is called before the candidates and
            // the value are set. The item is still added and still holds a value.
            if (isSettable == false)
            {
                info.SettingDisableControl();
            }

            // 選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // The same two text IDs, with values "0" then "1", are used by
            // CreateSettingOnOffParam.
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101124";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101123";
            candidate.Value = "1";
            candidates.Add(candidate);

            info.Candidates = candidates;

            // 初期値のセット
            decimal decimalValue = 0;

            // A value that does not parse as a decimal is stored as string.Empty, as in CreateI6T.
            if (decimal.TryParse(targetValue, out decimalValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（I2T）

        #region プロパティ作成（TsD）

        /// <summary>
        /// プロパティ作成（TsD）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateListI2tON">候補リスト I2t ON</param>
        /// <param name="candidateListI2tOFF">候補リスト I2t OFF</param>
        /// <param name="I2tValue">I2tの値</param>
        protected void CreateTsd(
            string targetValue,
            List<string> candidateListI2tON,
            List<string> candidateListI2tOFF,
            string I2tValue)
        {
            // Holds two numeric candidate lists side by side, plus the I2T value that the item
            // starts with.
            ClsChartPropertyInfoTSD info = new ClsChartPropertyInfoTSD();

            // 選択候補の設定
            List<ClsChartCandidate> candidatesI2tOn = new List<ClsChartCandidate>();
            candidatesI2tOn = CreateNumCandidateList(candidateListI2tON);
            List<ClsChartCandidate> candidatesI2tOff = new List<ClsChartCandidate>();
            candidatesI2tOff = CreateNumCandidateList(candidateListI2tOFF);

            // Each list goes through CreateNumCandidateList on its own, so each is sorted and
            // de-duplicated separately. A null source list gives an empty list, not null.
            info.CandidatesI2tOn = candidatesI2tOn;
            info.CandidatesI2tOff = candidatesI2tOff;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            // The starting I2T value is copied as text without parsing. Later changes arrive
            // through LinkageUpdate when E_I2T is updated.
            if (!string.IsNullOrEmpty(I2tValue))
            {
                info.I2TValue = I2tValue;
            }
            else
            {
                info.I2TValue = string.Empty;
            }

            // When the E_I2T item is created before this one, its priority is lower, so it is
            // listed first.
            AddProperty(info);
        }

        #endregion プロパティ作成（TsD）

        #region プロパティ作成（INST/MCR）

        /// <summary>
        /// プロパティ作成（INST/MCR）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        protected void CreateInstMcr(string targetValue, bool isSettable = true)
        {
            // The value set on this item through UpdatePropertyValue is passed on to the E_II
            // item.
            ClsChartPropertyInfoInstMcr info = new ClsChartPropertyInfoInstMcr();

            // A false isSettable disables the control through SettingDisableControl, but the item
            // is still added with its candidates and value.
            if(isSettable == false)
            {
                info.SettingDisableControl();
            }

            // 選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101127";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101128";
            candidate.Value = "1";
            candidates.Add(candidate);

            // These two entries use different text IDs from the On/Off pair, with values "0" then
            // "1".
            info.Candidates = candidates;

            // 初期値のセット
            decimal decimalValue = 0;

            // Only text that parses as a decimal is kept. Anything else, including null, becomes
            // string.Empty.
            if (decimal.TryParse(targetValue, out decimalValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（INST/MCR）

        #region プロパティ作成（Ii）

        /// <summary>
        /// プロパティ作成（Ii）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateListINST">候補リスト INST</param>
        /// <param name="candidateListMCR">候補リスト MCR</param>
        /// <param name="instmcrValue">INST/MCRの値</param>
        protected void CreateIi(
            string targetValue,
            List<string> candidateListINST,
            List<string> candidateListMCR,
            string instmcrValue)
        {
            // Mirrors CreateTsd: the item holds two numeric candidate lists and the INST/MCR value
            // it starts with.
            ClsChartPropertyInfoIi info = new ClsChartPropertyInfoIi();

            var candidatesINST = new List<ClsChartCandidate>();
            candidatesINST = CreateNumCandidateList(candidateListINST);
            var candidatesMCR = new List<ClsChartCandidate>();
            candidatesMCR = CreateNumCandidateList(candidateListMCR);

            // Both lists are kept on the item, so the list to use can be picked from InstMcrValue
            // without rebuilding them.
            info.CandidatesINST = candidatesINST;
            info.CandidatesMCR = candidatesMCR;

            // 初期値のセット
            if (!string.IsNullOrEmpty(targetValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            // The INST/MCR value is stored as text without parsing. UpdatePropertyValue later
            // refreshes it through LinkageUpdate.
            if (!string.IsNullOrEmpty(instmcrValue))
            {
                info.InstMcrValue = instmcrValue;
            }
            else
            {
                info.InstMcrValue = string.Empty;
            }

            // The item joins the list with the next priority.
            AddProperty(info);
        }

        #endregion プロパティ作成（Ii）

        #region プロパティ（CT）

        /// <summary>
        /// プロパティ作成（CT）
        /// </summary>
        /// <param name="targetValue">ターゲット</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateCT(
            string targetValue,
            List<string> candidateList)
        {
            // Same pattern as CreateIr, for the ClsChartPropertyInfoCT item, with the empty and
            // non-empty branches written in the reverse order.
            ClsChartPropertyInfoCT info = new ClsChartPropertyInfoCT();

            //選択候補の設定
            info.Candidates = CreateNumCandidateList(candidateList);

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        #endregion プロパティ（CT）

        #region プロパティ作成（一般）

        /// <summary>
        /// プロパティ作成（一般・コンボボックス）（数値のみ）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="type">E_CHART_PROPERTY_CONTROL_TYPE（プロパティコントロールの種類）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateComboboxNumParam(
            E_CHART_PARAMETER_TYPES_ID id,
            E_CHART_PROPERTY_CONTROL_TYPE type,
            string stringsID,
            string targetValue,
            List<string> candidateList)
        {
            // A plain ClsChartParameterPropertyInfo whose ID, Type and StringsID all come from the
            // caller. Nothing checks that type matches a combobox.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = type;
            info.StringsID = stringsID;

            //選択候補の設定
            info.Candidates = CreateNumCandidateList(candidateList);

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（一般・コンボボックス）（文字列のみ）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="type">E_CHART_PROPERTY_CONTROL_TYPE（プロパティコントロールの種類）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateComboboxTextParam(
            E_CHART_PARAMETER_TYPES_ID id,
            E_CHART_PROPERTY_CONTROL_TYPE type,
            string stringsID,
            string targetValue,
            List<string> candidateList)
        {
            // Unlike the numeric creator, candidates keep the source order, duplicates and empty
            // entries, and each candidate's Text and Value are the same string.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = type;
            info.StringsID = stringsID;

            //選択候補の設定
            info.Candidates = CreateTextCandidateList(candidateList);

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（一般・コンボボックス）（数値入力可能）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="type">E_CHART_PROPERTY_CONTROL_TYPE（プロパティコントロールの種類）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        /// <param name="candidateList">候補リスト</param>
        protected void CreateComboboxEditParam(
            E_CHART_PARAMETER_TYPES_ID id,
            E_CHART_PROPERTY_CONTROL_TYPE type,
            string stringsID,
            string targetValue,
            List<string> candidateList)
        {
            // The steps match CreateComboboxNumParam exactly. The only difference the caller can
            // make is the type argument passed in.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = type;
            info.StringsID = stringsID;

            //選択候補の設定
            info.Candidates = CreateNumCandidateList(candidateList);

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（一般・テキストボックス）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="type">E_CHART_PROPERTY_CONTROL_TYPE（プロパティコントロールの種類）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="incrementValue">増分値</param>
        protected void CreateTextboxParam(
            E_CHART_PARAMETER_TYPES_ID id,
            E_CHART_PROPERTY_CONTROL_TYPE type,
            string stringsID,
            string targetValue,
            string minValue,
            string maxValue,
            string incrementValue)
        {
            // Unlike the combobox creators, no candidates are set on this item.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = type;
            info.StringsID = stringsID;
            // Minimum, maximum and increment are stored as given, without parsing or range checks.
            info.MinValue = minValue;
            info.MaxValue = maxValue;
            info.IncrementValue = incrementValue;

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（一般・ラベル）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        protected void CreateLabelParam(
            E_CHART_PARAMETER_TYPES_ID id,
            string stringsID,
            string targetValue)
        {
            // A display-only item: its Type is fixed to E_LABEL and it has no candidates.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            // The caller cannot choose the control type here, unlike the general creators above.
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_LABEL;
            info.StringsID = stringsID;

            //初期値の設定
            if (string.IsNullOrEmpty(targetValue))
            {
                info.Value = string.Empty;
            }
            else
            {
                info.Value = targetValue;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（一般）

        #region プロパティ作成（On/Off）

        /// <summary>
        /// プロパティ作成（On/Off）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        protected void CreateSettingOnOffParam(
            E_CHART_PARAMETER_TYPES_ID id, string stringsID, string targetValue)
        {
            // The control type is fixed to a combobox whose candidate texts are string IDs.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            info.StringsID = stringsID;

            //選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // Value "0" is listed first and value "1" second. These are the same pairs used by
            // CreateI2T.
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101124";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101123";
            candidate.Value = "1";
            candidates.Add(candidate);

            info.Candidates = candidates;

            //初期値の設定
            decimal decimalValue = 0;

            // Only text that parses as a decimal is stored. For example "0" is kept, while "" or
            // "on" becomes string.Empty.
            if (decimal.TryParse(targetValue, out decimalValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（YES/NO）
        /// </summary>
        /// <param name="id">E_CHART_PARAMETER_TYPES_ID（識別ID）</param>
        /// <param name="stringsID">Stringの識別ID</param>
        /// <param name="targetValue">設定目標値</param>
        protected void CreateSettingYesNoParam(
            E_CHART_PARAMETER_TYPES_ID id, string stringsID, string targetValue)
        {
            // Same structure as CreateSettingOnOffParam, with its own pair of text IDs.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = id;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            info.StringsID = stringsID;

            //選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // The order is reversed compared with On/Off: value "1" comes first and value "0"
            // second.
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101189";
            candidate.Value = "1";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101190";
            candidate.Value = "0";
            candidates.Add(candidate);

            info.Candidates = candidates;

            //初期値の設定
            decimal decimalValue = 0;

            // Non-numeric or null targetValue becomes string.Empty, as in the other
            // fixed-candidate creators.
            if (decimal.TryParse(targetValue, out decimalValue))
            {
                info.Value = targetValue;
            }
            else
            {
                info.Value = string.Empty;
            }

            AddProperty(info);
        }

        #endregion プロパティ作成（On/Off）

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Called only from the constructor. ClearProperties empties this same instance instead
            // of replacing it.
            mPropertyList = new List<ClsChartParameterPropertyInfo>();
        }

        /// <summary>
        /// プロパティ作成（LINE帯）
        /// </summary>
        private void CreatePropertyLineBand()
        {
            // Each call adds a new E_LINE_BAND item, so calling AddLineProperties twice would
            // place two such items in the list.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = E_CHART_PARAMETER_TYPES_ID.E_LINE_BAND;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_STRINGSID_CANDIDATE;
            // The default value "0" matches the second candidate below, not the first.
            info.Value = C_CHART_PARAM_DEFAULT_VALUE_LINE_BAND;
            info.StringsID = "ID0101100";

            //選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // Value "1" is listed first and value "0" second.
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101101";
            candidate.Value = "1";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101102";
            candidate.Value = "0";
            candidates.Add(candidate);

            info.Candidates = candidates;

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（LINE色）
        /// </summary>
        private void CreatePropertyLineColor()
        {
            // The color item stores a System.Drawing.Color object as Value, not a string like the
            // other items.
            ClsChartPropertyInfoColor info = new ClsChartPropertyInfoColor();
            info.ID = E_CHART_PARAMETER_TYPES_ID.E_LINE_COLOR;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COLOREDITOR;
            info.StringsID = "ID0101103";
            // Transparent is the starting color until UpdatePropertyValue sets another one.
            info.Value = System.Drawing.Color.Transparent;

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（LINE太さ）
        /// </summary>
        private void CreatePropertyLineWeight()
        {
            // Three fixed candidates with values "0" to "2". The default "0" is the first of them.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = E_CHART_PARAMETER_TYPES_ID.E_LINE_WEIGHT;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_WEIGHT_IMAGE;
            info.Value = C_CHART_PARAM_DEFAULT_VALUE_LINE_WEIGHT;
            info.StringsID = "ID0101104";

            //選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // Text IDs run in sequence with the values 0, 1 and 2.
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101105";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101106";
            candidate.Value = "1";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101107";
            candidate.Value = "2";
            candidates.Add(candidate);

            info.Candidates = candidates;

            AddProperty(info);
        }

        /// <summary>
        /// プロパティ作成（LINEスタイル）
        /// </summary>
        private void CreatePropertyLineStyle()
        {
            // Same shape as the weight item: three candidates with values "0" to "2" and default
            // "0", but with a style-image combobox type.
            ClsChartParameterPropertyInfo info = new ClsChartParameterPropertyInfo();
            info.ID = E_CHART_PARAMETER_TYPES_ID.E_LINE_STYLE;
            info.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_LINE_STYLE_IMAGE;
            info.Value = C_CHART_PARAM_DEFAULT_VALUE_LINE_STYLE;
            info.StringsID = "ID0101108";

            //選択候補の設定
            List<ClsChartCandidate> candidates = new List<ClsChartCandidate>();

            // Display order follows the values: "0", then "1", then "2".
            ClsChartCandidate candidate = new ClsChartCandidate();
            candidate.Text = "ID0101109";
            candidate.Value = "0";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101110";
            candidate.Value = "1";
            candidates.Add(candidate);

            candidate = new ClsChartCandidate();
            candidate.Text = "ID0101111";
            candidate.Value = "2";
            candidates.Add(candidate);

            info.Candidates = candidates;

            AddProperty(info);
        }

        /// <summary>
        /// 数値のみCandidateリスト作成
        /// </summary>
        /// <param name="srcList">文字列リスト（ソースリスト）</param>
        /// <param name="minValue">最小値を指定</param>
        /// <returns></returns>
        protected List<ClsChartCandidate> CreateNumCandidateList(List<string> srcList, string minValue = null)
        {
            // A null source list gives an empty list rather than null, so callers can assign the
            // result directly to Candidates.
            List<ClsChartCandidate> retlist = new List<ClsChartCandidate>();

            // Without this check, the foreach below would throw on a null list.
            if(srcList == null)
            {
                return retlist;
            }

            // 比較が面倒なので文字列を除外する
            List<string> byStringList = new List<string>();

            // ソートは数値で行うのでコンテナを変える
            Hashtable valueTable = new Hashtable();
            // Splits the entries into numeric ones, which are keyed by their value for sorting,
            // and non-numeric ones, which keep their input order. A null entry fails TryParse and
            // is then dropped by the IsNullOrEmpty check.
            foreach(string src in srcList)
            {
                double srcValue;
                // Parsing uses the current culture, and each numeric entry is keyed by its double
                // value. Of two entries with the same value, such as "5" and "5.0", only the
                // first is kept.
                if(double.TryParse(src,out srcValue))
                {
                    // ソート用テーブルに登録
                    if (!valueTable.ContainsKey(srcValue))
                    {
                        valueTable.Add(srcValue, src);
                    }
                }
                else
                {
                    // 無い場合は入力のまま
                    if(!string.IsNullOrEmpty(src))
                    {
                        // Non-numeric entries are not de-duplicated and are never filtered by
                        // minValue.
                        byStringList.Add(src);
                    }
                    
                    
                }
            }

            // キー抽出
            ArrayList keyArray = new ArrayList(valueTable.Keys);

            // 候補リスト用にソート
            keyArray.Sort();

            // 文字列項目
            foreach(string strValue in byStringList)
            {
                // Text entries come before all numbers in the result. Worked through: the source
                // "10", "abc", "2", "", "2.0", "5" with minValue "3" becomes abc, 5, 10. Here ""
                // is dropped, "2.0" duplicates 2, and 2 is below 3.
                ClsChartCandidate cc = new ClsChartCandidate(strValue, strValue);
                retlist.Add(cc);
            }

            // minValueの比較のために一度doubleで比較する
            double checkValue = 0;

            // The minimum applies only when it is present and parses as a double. An unparsable
            // minValue such as "x" turns the filter off rather than removing everything.
            if(!string.IsNullOrEmpty(minValue) && double.TryParse(minValue,out checkValue))
            {
                // 比較する
                foreach (double keyValue in keyArray)
                {
                    // The comparison includes the minimum itself, so a candidate equal to minValue
                    // is kept.
                    if (keyValue >= checkValue)
                    {
                        ClsChartCandidate cc = new ClsChartCandidate();
                        cc.Text = valueTable[keyValue].ToString();
                        cc.Value = valueTable[keyValue].ToString();

                        retlist.Add(cc);
                    }
                }
            }
            else
            {
                // With no minimum, every distinct numeric entry is kept in ascending numeric
                // order. For example "10", "9" and "100" come out as 9, 10, 100, not in text
                // order.
                foreach (double keyValue in keyArray)
                {
                    ClsChartCandidate cc = new ClsChartCandidate();
                    cc.Text = valueTable[keyValue].ToString();
                    cc.Value = valueTable[keyValue].ToString();

                    retlist.Add(cc);
                }
            }
            // Text and Value of each numeric candidate are the original source string, so "5.50"
            // stays "5.50".
            return retlist;
        }
      
        /// <summary>
        /// 文字列のみCandidateリスト作成
        /// </summary>
        /// <param name="srcList">文字列リスト（ソースリスト）</param>
        /// <returns></returns>
        private List<ClsChartCandidate> CreateTextCandidateList(List<string> srcList)
        {
            // Used only by CreateComboboxTextParam. A null source gives an empty list.
            List<ClsChartCandidate> retlist = new List<ClsChartCandidate>();

            if (srcList == null)
            {
                return retlist;
            }

            // No parsing, sorting or filtering is done: every entry, including empty strings and
            // duplicates, becomes a candidate in source order.
            foreach (string str in srcList)
            {
                // Text and Value are the same string. A null entry therefore gives a candidate
                // whose Text and Value are null.
                ClsChartCandidate candidate = new ClsChartCandidate() { Text = str, Value = str };
                retlist.Add(candidate);
            }

            return retlist;
        }

        #endregion 内部メソッド
    }

}
