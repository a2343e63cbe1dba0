/*
 * Parses a transformer primary voltage row of exactly three columns. It accepts the row only when
 * the second column names the transformer part, and stores the third column as an ID and sub-ID
 * read from the transformer's parameter file. PrimaryVolt returns that item, or null until
 * CheckCondition succeeds.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [メソッド]トランス１次電圧取得
    /// </summary>
    public class ClsTransformerPrimaryVoltageSet : ClsPartConditionItems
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
        /// [メソッド]条件設定の３列目の定義(条件パラメタ２：１次電圧)
        /// </summary>
        private const int C_COL_PRIMARY_VOLT = 2;

        /// <summary>
        /// [メソッド]１次電圧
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
        public ClsTransformerPrimaryVoltageSet(string[] data)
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
            // The second column must equal C_STR_TRANSFORMER exactly, case and spacing included;
            // otherwise the row is rejected before the third column is parsed.
            if (C_STR_TRANSFORMER != (this.Data[C_COL_PARTS_NAME]))
            {
                return false;
            }
            if (!CheckConditionsIdData(this.Data[C_COL_PRIMARY_VOLT], out id, out subId))
            {
                return false;
            }
            ClsPartConditionItem item = new ClsPartConditionItem();
            item.ItemParam = C_STR_TRANSFORMER;
            // Because the item is typed E_PARAMETER_FILE and names the transformer,
            // ClsPartsParametersModel reports E_RESULT_INVALID_FORMAT on load unless that
            // parameter set exists and holds this ID and sub-ID.
            item.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            item.Id = id;
            item.SubId = subId;
            this.Items.Add(C_STR_CONDITIONS_KEY_PRIMARY_VOLT, item);
            return true;
        }
    }
}
