/*
 * Validates a two-element motor component condition and records the start-system reference from
 * the condition's own file. CheckCondition runs the base check, requires exactly two elements, and
 * splits element 1 with CheckConditionsIdData. It stores the result as a self-file item under the
 * start-system key, which the virtual StartSystem getter returns, or null before that.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// Follows the same single-reference pattern as the display-item and cross-section-area
    /// conditions.
    /// </summary>
    public class ClsMotorComponentSet : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:MOTOR_COMPONENT_SET
        ///   1:起動方式
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_START_SYSTEM    = 1;

        /// <summary>
        /// 起動方式
        /// </summary>
        public virtual ClsPartConditionItem StartSystem
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_START_SYSTEM, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsMotorComponentSet(string[] data) : base(data)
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
                // Only a keyword plus one reference passes; one element or three elements stop
                // here with nothing stored.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_START_SYSTEM], out parts, out param))
            {
                return false;
            }

            // 起動方式
            retCondition = new ClsPartConditionItem();
            // Own-file reference, so ItemParam is empty; the parts and param values from element 1
            // become Id and SubId.
            retCondition.ItemParam = string.Empty;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_START_SYSTEM, retCondition);
            return true;
        }
    }
}
