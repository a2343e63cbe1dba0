/*
 * Holds one parameter definition for a part: identifiers, display control type, candidate values,
 * limits, image file name and ten condition slots. The constructor upper-cases the ID and maps the
 * control-type text to E_CONTROL_TYPE, using E_TYPE_INVISIBLE for anything it cannot match.
 * GetAllPartConditions gathers the ten slots in order. The two filter methods keep only the slots
 * whose runtime type is ClsParamInterlockCondition or ClsInformationDisp.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// パーツ情報：パラメータ紐付け情報格納用クラス
    /// </summary>
    public class ClsPartsParamDefInfo
    {
        /// <summary>
        /// コメント行の開始文字
        /// </summary>
        public const string C_START_COMMENT = "#";

        /// <summary>
        /// IDパーツIRのことを指す
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// IDパーツサブIDのことを指す
        /// </summary>
        public string SubId { get; set; }

        /// <summary>
        /// パラメータ項目名
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 項目表示制御タイプ
        /// </summary>
        public E_CONTROL_TYPE ControlType { get; set; }

        /// <summary>
        /// パラメータ候補リスト
        /// </summary>
        public string SelectCandidates { get; set; }

        /// <summary>
        /// パラメータ設定値
        /// </summary>
        public string SetValue { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 初期値
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 最小値
        /// </summary>
        public string MinValue { get; set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public string MaxValue { get; set; }

        /// <summary>
        /// 項目画面イメージファイル名
        /// </summary>
        public string ImageFile { get; set; }

        /// <summary>
        /// 条件式リストその1
        /// </summary>
        public ClsPartConditionItems Conditions1 { get; set; }

        /// <summary>
        /// 条件式リストその2
        /// </summary>
        public ClsPartConditionItems Conditions2 { get; set; }

        /// <summary>
        /// 条件式リストその3
        /// </summary>
        public ClsPartConditionItems Conditions3 { get; set; }

        /// <summary>
        /// 条件式リストその4
        /// </summary>
        public ClsPartConditionItems Conditions4 { get; set; }

        /// <summary>
        /// 条件式リストその5
        /// </summary>
        public ClsPartConditionItems Conditions5 { get; set; }

        /// <summary>
        /// 条件式リストその6
        /// </summary>
        public ClsPartConditionItems Conditions6 { get; set; }

        /// <summary>
        /// 条件式リストその7
        /// </summary>
        public ClsPartConditionItems Conditions7 { get; set; }

        /// <summary>
        /// 条件式リストその8
        /// </summary>
        public ClsPartConditionItems Conditions8 { get; set; }

        /// <summary>
        /// 条件式リストその9
        /// </summary>
        public ClsPartConditionItems Conditions9 { get; set; }

        /// <summary>
        /// 条件式リストその10
        /// </summary>
        public ClsPartConditionItems Conditions10 { get; set; }

        /// <summary>
        /// パーツパラメータ紐付け情報コンストラクタ情報
        /// </summary>
        /// <param name="id">IDパーツID</param>
        /// <param name="subId">IDパーツサブID</param>
        /// <param name="itemName">パラメータ項目名</param>
        /// <param name="controlType">項目表示制御タイプ</param>
        /// <param name="selectCandidates">パラメータ候補</param>
        /// <param name="setValue">パラメータ設定値</param>
        /// <param name="unit">単位</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="imageFile">項目画面イメージファイル名</param>
        /// <param name="conditions1">条件項目その１</param>
        /// <param name="conditions2">条件項目その２</param>
        /// <param name="conditions3">条件項目その３</param>
        /// <param name="conditions4">条件項目その４</param>
        /// <param name="conditions5">条件項目その５</param>
        /// <param name="conditions6">条件項目その６</param>
        /// <param name="conditions7">条件項目その７</param>
        /// <param name="conditions8">条件項目その８</param>
        /// <param name="conditions9">条件項目その９</param>
        /// <param name="conditions10">条件項目その10</param>
        public ClsPartsParamDefInfo(
            string id, string subId, string itemName, string controlType, 
            string selectCandidates, string setValue, string unit, string defaultValue, string minValue, string maxValue, string imageFile,
            ClsPartConditionItems conditions1, ClsPartConditionItems conditions2, ClsPartConditionItems conditions3, ClsPartConditionItems conditions4, ClsPartConditionItems conditions5,
            ClsPartConditionItems conditions6, ClsPartConditionItems conditions7, ClsPartConditionItems conditions8, ClsPartConditionItems conditions9, ClsPartConditionItems conditions10)
        {
            // id must not be null. Upper-casing matches CheckConditionsIdData, which also
            // upper-cases the part IDs it reads, so both sides compare in upper case.
            this.Id = id.ToUpper();
            // Unlike the ID, the sub-ID is stored exactly as given.
            this.SubId = subId;
            this.ItemName = itemName;
            int parseInt = 0;
            // The TryParse result is ignored. Non-numeric text leaves parseInt at 0, which the
            // switch then treats like any other number.
            int.TryParse(controlType, out parseInt);
            // Only the six listed members are kept. Any other integer, including one that matches
            // no defined member, becomes E_TYPE_INVISIBLE.
            switch ((E_CONTROL_TYPE)parseInt)
            {
            case E_CONTROL_TYPE.E_TYPE_INVISIBLE:
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_INVISIBLE;
                    break;
            case E_CONTROL_TYPE.E_TYPE_COMBO:
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_COMBO;
                    break;
            case E_CONTROL_TYPE.E_TYPE_TEXT:
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_TEXT;
                    break;
            case E_CONTROL_TYPE.E_TYPE_LABEL:
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_LABEL;
                    break;
            case E_CONTROL_TYPE.E_DIALOG:
                    this.ControlType = E_CONTROL_TYPE.E_DIALOG;
                    break;
            case E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT:
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT;
                    break;
            default:
                    // For example, "abc" or "99" ends up here unless 0 or 99 is one of the listed
                    // members.
                    this.ControlType = E_CONTROL_TYPE.E_TYPE_INVISIBLE;
                    break;
            }
            this.SelectCandidates = selectCandidates;
            this.SetValue = setValue;
            this.Unit = unit;
            this.DefaultValue = defaultValue;
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            this.ImageFile = imageFile;
            this.Conditions1 = conditions1;
            this.Conditions2 = conditions2;
            this.Conditions3 = conditions3;
            this.Conditions4 = conditions4;
            this.Conditions5 = conditions5;
            this.Conditions6 = conditions6;
            this.Conditions7 = conditions7;
            this.Conditions8 = conditions8;
            this.Conditions9 = conditions9;
            this.Conditions10 = conditions10;
        }

        /// <summary>
        /// 条件式リスト１～条件式リスト１０を一括でリスト格納して返却する
        /// </summary>
        /// <returns>一括格納して返却する</returns>
        public List<ClsPartConditionItems> GetAllPartConditions()
        {
            // Always returns ten entries in slot order, from 1 to 10. Null slots stay in the list
            // as null entries.
            return new List<ClsPartConditionItems> 
            {         
               Conditions1,
               Conditions2,
               Conditions3,
               Conditions4,
               Conditions5,
               Conditions6,
               Conditions7,
               Conditions8,
               Conditions9,
               Conditions10,
            };
        }

        /// <summary>
        /// 干渉情報が格納されている条件リストだけを返却する
        /// </summary>
        /// <returns>干渉情報が格納されている条件リストだけを返却する</returns>
        public List<ClsPartConditionItems> GetInterLockConditions()
        {
            List<ClsPartConditionItems> dispList = new List<ClsPartConditionItems>();
            foreach (var item in this.GetAllPartConditions())
            {
                // The is test is false for null, so empty slots are skipped. Subclasses of
                // ClsParamInterlockCondition also match.
                if (item is ClsParamInterlockCondition)
                {
                    dispList.Add(item);
                }
            }

            // Returns a new list, so callers can change it without touching the condition slots.
            return dispList;
        }

        /// <summary>
        /// 情報表示情報が格納されている条件リストだけを返却する
        /// </summary>
        /// <returns>情報表示情報が格納されている条件リストだけを返却する</returns>
        public List<ClsPartConditionItems> GetDispInfoConditions()
        {
            List<ClsPartConditionItems> dispList = new List<ClsPartConditionItems>();
            foreach (var item in this.GetAllPartConditions())
            {
                // As with the interlock filter, null slots are skipped and subclasses of
                // ClsInformationDisp are included.
                if (item is ClsInformationDisp)
                {
                    dispList.Add(item);
                }
            }

            // Returns an empty list, not null, when no slot holds an information-display
            // condition.
            return dispList;
        }
    }
}
