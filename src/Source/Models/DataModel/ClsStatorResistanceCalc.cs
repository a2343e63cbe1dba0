/*
 * Parses a four-column CSV detail row for a stator resistance calculation. Columns 1 to 3 give the
 * stator resistance, the initial transient reactance and the initial transient DC time constant.
 * Each must split into an id and sub id through CheckConditionsIdData and is stored as an
 * E_SELF_FILE item with empty ItemParam. The getters read the same keys back; the time-constant
 * column goes under the DC time constant key, which InitialTransientConstant also uses. Processing
 * stops at the first failing column.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 固定子抵抗計算を持つメソッドを提供します。
    /// </summary>
    public class ClsStatorResistanceCalc : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// CSV明細：固定子抵抗
        /// </summary>
        private const int C_COL_STATOR_RESISTANCE = 1;
        /// <summary>
        /// CSV明細：初期過渡リアクタンス
        /// </summary>
        private const int C_COL_INITIAL_TRANSIENT_REACTANCE = 2;
        /// <summary>
        /// CSV明細：初期過渡DC分時定数
        /// </summary>
        private const int C_COL_INITIAL_TRANSIENT_CONSTANT = 3;
        //=========================================================
        /// <summary>
        /// 固定子抵抗を取得します。
        /// </summary>
        public ClsPartConditionItem StatorResistance
        {
            get
            {
                // Null unless column 1 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_STATOR_RESISTANCE, out item);
                return item;
            }
        }

        /// <summary>
        /// 初期過渡リアクタンスを取得します。
        /// </summary>
        public ClsPartConditionItem InitialTransientReactance
        {
            get
            {
                // Null unless columns 1 and 2 parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_INITIAL_TRANSIENT_REACTANCE, out item);
                return item;
            }
        }

        /// <summary>
        /// 初期過渡DC分時定数を取得します。
        /// </summary>
        public ClsPartConditionItem InitialTransientConstant
        {
            get
            {
                // Reads the DC time constant key, the same key used for column 3 below; null
                // unless the whole row parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_DC_TIME_CONSTANT, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsStatorResistanceCalc(string[] data) : base(data)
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
                            Data[C_COL_STATOR_RESISTANCE],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_STATOR_RESISTANCE, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_INITIAL_TRANSIENT_REACTANCE],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }

            // A fresh object per column keeps each key's Id and SubId separate, since mItems holds
            // references.
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_INITIAL_TRANSIENT_REACTANCE, item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_INITIAL_TRANSIENT_CONSTANT],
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
            mItems.Add(C_STR_CONDITIONS_KEY_DC_TIME_CONSTANT, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
