/*
 * Validates a three-element secondary voltage condition for a general load and records where the
 * secondary voltage is read from. CheckCondition runs the base check and requires exactly three
 * elements. Element 1 must equal C_STR_GENERAL_LOAD, and element 2 must pass
 * CheckConditionsIdData. The resulting parts and param values are stored as a parameter-file item
 * tagged with the general-load constant, which SecondarySideVolt reads back, or null before that.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 汎用負荷式二次側電圧セットクラス
    /// </summary>
    public class ClsGeneralLoadSecondaryVoltageSet : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:GENARAL_LOAD_SECONDARY_VOLTAGE_SET
        ///   1:GENARAL_LOAD
        ///   2:SECONDARY_VOLT
        /// </summary>
        private const int C_CONDITION_SIZE = 3;

        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_PARTS_NAME  = 1;
        /// <summary>
        /// Element 1 holds the fixed part name and element 2 the secondary-voltage reference. The
        /// size constant of three also counts the keyword at element 0.
        /// </summary>
        private const int C_COL_SECONDARY_VOLT  = 2;

        /// <summary>
        /// 二次側電圧
        /// </summary>
        public ClsPartConditionItem SecondarySideVolt
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsGeneralLoadSecondaryVoltageSet(string[] data) : base(data)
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
                return false;
            }

            // 書式をチェック
            // 固定文言（書式：GENARAL_LOAD）でない場合
            if (C_STR_GENERAL_LOAD != Data[C_COL_PARTS_NAME])
            {
                // Checked before the reference is parsed, so a mismatched part name fails without
                // CheckConditionsIdData being called.
                return false;
            }

            // 引数をチェック
            // 汎用負荷に紐づいているSECONDARY_VOLTの比較値
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out parts, out param))
            {
                return false;
            }

            // 二次電圧
            retCondition = new ClsPartConditionItem();
            // The item is tagged with the same general-load constant that element 1 had to match,
            // and stored under the secondary-side voltage key.
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, retCondition);

            return true;
        }
    }
}
