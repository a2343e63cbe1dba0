/*
 * Validates a nine-element inverter candidate condition that draws three values from a motor's
 * parameters and three from an inverter's. CheckCondition runs the base check and requires exactly
 * nine elements. It then checks the C_STR_MOTOR marker at element 1 and stores secondary voltage,
 * output and load current from elements 2 to 4. After that it checks the C_STR_INVERTER marker at
 * element 5 and stores AC reactor, DC reactor and inverter model from elements 6 to 8. Every item
 * is a parameter-file item tagged with its part marker, and the virtual getters read each back by
 * key.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// Each condition type in this folder extends ClsPartConditionItems and fills the same
    /// inherited items store. This one fills six entries when every check passes.
    /// </summary>
    public class ClsInverterCandidateSet : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:インバータ候補セット
        ///   1:一次電動機
        ///   2:2次側電圧
        ///   3:定格容量
        ///   4:定格電流
        ///   5:インバータ
        ///   6:AC(L)リアクトル
        ///   7:DC(L)リアクトル
        ///   8:インバーター定格出力
        /// </summary>
        private const int C_CONDITION_SIZE = 9;

        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_PARTS_NAME1         = 1;
        /// <summary>
        /// Elements 2 to 4 belong to the motor named at element 1, and elements 6 to 8 to the
        /// inverter named at element 5. The two markers split the row into two groups of three
        /// references.
        /// </summary>
        private const int C_COL_SECONDARY_VOLT      = 2;
        private const int C_COL_OUTPUT              = 3;
        private const int C_COL_LOAD_CURRENT        = 4;
        private const int C_COL_PARTS_NAME2         = 5;
        private const int C_COL_AC_REACTOR          = 6;
        private const int C_COL_DC_REACTOR          = 7;
        private const int C_COL_INVERTER_MODEL      = 8;

        /// <summary>
        /// 二次側電圧
        /// </summary>
        public virtual ClsPartConditionItem SecondaryVolt
        {
            get
            {
                // Each getter returns the item stored under its key, or null before CheckCondition
                // has added it.
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// 負荷電流
        /// </summary>
        public virtual ClsPartConditionItem LoadCurrent
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_LOAD_CURRENT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// 容量
        /// </summary>
        public virtual ClsPartConditionItem Output
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// AC(L)リアクトル
        /// </summary>
        public virtual ClsPartConditionItem AcReactor
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_AC_REACTOR, out condition);
                return condition;
            }
        }

        /// <summary>
        /// DC(L)リアクトル
        /// </summary>
        public virtual ClsPartConditionItem DcReactor
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_DC_REACTOR, out condition);
                return condition;
            }
        }

        /// <summary>
        /// インバーター定格出力
        /// </summary>
        public virtual ClsPartConditionItem InverterModel
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_INVERTER_MODEL, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsInverterCandidateSet(string[] data) : base(data)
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

            // 書式の取得とチェック
            // 固定文言（書式：MOTOR）でない場合
            if (C_STR_MOTOR != Data[C_COL_PARTS_NAME1])
            {
                // The motor marker is checked before any reference is parsed, so a wrong name at
                // element 1 leaves the items empty.
                return false;
            }

            // 引数部の取得とチェック
            // 電動機のSECONDARY_VOLT
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_SECONDARY_VOLT], out parts, out param))
            {
                return false;
            }

            // 二次側電圧
            retCondition = new ClsPartConditionItem();
            // The three motor items carry C_STR_MOTOR as ItemParam so that they are tied to the
            // motor part, not to the inverter.
            retCondition.ItemParam = C_STR_MOTOR;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, retCondition);

            // 電動機のOUTPUT
            string outputParts;
            string outputParam;
            // Separate locals for each reference keep every pair of parts and param values
            // distinct until its own item is built.
            if (!CheckConditionsIdData(Data[C_COL_OUTPUT], out outputParts, out outputParam))
            {
                return false;
            }

            // 容量
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_MOTOR;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = outputParts;
            retCondition.SubId = outputParam;
            mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, retCondition);

            // 電動機のLOAD_CURRENT
            string currentParts;
            string currentParam;
            // Element 4 maps to the load-current key, although the element list above labels it as
            // rated current.
            if (!CheckConditionsIdData(Data[C_COL_LOAD_CURRENT], out currentParts, out currentParam))
            {
                return false;
            }

            // 負荷電流
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_MOTOR;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = currentParts;
            retCondition.SubId = currentParam;
            mItems.Add(C_STR_CONDITIONS_KEY_LOAD_CURRENT, retCondition);

            // 固定文言（書式：INVERTER）でない場合
            if (C_STR_INVERTER != Data[C_COL_PARTS_NAME2])
            {
                // Checked only after the three motor items are stored. A row with a wrong name at
                // element 5 returns false while secondary voltage, output and load current stay in
                // the items.
                return false;
            }

            // インバータのAC_REACTOR
            string acReactorParts;
            string acReactorParam;
            if (!CheckConditionsIdData(Data[C_COL_AC_REACTOR], out acReactorParts, out acReactorParam))
            {
                return false;
            }

            // AC(L)リアクトル
            retCondition = new ClsPartConditionItem();
            // The three inverter items are tagged with C_STR_INVERTER, following the same pattern
            // as the motor group.
            retCondition.ItemParam = C_STR_INVERTER;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = acReactorParts;
            retCondition.SubId = acReactorParam;
            mItems.Add(C_STR_CONDITIONS_KEY_AC_REACTOR, retCondition);

            // インバータのDC_REACTOR
            string dcReactorParts;
            string dcReactorParam;
            if (!CheckConditionsIdData(Data[C_COL_DC_REACTOR], out dcReactorParts, out dcReactorParam))
            {
                return false;
            }

            // DC(L)リアクトル
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_INVERTER;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = dcReactorParts;
            retCondition.SubId = dcReactorParam;
            mItems.Add(C_STR_CONDITIONS_KEY_DC_REACTOR, retCondition);

            // インバータのINVERTER_MODEL
            string inverter_modelParts;
            string inverter_modelParam;
            // Element 8 is stored under the inverter-model key, which the element list describes
            // as the inverter's rated output.
            if (!CheckConditionsIdData(Data[C_COL_INVERTER_MODEL], out inverter_modelParts, out inverter_modelParam))
            {
                return false;
            }

            // インバーター定格出力
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = C_STR_INVERTER;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = inverter_modelParts;
            retCondition.SubId = inverter_modelParam;
            mItems.Add(C_STR_CONDITIONS_KEY_INVERTER_MODEL, retCondition);
            // Reached only when both markers match and all six references parse.
            return true;
        }
    }
}
