/*
 * Parses a wire count condition row of exactly two columns, storing the second column as a single
 * same-file ID and sub-ID reference that NumberOfWires returns. The getter gives null until
 * CheckCondition has completed successfully.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [メソッド]本数取得
    /// </summary>
    public class ClsWiresNumberSet : ClsPartConditionItems
    {
        /// <summary>
        /// [メソッド]条件設定の要素数
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// [メソッド]条件設定の２列目の定義(条件パラメタ１:本数)
        /// </summary>
        private const int C_COL_NUMBER_OF_WIRES = 1;

        /// <summary>
        /// [メソッド]本数
        /// </summary>
        public ClsPartConditionItem NumberOfWires
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_NUMBER_OF_WIRES, out item);
                return item;
            }
        }

        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        /// <param name="data">条件分岐情報。本数</param>
        public ClsWiresNumberSet(string[] data)
            : base(data)
        {
        }

        /// <summary>
        /// [メソッド]条件情報の解析。
        /// </summary>
        /// <returns>結果(false:失敗 true:成功)</returns>
        public override bool CheckCondition()
        {
            ClsPartConditionItem item = null;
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
            // Parsing the second column is the only step that can fail after the size check, and
            // it fails before anything is added, so a failure leaves no item behind.
            if (!CheckConditionsIdData(this.Data[C_COL_NUMBER_OF_WIRES], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            // E_SELF_FILE with an empty ItemParam means CheckConditionLink does not look this item
            // up in any other parameter file.
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_NUMBER_OF_WIRES, item);

            return true;
        }
    }
}
