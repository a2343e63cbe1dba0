/*
 * Validates a four-element inverter DC reactor condition that mixes a self-file reference with an
 * inverter parameter. CheckCondition runs the base check and requires exactly four elements. It
 * parses element 1 as a self-file output item and stores it, then requires C_STR_INVERTER at
 * element 2. Finally it stores element 3 as an inverter parameter-file DC reactor item. Output and
 * DcReactor are virtual getters over those two keys.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// インバータDCリアクトルセットクラス
    /// </summary>
    public class ClsInverterDcReactorSet : ClsPartConditionItems
    {
        /// <summary>
        /// 条件要素数
        ///   0:INVERTER_DCREACTOR_SET
        ///   1:容量
        ///   2:INVERTER
        ///   3:DC(L)リアクトル
        /// </summary>
        private const int C_CONDITION_SIZE = 4;
        /// <summary>
        /// 条件位置
        /// </summary>
        private const int C_COL_OUTPUT          = 1;
        /// <summary>
        /// The part marker sits between the two references at element 2, unlike the other
        /// conditions, where the marker comes directly after the keyword.
        /// </summary>
        private const int C_COL_PARTS_NAME1     = 2;
        private const int C_COL_DC_REACTOR      = 3;

        /// <summary>
        /// 容量
        /// </summary>
        public virtual ClsPartConditionItem Output
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_OUTPUT, out condition);
                return condition;
            }
        }

        /// <summary>
        /// DC(L)リアクトル
        /// </summary>
        public virtual ClsPartConditionItem DcReactor
        {
            get
            {
                ClsPartConditionItem condition = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_DC_REACTOR, out condition);
                return condition;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public ClsInverterDcReactorSet(string[] data) : base(data)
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

            // 引数部の取得とチェック
            // 自ファイル参照
            string parts;
            string param;
            if (!CheckConditionsIdData(Data[C_COL_OUTPUT], out parts, out param))
            {
                return false;
            }

            // 容量
            retCondition = new ClsPartConditionItem();
            retCondition.ItemParam = string.Empty;
            // The output is read from the condition's own file, so ItemParam is empty. This item
            // is added before the inverter marker is checked.
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            retCondition.Id = parts;
            retCondition.SubId = param;
            mItems.Add(C_STR_CONDITIONS_KEY_OUTPUT, retCondition);

            // 書式の取得とチェック
            // 固定文言（書式：INVERTER）でない場合
            if (C_STR_INVERTER != Data[C_COL_PARTS_NAME1])
            {
                // A row with the right length but a wrong marker at element 2 returns false after
                // the output item has already been stored.
                return false;
            }

            // 引数部の取得とチェック
            // インバータのDC_REACTOR
            string dcReactorParts;
            string dcReactorParam;
            if (!CheckConditionsIdData(Data[C_COL_DC_REACTOR], out dcReactorParts, out dcReactorParam))
            {
                return false;
            }

            // DC(L)リアクトル
            retCondition = new ClsPartConditionItem();
            // Only the DC reactor item names a part, through C_STR_INVERTER, so callers can tell
            // the two sources apart by ItemType and ItemParam.
            retCondition.ItemParam = C_STR_INVERTER;
            retCondition.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            retCondition.Id = dcReactorParts;
            retCondition.SubId = dcReactorParam;
            mItems.Add(C_STR_CONDITIONS_KEY_DC_REACTOR, retCondition);

            return true;
        }
    }
}
