/*
 * Validates a three-element capacitor bank voltage condition and records where the voltage value
 * is read from. After the base check and an exact length of three, element 1 must equal
 * C_STR_CAPACITOR_BANK. Element 2 is then split by CheckConditionsIdData into parts and param
 * values. These are stored as a parameter-file item under the voltage key, which Voltage reads
 * back, or returns null if nothing was stored.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsCapacitorBankVoltageSet : ClsPartConditionItems
    {
        // コンデンサバンクの電圧セットが所属するパーツパラメータシートのVOLTAGEを参照

        /// <summary>
        /// 条件要素数
        ///   0:CAPACITOR_BANK_VOLTAGE_SET
        ///   1:CAPACITOR_BANK
        ///   2:パーツ.VOLTAGEのパラメータ名
        /// </summary>
        private const int C_CONDITION_SIZE = 3;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_PARTS   = 1;
        private const int C_COL_VOLT    = 2;

        // コンデンサバンクの電圧セットが所属するパーツパラメータシートのVOLTAGEを参照
        /// <summary>
        /// 電圧
        /// </summary>
        public ClsPartConditionItem Voltage
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_VOLTAGE, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsCapacitorBankVoltageSet(string[] data) : base(data)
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
            // 固定文言（書式：CAPACITOR_BANK）でない場合
            if (C_STR_CAPACITOR_BANK != Data[C_COL_PARTS])
            {
                // A row like keyword, a different part name and a reference has the right length
                // of three but stops here, leaving the items empty.
                return false;
            }

            // 引数部の取得とチェック
            // コンデンサバンクの電圧セットが所属するパーツパラメータシートのVOLTAGEを参照
            string parts;
            string param;
            // Per the element list above, element 2 names the VOLTAGE parameter of the parts
            // sheet. A false result from the split aborts before any item is created.
            if (!CheckConditionsIdData(Data[C_COL_VOLT], out parts, out param))
            {
                return false;
            }

            // 電圧
            retCondition = new ClsPartConditionItem();
            // ItemParam reuses the same C_STR_CAPACITOR_BANK constant that element 1 had to match,
            // so the stored item names the part it belongs to.
            retCondition.ItemParam = C_STR_CAPACITOR_BANK;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_VOLTAGE, retCondition);

            return true;
        }
    }
}
