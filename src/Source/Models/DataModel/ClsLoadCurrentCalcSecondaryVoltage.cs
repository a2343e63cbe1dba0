/*
 * Validates an eight-element condition for a load-current calculation in which five values come
 * from the condition's own file and the pole count comes from a breaker's parameters.
 * CheckCondition runs the base check and requires exactly eight elements. It stores load current,
 * capacity, output, power rate and secondary voltage from elements 1 to 5 as self-file items, then
 * requires C_STR_BREAKER at element 6. Finally it stores element 7 as a breaker parameter-file
 * poles item. The getters read each entry by key and return null when it is absent.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 二次側電圧を満たす負荷電流算出クラス
    /// </summary>
    public class ClsLoadCurrentCalcSecondaryVoltage : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:LOAD_CURRENT_CALC_SECONDARY_VOLTAGE
        ///   1:LOAD_CURRENT
        ///   2:CAPA
        ///   3:OUTPUT
        ///   4:POWER_RATE
        ///   5:SECONDARY_VOLT
        ///   6:BREAKER
        ///   7:POLES
        /// </summary>
        private const int C_CONDITION_SIZE = 8;

        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_LOAD_CURRENT    = 1;
        /// <summary>
        /// Here the own-file references come first and the part marker sits at element 6, the
        /// reverse of the number-of-poles condition, which takes poles from its own file.
        /// </summary>
        private const int C_COL_CAPA            = 2;
        private const int C_COL_OUTPUT          = 3;
        private const int C_COL_POWER_RATE      = 4;
        private const int C_COL_SECONDARY_VOLT  = 5;
        private const int C_COL_PARTS_NAME      = 6;
        private const int C_COL_POLES           = 7;

        /// <summary>
        /// 負荷電流
        /// </summary>
        public ClsPartConditionItem LoadCurrent
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out condition);
                return condition;
            }
        }
        /// <summary>
        /// CAPA
        /// </summary>
        public ClsPartConditionItem Capa
        {
            get
            {
                ClsPartConditionItem condition = null;
                // Reads the literal "CAPA" key used by the Add in CheckCondition.
                mItems.TryGetValue("CAPA", out condition);
                return condition;
            }
        }
        /// <summary>
        /// 容量
        /// </summary>
        public ClsPartConditionItem Output
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out condition);
                return condition;
            }
        }
        /// <summary>
        /// 力率
        /// </summary>
        public ClsPartConditionItem PowerRate
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_POWER_RATE, out condition);
                return condition;
            }
        }
        /// <summary>
        /// 二次側電圧
        /// </summary>
        public ClsPartConditionItem SecondaryVolt
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out condition);
                return condition;
            }
        }
        /// <summary>
        /// 極数
        /// </summary>
        public ClsPartConditionItem Poles
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_POLES, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsLoadCurrentCalcSecondaryVoltage(string[] data) : base(data)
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
                // For example, a row of nine elements with an extra trailing value is rejected
                // here, even though its first eight elements may be valid.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string currentParts;
            string currentParam;
            if (!CheckConditionsIdData(Data[C_COL_LOAD_CURRENT], out currentParts, out currentParam))
            {
                return false;
            }

            // 負荷電流
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            // All five own-file items share an empty ItemParam and the E_SELF_FILE type, differing
            // only in Id, SubId and key.
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = currentParts;
            retCondition.SubId = currentParam;
            mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, retCondition);

            string capaParts;
            string capaParam;
            if (!CheckConditionsIdData(Data[C_COL_CAPA], out capaParts, out capaParam))
            {
                return false;
            }

            // CAPA
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = capaParts;
            retCondition.SubId = capaParam;
            mItems.Add("CAPA", retCondition);

            string outputParts;
            string outputParam;
            if (!CheckConditionsIdData(Data[C_COL_OUTPUT], out outputParts, out outputParam))
            {
                return false;
            }

            // 容量
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = outputParts;
            retCondition.SubId = outputParam;
            mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, retCondition);

            string powerRateParts;
            string powerRateParam;
            if (!CheckConditionsIdData(Data[C_COL_POWER_RATE], out powerRateParts, out powerRateParam))
            {
                return false;
            }

            // 力率
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = powerRateParts;
            retCondition.SubId = powerRateParam;
            mItems.Add(C_STR_CONDITIONS_KEY_POWER_RATE, retCondition);

            string volt;
            string volParam;
            if (!CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out volt, out volParam))
            {
                return false;
            }

            // 二次側電圧
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = volt;
            retCondition.SubId = volParam;
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, retCondition);

            // 書式の取得とチェック
            // 固定文言（書式：BREAKER）でない場合
            if (C_STR_BREAKER != Data[C_COL_PARTS_NAME])
            {
                // The breaker marker is checked only after the five self-file items are stored, so
                // a mismatch returns false with those entries in place.
                return false;
            }

            string polesParts;
            string polesParam;
            if (!CheckConditionsIdData(Data[C_COL_POLES], out polesParts, out polesParam))
            {
                return false;
            }

            // 極数
            retCondition = new ClsPartConditionItem();
            // The poles item is the only one tagged with a part, C_STR_BREAKER, and the only
            // parameter-file item in this condition.
            retCondition.ItemParam = C_STR_BREAKER;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = polesParts;
            retCondition.SubId = polesParam;
            mItems.Add(C_STR_CONDITIONS_KEY_POLES, retCondition);

            // Reached only when all six references parse and the marker matches, leaving six
            // entries.
            return true;
        }
    }
}
