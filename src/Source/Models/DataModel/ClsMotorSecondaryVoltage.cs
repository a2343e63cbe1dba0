/*
 * Validates a three-column CSV detail row giving a motor's secondary-side voltage. Column 1 must
 * equal the motor part name, and column 2 must split into an id and sub id through
 * CheckConditionsIdData. The result is stored as one E_PARAMETER_FILE item under the
 * secondary-side-voltage key with the motor name in ItemParam, and SecondarySideVolt reads it
 * back.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// モータ二次側電圧を持つメソッドを提供します。
    /// </summary>
    public class ClsMotorSecondaryVoltage : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 3;
        /// <summary>
        /// CSV明細：パーツ名
        /// </summary>
        private const int C_COL_PARTS_NAME = 1;
        /// <summary>
        /// CSV明細：２次側電圧
        /// </summary>
        private const int C_COL_SECONDARY_VOLT = 2;
        //=========================================================
        /// <summary>
        /// ２次側電圧を取得します。
        /// </summary>
        public ClsPartConditionItem SecondarySideVolt
        {
            get
            {
                // Null until CheckCondition has stored the item.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsMotorSecondaryVoltage(string[] data) : base(data)
        {
        }

        /// <summary>
        /// CSV明細の内容から処理要件に準ずる様に各メンバ変数に情報を格納します。
        /// </summary>
        /// <returns>
        /// <c>true</c> : 成功<br/>
        /// <c>false</c> : 失敗
        /// </returns>
        public override bool CheckCondition()
        {
            ClsPartConditionItem item = null;
            String strConditionsId;
            String strConditionsSubId;

            // 基底
            if (false == base.CheckCondition()) {
                return false;
            }

            // サイズチェック
            if (false == (Data.Length == C_CONDITION_SIZE)) {
                return false;
            }

            // 項目１
            if (false == String.Equals(C_STR_MOTOR, Data[C_COL_PARTS_NAME])) {
                return false;
            }

            // 項目２
            if (false == CheckConditionsIdData(
                            Data[C_COL_SECONDARY_VOLT],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            // ItemParam takes the constant rather than Data[1], though both are equal after the
            // check above.
            item = new ClsPartConditionItem();
            item.ItemParam = C_STR_MOTOR;
            item.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add( C_STR_CONDITIONS_KEY_SECONDARY_SIDE_VOLT, item); 

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
