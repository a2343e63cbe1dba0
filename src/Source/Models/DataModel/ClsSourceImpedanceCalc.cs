/*
 * Parses a source impedance calculation row of exactly four columns into three same-file items
 * (impedance, short-circuit capacity and reactance), each an ID and sub-ID. CheckCondition stores
 * them in column order, and each getter returns null for a key not yet stored.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [メソッド]電源インピーダンス計算方式
    /// </summary>
    public class ClsSourceImpedanceCalc : ClsPartConditionItems
    {
        /// <summary>
        /// [メソッド]条件設定の要素数
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// [メソッド]条件設定の２列目の定義(条件パラメタ１:インピーダンス)
        /// </summary>
        private const int C_COL_IMPEDANCE = 1;
        /// <summary>
        /// [メソッド]条件設定の３列目の定義(条件パラメタ２：短絡容量)
        /// </summary>
        private const int C_COL_SHORT_CAPA = 2;
        /// <summary>
        /// [メソッド]条件設定の４列目の定義(条件パラメタ３：リアクタンス)
        /// </summary>
        private const int C_COL_REACTANCE = 3;

        /// <summary>
        /// [メソッド]インピーダンス
        /// </summary>
        public ClsPartConditionItem Impedance
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_IMPEDANCE, out item);
                return item;
            }
        }
        /// <summary>
        /// [メソッド]短絡容量
        /// </summary>
        public ClsPartConditionItem ShortCapa
        {
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SHORT_CAPA, out item);
                return item;
            }
        }
        /// <summary>
        /// [メソッド]リアクタンス
        /// </summary>
        public ClsPartConditionItem Reactance
        {
            get
            {
                ClsPartConditionItem item = null;
                // The reactance key is the literal "REACTANCE", written both here and in
                // CheckCondition; the two must stay identical, or this getter returns null even
                // after a successful parse.
                mItems.TryGetValue("REACTANCE", out item);
                return item;
            }
        }

        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        /// <param name="data">条件分岐情報。(計算方式、インピーダンス、短絡容量、リアクタンス)</param>
        public ClsSourceImpedanceCalc(string[] data)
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

            // The base check runs before the length check, so its rules apply even to rows of the
            // wrong size.
            if (!base.CheckCondition())
            {
                return false;
            }
            if (C_CONDITION_SIZE != (this.Data.Length))
            {
                return false;
            }
            // Each column is parsed and stored before the next is tried. If the third column
            // fails, Impedance is already stored while ShortCapa and Reactance stay null.
            if (!CheckConditionsIdData(this.Data[C_COL_IMPEDANCE], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            // E_SELF_FILE with an empty ItemParam keeps these items out of the cross-file link
            // check done when parameter files are loaded.
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_IMPEDANCE, item);

            if (!CheckConditionsIdData(this.Data[C_COL_SHORT_CAPA], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            this.mItems.Add(C_STR_CONDITIONS_KEY_SHORT_CAPA, item);

            if (!CheckConditionsIdData(this.Data[C_COL_REACTANCE], out id, out subId))
            {
                return false;
            }
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = id;
            item.SubId = subId;
            // Reaching this point means all three keys are stored and the method reports success.
            this.mItems.Add("REACTANCE", item);

            return true;
        }
    }
}
