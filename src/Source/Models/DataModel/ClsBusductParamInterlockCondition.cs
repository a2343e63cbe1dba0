/*
 * Converts a two-element condition row into a single display-item entry. CheckCondition runs the
 * base check first and then requires exactly two elements. It passes element 1 to
 * CheckConditionsIdData, which yields parts and param values, and stores them as a self-file item
 * under the display-item key. DispItem reads that entry back, so it returns an item only after
 * CheckCondition has stored one.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 部品パラメータ連動制御：母線条件クラス
    /// </summary>
    public class ClsBusductParamInterlockCondition : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:BUSDUCT_PARAM_INTERLOCK
        ///   1:param
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_DISP_ITEM   = 1;

        /// <summary>
        /// 表示項目
        /// </summary>
        public ClsPartConditionItem DispItem
        {
            get
            {
                ClsPartConditionItem condition = null;
                // condition starts as null, so the property returns null when no entry exists
                // under the display-item key, for example before CheckCondition has run or after
                // it returned false.
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_DISP_ITEM, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsBusductParamInterlockCondition(string[] data) : base(data)
        {
        }

        /// <summary>
        /// 条件をチェック
        /// </summary>
        /// <returns></returns>
        public override bool CheckCondition()
        {
            if (!base.CheckCondition())
            {
                return false;
            }

            // 条件が満たない場合
            if (Data.Length != C_CONDITION_SIZE)
            {
                // Any row that is not exactly the keyword plus one reference stops here, such as
                // three elements, and nothing is added to the items.
                return false;
            }

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_DISP_ITEM], out parts, out param))
            {
                return false;
            }

            // 表示項目
            ClsPartConditionItem retConditionDisp = new ClsPartConditionItem();
            // A self-file item carries an empty ItemParam, and the parts and param values from
            // element 1 become Id and SubId.
            retConditionDisp.ItemParam = string.Empty;
            retConditionDisp.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retConditionDisp.Id = parts;
            retConditionDisp.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_DISP_ITEM, retConditionDisp);
            return true;
        }
    }
}
