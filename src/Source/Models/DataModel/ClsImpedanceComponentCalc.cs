/*
 * Validates a five-element impedance condition and records four self-file references: percent
 * impedance, X/R, resistance component and reactance component. CheckCondition runs the base
 * check, requires exactly five elements, and parses elements 1 to 4 in order with
 * CheckConditionsIdData. It adds each item to the shared items as soon as its element parses. The
 * four virtual getters read those entries back, each returning null when its entry is absent.
 * Because items are added one at a time, a failure at a later element leaves the earlier items
 * stored even though CheckCondition returns false.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// ％インピーダンス成分算出クラス
    /// </summary>
    public class ClsImpedanceComponentCalc : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:IMPEDANCE_COMPOENTS_CALC
        /// </summary>
        private const int C_CONDITION_SIZE = 5;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_PERCENT_IMPEDANCE       = 1;
        /// <summary>
        /// Elements 1 to 4 hold the four references in a fixed order, and the size of five includes
        /// the keyword at element 0. Inserting a column means shifting these indexes and the size
        /// together.
        /// </summary>
        private const int C_COL_XR                      = 2;
        private const int C_COL_RESISTANCECOMPONENT     = 3;
        private const int C_COL_REACTANCECOMPONENT      = 4;

        /// <summary>
        /// %インピーダンス
        /// </summary>
        public virtual ClsPartConditionItem PercentImpedance
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_IMPEDANCE, out condition);
                return condition;
            }
        }
        /// <summary>
        /// XR
        /// </summary>
        public virtual ClsPartConditionItem XR
        {
            get
            {
                ClsPartConditionItem condition = null;
                // The X/R item is stored and read under the literal key "REACTANCE" rather than a
                // shared constant. This getter and the Add in CheckCondition must use the same
                // text.
                mItems.TryGetValue("REACTANCE", out condition);
                return condition;
            }
        }
        /// <summary>
        /// 抵抗成分
        /// </summary>
        public virtual ClsPartConditionItem ResistanceComponent
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_RESISTANCECOMPONENT, out condition);
                return condition;
            }
        }
        /// <summary>
        /// リアクタンス成分
        /// </summary>
        public virtual ClsPartConditionItem ReactanceComponent
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_REACTANCECOMPONENT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsImpedanceComponentCalc(string[] data) : base(data)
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
                // A row of four elements, missing the reactance reference, fails here before any
                // of the four items is added.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            // ％インピーダンス
            if (!CheckConditionsIdData(Data[C_COL_PERCENT_IMPEDANCE], out parts, out param))
            {
                return false;
            }
            // Percent impedance is the first item added. If X/R fails to parse next, the method
            // returns false with this entry already present in the items.
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_IMPEDANCE, retCondition);

            // XR
            if (!CheckConditionsIdData(Data[C_COL_XR], out parts, out param))
            {
                return false;
            }
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            // Same literal key that the XR getter reads, so renaming one without the other makes
            // XR return null.
            mItems.Add("REACTANCE", retCondition);

            // 抵抗成分
            if (!CheckConditionsIdData(Data[C_COL_RESISTANCECOMPONENT], out parts, out param))
            {
                return false;
            }
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_RESISTANCECOMPONENT, retCondition);

            // リアクタンス成分
            if (!CheckConditionsIdData(Data[C_COL_REACTANCECOMPONENT], out parts, out param))
            {
                return false;
            }
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_REACTANCECOMPONENT, retCondition);

            // Reached only when all four elements parse, so exactly four entries have been added
            // by this call.
            return true;
        }
    }
}
