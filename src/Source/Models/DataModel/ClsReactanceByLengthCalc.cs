/*
 * Parses a four-column CSV detail row for a per-length reactance calculation. Columns 1 to 3 give
 * the cable length, the reactance and the reactance per unit length. Each must split into an id
 * and sub id through CheckConditionsIdData and is stored as an E_SELF_FILE item with empty
 * ItemParam. The length and per-length items use key constants, and the reactance item uses the
 * literal key "REACTANCE". The three getters are virtual, so a derived class can override the
 * lookup without touching CheckCondition.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// ケーブルの長さ単位リアクタンス計算を持つメソッドを提供します。
    /// </summary>
    public class ClsReactanceByLengthCalc : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// CSV明細：ケーブルの長さ
        /// </summary>
        private const int C_COL_CABLE_LENGTH = 1;
        /// <summary>
        /// CSV明細：リアクタンス
        /// </summary>
        private const int C_COL_REACTANCE = 2;
        /// <summary>
        /// CSV明細：ケーブルの長さ単位リアクタンス
        /// </summary>
        private const int C_COL_REACTANCE_BY_LENGTH = 3;
        //=========================================================
        /// <summary>
        /// ケーブルの長さを取得します。
        /// </summary>
        public virtual ClsPartConditionItem CableLength
        {
            get
            {
                // Null unless column 1 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_CABLE_LENGTH, out item);
                return item;
            }
        }

        /// <summary>
        /// リアクタンスを取得します。
        /// </summary>
        public virtual ClsPartConditionItem Reactance
        {
            get
            {
                // Must use the same literal as the add in CheckCondition, or it returns null even
                // after a successful parse.
                ClsPartConditionItem item = null;
                mItems.TryGetValue("REACTANCE", out item);
                return item;
            }
        }

        /// <summary>
        /// ケーブルの長さ単位リアクタンスを取得します。
        /// </summary>
        public virtual ClsPartConditionItem ReactanceByLength
        {
            get
            {
                // Null unless all three columns parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_REACTANCE_BY_LENGTH, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsReactanceByLengthCalc(string[] data) : base(data)
        {
        }

        /// <summary>
        /// CSV明細の内容から処理要件に準ずる様に各メンバ変数に情報を格納します。
        /// </summary>
        /// <returns>
        /// <c>true</c> : 成功<br/>
        /// <c>false</c> : 失敗
        /// </returns>
        public override bool CheckCondition()
        {
            ClsPartConditionItem item = null;
            String strConditionsId;
            String strConditionsSubId;

            // 基底
            if (false == base.CheckCondition()) {
                return false;
            }

            // サイズチェック
            if (false == (Data.Length == C_CONDITION_SIZE)) {
                return false;
            }

            // 項目１
            if (false == CheckConditionsIdData(
                            Data[C_COL_CABLE_LENGTH],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_CABLE_LENGTH, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_REACTANCE],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            // Literal key matching the Reactance getter.
            mItems.Add("REACTANCE", item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_REACTANCE_BY_LENGTH],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            // All three keys are present once this line is reached.
            mItems.Add(C_STR_CONDITIONS_KEY_REACTANCE_BY_LENGTH, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
