/*
 * Parses a four-column CSV detail row for a per-length resistance calculation. Columns 1 to 3 give
 * the cable length, the resistance and the resistance per unit length. Each column must split into
 * an id and sub id through CheckConditionsIdData and is stored as an E_SELF_FILE item with empty
 * ItemParam under its own key constant, which the matching getter reads back. The getters are
 * virtual, so a derived class can override the lookup. Processing stops at the first column that
 * fails.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// ケーブルの長さ単位抵抗計算を持つメソッドを提供します。
    /// </summary>
    public class ClsResistanceByLengthCalc : ClsPartConditionItems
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
        /// CSV明細：抵抗
        /// </summary>
        private const int C_COL_RESISTANCE = 2;
        /// <summary>
        /// CSV明細：ケーブルの長さ単位抵抗
        /// </summary>
        private const int C_COL_RESISTANCE_BY_LENGTH = 3;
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
                mItems.TryGetValue( C_STR_CONDITIONS_KEY_CABLE_LENGTH, out item);
                return item;
            }
        }

        /// <summary>
        /// 抵抗を取得します。
        /// </summary>
        public virtual ClsPartConditionItem Resistance
        {
            get
            {
                // Null unless columns 1 and 2 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_RESISTANCE, out item);
                return item;
            }
        }

        /// <summary>
        /// ケーブルの長さ単位抵抗を取得します。
        /// </summary>
        public virtual ClsPartConditionItem ResistanceByLength
        {
            get
            {
                // Null unless the whole row parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_RESISTANCE_BY_LENGTH, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsResistanceByLengthCalc(string[] data) : base(data)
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
            mItems.Add( C_STR_CONDITIONS_KEY_CABLE_LENGTH, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_RESISTANCE],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            
            // Each column needs its own object because mItems holds references.
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_RESISTANCE, item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_RESISTANCE_BY_LENGTH],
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
            mItems.Add( C_STR_CONDITIONS_KEY_RESISTANCE_BY_LENGTH, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
