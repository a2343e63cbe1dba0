/*
 * Parses one CSV detail row of exactly three columns describing a breaker's system earthing. After
 * the base check, column 1 must equal the breaker part name and column 2 must split into an id and
 * sub id through CheckConditionsIdData. The result is stored in mItems as one E_PARAMETER_FILE
 * item under the breaker-system-earthing key. The BreakerSystemEarthing getter reads that item
 * back and yields null until CheckCondition has stored it.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 開閉器の系統接地を持つメソッドを提供します。
    /// </summary>
    public class ClsBreakerSystemEarthing : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 3;
        /// <summary>
        /// CSV明細：パーツ名
        /// </summary>
        private const int C_COL_PARTS = 1;
        /// <summary>
        /// CSV明細：系統接地
        /// </summary>
        private const int C_COL_BREAK_EARTHING = 2;
        //=========================================================
        /// <summary>
        /// 開閉器の系統接地を取得します。
        /// </summary>
        public ClsPartConditionItem BreakerSystemEarthing
        {
            get
            {
                // TryGetValue does not throw when the key is missing, so item stays null when
                // CheckCondition has not succeeded and callers must handle null.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_BREAKER_SYSTEM_EARTHNG , out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsBreakerSystemEarthing(string[] data) : base(data)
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
            if (false == String.Equals(C_STR_BREAKER, Data[C_COL_PARTS])) {
                return false;
            }

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_BREAK_EARTHING],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            // Unlike the E_SELF_FILE items of the calculation rows, this item keeps the part name
            // in ItemParam and also carries Id and SubId.
            item = new ClsPartConditionItem();
            item.ItemParam = C_STR_BREAKER;
            item.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_BREAKER_SYSTEM_EARTHNG , item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
