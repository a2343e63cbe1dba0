/*
 * Validates a three-element cable system earthing condition and records where the cable earthing
 * value comes from. CheckCondition runs the base check and requires exactly three elements. It
 * then requires element 1 to equal C_STR_CABLE, splits element 2 with CheckConditionsIdData, and
 * stores the result as a parameter-file item. CableSystemEarthing reads that item back and returns
 * null until it has been stored.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsCableSystemEarthing : ClsPartConditionItems
    {
        // ケーブルのパーツパラメータシートより。

        /// <summary>
        /// 条件要素数
        ///   0:CABLE_SYSTEM_EARTHING
        ///   1:CABLE
        ///   2:システム接続ケーブル接地
        /// </summary>
        private const int C_CONDITION_SIZE = 3;

        private const int C_COL_PARTS = 1;                  // CABLE
        private const int C_COL_CABLE_EARTHING = 2;         // ケーブル接地

        // ケーブルのパーツパラメータシートより。
        /// <summary>
        /// ケーブル接地
        /// </summary>
        public ClsPartConditionItem CableSystemEarthing
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_CABLE_SYSTEM_EARTHNG, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsCableSystemEarthing(string[] data) : base(data)
        {
        }

        /// <summary>
        /// 条件をチェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckCondition()
        {
            ClsPartConditionItem retCondition = null;

            if (!base.CheckCondition())
            {
                return false;
            }

            // 条件が満たない場合
            if (Data.Length != C_CONDITION_SIZE)
            {
                // Reached for any length other than three, for example a row holding only the
                // keyword and the cable marker. No item has been stored at this point.
                return false;
            }

            // 書式の取得とチェック
            // 固定文言（書式：CABLE）でない場合
            if (C_STR_CABLE != Data[C_COL_PARTS])
            {
                // Element 1 must match C_STR_CABLE exactly, because the comparison is an ordinal
                // string inequality. A differing case or extra spaces fail here.
                return false;
            }

            // 引数部の取得とチェック
            // ケーブルのパーツパラメータ
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_CABLE_EARTHING], out parts, out param))
            {
                return false;
            }

            // ケーブル接地
            retCondition = new ClsPartConditionItem();
            // ItemParam is set to C_STR_LV_CABLE rather than the C_STR_CABLE marker checked above.
            // Id and SubId take the parts and param values split from element 2.
            retCondition.ItemParam = C_STR_LV_CABLE;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_CABLE_SYSTEM_EARTHNG, retCondition);

            return true;
        }
    }
}
