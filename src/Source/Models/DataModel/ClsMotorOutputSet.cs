/*
 * Parses a four-column CSV detail row for a motor output set. Columns 1 to 3 hold the start
 * system, the output and the secondary-side voltage, and each must split into an id and sub id
 * through CheckConditionsIdData. Each field is stored as an E_SELF_FILE item with empty ItemParam
 * under its own key, and the three getters read those keys back. Fields are handled in column
 * order, and processing stops at the first field that fails.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// モータ出力セットを持つメソッドを提供します。
    /// </summary>
    public class ClsMotorOutputSet : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// CSV明細：起動方式
        /// </summary>
        private const int C_COL_START_SYSTEM = 1;
        /// <summary>
        /// CSV明細：出力
        /// </summary>
        private const int C_COL_OUTPUT = 2;
        /// <summary>
        /// CSV明細：２次側電圧
        /// </summary>
        private const int C_COL_SECONDARY_SIDE_VOIT = 3;
        //=========================================================
        /// <summary>
        /// 起動方式を取得します。
        /// </summary>
        public ClsPartConditionItem StartSystem
        {
            get
            {
                // Null until the start-system field has been parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_START_SYSTEM, out item);
                return item;
            }
        }

        /// <summary>
        /// 出力を取得します。
        /// </summary>
        public ClsPartConditionItem Output
        {
            get
            {
                // Null if the row failed at or before the output field.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out item);
                return item;
            }
        }

        /// <summary>
        /// ２次側電圧を取得します。
        /// </summary>
        public ClsPartConditionItem SecondarySideVolt
        {
            get
            {
                // Null unless all three fields parsed.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsMotorOutputSet(string[] data) : base(data)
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
                            Data[C_COL_START_SYSTEM],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            item = new ClsPartConditionItem();
            // ItemParam stays empty for these items; the field's meaning is carried by Id and
            // SubId.
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_START_SYSTEM, item);

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_OUTPUT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_OUTPUT, item);

            // 項目３
            if (false == CheckConditionsIdData(
                            Data[C_COL_SECONDARY_SIDE_VOIT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
