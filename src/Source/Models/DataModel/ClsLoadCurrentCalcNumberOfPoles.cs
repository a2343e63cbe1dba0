/*
 * Validates an eight-element condition that links a pole count from the condition's own file to
 * five general-load parameters used for a load-current calculation. CheckCondition runs the base
 * check and requires exactly eight elements. It stores the self-file poles item from element 1,
 * requires C_STR_GENERAL_LOAD at element 2, and then stores load current, capacity, output, power
 * rate and secondary voltage from elements 3 to 7. Those five are parameter-file items tagged with
 * the general-load constant. The six getters read the entries back by key, returning null for any
 * entry not yet added.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 極数を満たす負荷電流算出クラス
    /// </summary>
    public class ClsLoadCurrentCalcNumberOfPoles : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:LOAD_CURRENT_CALC_NUMBER_OF_POLES
        ///   1:POLES
        ///   2:GENARAL_LOAD
        ///   3:LOAD_CURRENT
        ///   4:CAPA
        ///   5:OUTPUT
        ///   6:POWER_RATE
        ///   7:SECONDARY_VOLT
        /// </summary>
        private const int C_CONDITION_SIZE = 8;

        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_POLES       = 1;
        /// <summary>
        /// Element 1 is the pole reference and element 2 the part marker. Elements 3 to 7 follow in
        /// the order load current, capacity, output, power rate and secondary voltage.
        /// </summary>
        private const int C_COL_PARTS_NAME  = 2;
        private const int C_COL_LOAD_CURRENT    = 3;
        private const int C_COL_CAPA        = 4;
        private const int C_COL_OUTPUT      = 5;
        private const int C_COL_POWER_RATE  = 6;
        private const int C_COL_SECONDARY_VOLT  = 7;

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
                // The capacity item uses the literal key "CAPA", matching the Add in
                // CheckCondition rather than a shared constant.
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
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsLoadCurrentCalcNumberOfPoles(string[] data) : base(data)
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
                // With eight required, a row lacking the secondary-voltage reference, seven
                // elements in all, is rejected here before any item is stored.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_POLES], out parts, out param))
            {
                return false;
            }

            // 極数
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            // Poles come from the condition's own file, so ItemParam is empty and ItemType is
            // E_SELF_FILE.
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_POLES, retCondition);

            // 書式の取得とチェック
            // 固定文言（書式：GENERAL_LOAD）でない場合
            if (C_STR_GENERAL_LOAD != Data[C_COL_PARTS_NAME])
            {
                // Checked after the poles item is stored. A wrong marker at element 2 returns
                // false with that entry already present.
                return false;
            }

            // 引数部の取得とチェック
            // 負荷電源の電力/力率
            string currentParts;
            string currentParam;
            if (!CheckConditionsIdData(Data[C_COL_LOAD_CURRENT], out currentParts, out currentParam))
            {
                return false;
            }

            // 負荷電流
            retCondition = new ClsPartConditionItem();
            // Each of the five general-load items is tagged with C_STR_GENERAL_LOAD and the
            // parameter-file type. Only their Id, SubId and storage key differ.
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = currentParts;
            retCondition.SubId = currentParam;
            mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, retCondition);

            // 引数部の取得とチェック
            // 負荷電源の電力/力率
            string capaParts;
            string capaParam;
            // Each reference uses its own pair of locals, so a failed parse at any element returns
            // false and keeps the items added up to that point.
            if (!CheckConditionsIdData(Data[C_COL_CAPA], out capaParts, out capaParam))
            {
                return false;
            }

            // CAPA
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = capaParts;
            retCondition.SubId = capaParam;
            // Stored under the literal "CAPA" key that the Capa getter reads.
            mItems.Add("CAPA", retCondition);

            // 引数部の取得とチェック
            // 負荷電源の電力/力率
            string outputParts;
            string outputParam;
            if (!CheckConditionsIdData(Data[C_COL_OUTPUT], out outputParts, out outputParam))
            {
                return false;
            }

            // 容量
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = outputParts;
            retCondition.SubId = outputParam;
            mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, retCondition);

            // 引数部の取得とチェック
            // 負荷電源の電力/力率
            string powerRateParts;
            string powerRateParam;
            if (!CheckConditionsIdData(Data[C_COL_POWER_RATE], out powerRateParts, out powerRateParam))
            {
                return false;
            }

            // 力率
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = powerRateParts;
            retCondition.SubId = powerRateParam;
            mItems.Add(C_STR_CONDITIONS_KEY_POWER_RATE, retCondition);

            // 引数部の取得とチェック
            // 負荷電源の電力/力率
            string volt;
            string volParam;
            // Element 7 is the last reference, and its Id and SubId come from the volt and
            // volParam locals.
            if (!CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out volt, out volParam))
            {
                return false;
            }

            // 二次側電圧
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_GENERAL_LOAD;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = volt;
            retCondition.SubId = volParam;
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, retCondition);

            // Reached only when the marker matches and all six references parse, leaving six
            // entries.
            return true;
        }
    }
}
