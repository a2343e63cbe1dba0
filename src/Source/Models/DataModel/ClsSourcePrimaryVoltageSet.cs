/*
 * Parses a main source primary voltage row of exactly three columns: the second column must name
 * the transformer part, and the third is parsed into an ID and sub-ID. The resulting item points
 * into the transformer's parameter file rather than the current file, so it takes part in the
 * cross-file link check when parameters load.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [メソッド]主電源１次電圧取得
    /// </summary>
    public class ClsSourcePrimaryVoltageSet : ClsPartConditionItems
    {
        /// <summary>
        /// [メソッド]条件設定の要素数
        /// </summary>
        private const int C_CONDITION_SIZE = 3;
        /// <summary>
        /// [メソッド]条件設定の２列目の定義(条件パラメタ１:部品名)
        /// </summary>
        private const int C_COL_PARTS_NAME = 1;
        /// <summary>
        /// [メソッド]条件設定の３列目の定義(条件パラメタ２：主電源１次電圧)
        /// </summary>
        private const int C_COL_PRIMARY_VOLTAGE = 2;

        /// <summary>
        /// [メソッド]主電源１次電圧
        /// </summary>
        public ClsPartConditionItem PrimaryVolt
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, out item);
                return item;
            }
        }

        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        /// <param name="data">条件分岐情報。(部品名＝トランス)</param>
        public ClsSourcePrimaryVoltageSet(string[] data)
            : base(data)
        {
        }

        /// <summary>
        /// [メソッド]条件情報の解析。
        /// </summary>
        /// <returns>結果(false:失敗 true:成功)</returns>
        public override bool CheckCondition()
        {
            string id = string.Empty;
            string subId = string.Empty;

            if (!base.CheckCondition())
            {
                return false;
            }
            if (C_CONDITION_SIZE != (this.Data.Length))
            {
                return false;
            }
            // The part name is compared by exact string value, so different case or extra spaces
            // make the row fail.
            if (C_STR_TRANSFORMER != (this.Data[C_COL_PARTS_NAME]))
            {
                return false;
            }

            //ID,Sub-IDを解析する
            if (!CheckConditionsIdData(this.Data[C_COL_PRIMARY_VOLTAGE], out id, out subId))
            {
                return false;
            }
            ClsPartConditionItem item = new ClsPartConditionItem();
            item.ItemParam = C_STR_TRANSFORMER;
            // E_PARAMETER_FILE with ItemParam set to C_STR_TRANSFORMER makes CheckConditionLink
            // require a parameter set loaded under that name that contains this ID and sub-ID.
            item.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            item.Id = id;
            item.SubId = subId;
            this.Items.Add(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, item);

            return true;
        }
    }
}
