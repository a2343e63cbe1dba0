/*
 * Parses a four-column CSV detail row for a rated current calculation. Columns 1 to 3 give the
 * rated current, the voltage and the capacitor capacity in kVar. Each must split into an id and
 * sub id through CheckConditionsIdData and is stored as an E_SELF_FILE item with empty ItemParam.
 * The first two use shared key constants, while the capacity item is stored and read under the
 * literal key "CAPA", so CheckCondition and the Capa getter must use the same text.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 定格電流計算を持つメソッドを提供します。
    /// </summary>
    public class ClsRatedCurrentCalc : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// CSV明細：定格電流
        /// </summary>
        private const int C_COL_RATED_CURRENT = 1;
        /// <summary>
        /// CSV明細：電圧
        /// </summary>
        private const int C_COL_VOLTAGE = 2;
        /// <summary>
        /// CSV明細：コンデンサ容量[KVar]
        /// </summary>
        private const int C_COL_CAPA = 3;
        //=========================================================
        /// <summary>
        /// 定格電流を取得します。
        /// </summary>
        public ClsPartConditionItem RatedCurrent
        {
            get
            {
                // Null unless column 1 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_RATED_CURRENT, out item);
                return item;
            }
        }

        /// <summary>
        /// 電圧を取得します。
        /// </summary>
        public ClsPartConditionItem Voltage
        {
            get
            {
                // Null unless columns 1 and 2 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_VOLTAGE, out item);
                return item;
            }
        }

        /// <summary>
        /// コンデンサ容量[KVar]を取得します。
        /// </summary>
        public ClsPartConditionItem Capa
        {
            get
            {
                ClsPartConditionItem item = null;
                // This literal must match the one used when the capacity item is added; if they
                // differ, the getter returns null even after a successful parse.
                mItems.TryGetValue("CAPA", out item);
                return item;
            }
        }
        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsRatedCurrentCalc(string[] data) : base(data)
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
                            Data[C_COL_RATED_CURRENT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_RATED_CURRENT, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_VOLTAGE],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_VOLTAGE, item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_CAPA],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            // Literal key, read back by the Capa getter.
            mItems.Add("CAPA", item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
