/*
 * Parses a current calculation condition row of exactly four columns into three items (secondary
 * current, transformer capacity and secondary voltage), each an ID and sub-ID looked up in the
 * same file. CheckCondition fills the items column by column, and the three getters read them back
 * by key, returning null for any item that was not stored.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [メソッド]電流計算方式
    /// </summary>
    public class ClsSecondaryCurrentCalc : ClsPartConditionItems
    {
        /// <summary>
        /// [メソッド]条件設定の要素数
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// [メソッド]条件設定の２列目の定義(条件パラメタ１:２次側電流)
        /// </summary>
        private const int C_COL_SECONDARY_CURRENT = 1;
        /// <summary>
        /// [メソッド]条件設定の３列目の定義(条件パラメタ２：変圧器容量)
        /// </summary>
        private const int C_COL_TRANS_CAPA = 2;
        /// <summary>
        /// [メソッド]条件設定の４列目の定義(条件パラメタ３：２次側電圧)
        /// </summary>
        private const int C_COL_SECONDARY_VOLT = 3;

        /// <summary>
        /// [メソッド]２次側電流
        /// </summary>
        public ClsPartConditionItem SecondaryCurrent
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, out item);
                return item;
            }
        }
        /// <summary>
        /// [メソッド]変圧器容量
        /// </summary>
        public ClsPartConditionItem TransCapa
        {
            get
            {
                ClsPartConditionItem item = null;
                // If the third column fails to parse, SecondaryCurrent is already stored while
                // this getter returns null, so callers should check each item separately.
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_TRANS_CAPA, out item);
                return item;
            }
        }
        /// <summary>
        /// [メソッド]２次側電圧
        /// </summary>
        public ClsPartConditionItem SecondaryVolt
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, out item);
                return item;
            }
        }

        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        /// <param name="data">条件分岐情報。(電流計算方式、２次側電流、変圧器容量、２次側電圧)</param>
        public ClsSecondaryCurrentCalc(string[] data)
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

            // Base rules run first; the first column is not read by this override.
            if (!base.CheckCondition())
            {
                return false;
            }
            // The length must be exactly four: a row with three or five columns fails even if the
            // needed columns parse.
            if (C_CONDITION_SIZE != (this.Data.Length))
            {
                return false;
            }
            // Items are added as each column parses, so a failure on a later column returns false
            // with earlier items already in place. For instance, a bad fourth column leaves
            // SecondaryCurrent and TransCapa stored but SecondaryVolt missing.
            if (!CheckConditionsIdData(this.Data[C_COL_SECONDARY_CURRENT], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            // All three items use E_SELF_FILE with an empty ItemParam, so the link check in
            // ClsPartsParametersModel does not look them up in another parameter file.
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_CURRENT, item);

            // id and subId are reused for each column; each parse overwrites them before a new
            // item is built from them.
            if (!CheckConditionsIdData(this.Data[C_COL_TRANS_CAPA], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_TRANS_CAPA, item);

            if (!CheckConditionsIdData(this.Data[C_COL_SECONDARY_VOLT], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_SECONDARY_VOLT, item);

            return true;
        }
    }
}
