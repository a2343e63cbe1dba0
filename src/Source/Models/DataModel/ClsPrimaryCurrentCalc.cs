/*
 * Parses a five-column CSV detail row for a primary current calculation. Columns 1 to 4 name the
 * primary current, secondary current, primary voltage and secondary voltage. Each column must
 * split into an id and sub id through CheckConditionsIdData and is then stored as an E_SELF_FILE
 * item, with empty ItemParam, under its own key; the four getters read those keys back. Columns
 * are processed in order, and the first failure ends the method with false.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 一次側電流計算を持つメソッドを提供します。
    /// </summary>
    public class ClsPrimaryCurrentCalc : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 5;
        /// <summary>
        /// CSV明細：一次側電流
        /// </summary>
        private const int C_COL_PRIMARY_CURRENT = 1;
        /// <summary>
        /// CSV明細：２次側電流
        /// </summary>
        private const int C_COL_SECONDARY_CURRENT = 2;
        /// <summary>
        /// CSV明細：一次側電圧
        /// </summary>
        private const int C_COL_PRIMARY_VOLT = 3;
        /// <summary>
        /// CSV明細：２次側電圧
        /// </summary>
        private const int C_COL_SECONDARY_VOLT = 4;
        //=========================================================
        /// <summary>
        /// 一次側電流を取得します。
        /// </summary>
        public ClsPartConditionItem PrimaryCurrent
        {
            get
            {
                // Null unless column 1 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_PRIMARY_CURRENT, out item);
                return item;
            }
        }

        /// <summary>
        /// ２次側電流を取得します。
        /// </summary>
        public ClsPartConditionItem SecondaryCurrent
        {
            get
            {
                // Null unless columns 1 and 2 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, out item);
                return item;
            }
        }

        /// <summary>
        /// 一次側電圧を取得します。
        /// </summary>
        public ClsPartConditionItem PrimaryVolt
        {
            get
            {
                // Null unless columns 1 to 3 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, out item);
                return item;
            }
        }

        /// <summary>
        /// ２次側電圧を取得します。
        /// </summary>
        public ClsPartConditionItem SecondaryVolt
        {
            get
            {
                // Null unless the whole row parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out item);
                return item;
            }
        }
        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsPrimaryCurrentCalc(string[] data) : base(data)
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
                            Data[C_COL_PRIMARY_CURRENT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            // A new object per column is needed because mItems holds references; reusing one
            // object would make every key show the last column's ids.
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_PRIMARY_CURRENT, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_SECONDARY_CURRENT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_PRIMARY_VOLT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, item);

            // 項目４
            if (false == CheckConditionsIdData(
                            Data[C_COL_SECONDARY_VOLT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            // Reaching this line means all four keys are present.
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
