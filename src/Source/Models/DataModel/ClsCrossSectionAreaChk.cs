/*
 * Checks a two-element cross-section-area condition and records one self-file reference.
 * CheckCondition defers to the base check, requires exactly two elements, and splits element 1
 * with CheckConditionsIdData. It stores the result under the cross-section-area key with an empty
 * ItemParam. CrossSectionArea is virtual, so a derived class can change how the stored item is
 * read back.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsCrossSectionAreaChk : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:CROSS_SECTION_AREA_CHK
        ///   1:CROSS_SECTION_AREA
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_CROSS_SECTION_AREA      = 1;

        /// <summary>
        /// 断面積
        /// </summary>
        public virtual ClsPartConditionItem CrossSectionArea
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_CROSS_SECTION_AREA, out condition);
                // Returns null when no entry exists under the key, which is the case until
                // CheckCondition succeeds.
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsCrossSectionAreaChk(string[] data) : base(data)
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
                // With two as the required size, a row such as keyword, reference and an extra
                // value fails here even if the reference itself is valid.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_CROSS_SECTION_AREA], out parts, out param))
            {
                return false;
            }

            // 断面積
            retCondition = new ClsPartConditionItem();
            // Self-file items leave ItemParam empty, and the parts and param values from element 1
            // become Id and SubId.
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_CROSS_SECTION_AREA, retCondition);

            return true;
        }
    }
}
