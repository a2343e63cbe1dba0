/*
 * Checks a two-column CSV detail row that names what is to be replaced. Column 1 must be the load
 * constant, the literal "CAPA" or the output constant. A match is stored as an E_SELF_FILE item
 * under the item-change key with that text in ItemParam, and ItemChange reads it back. Anything
 * else makes CheckCondition return false with nothing stored.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// データ置き換えを持つメソッドを提供します。
    /// </summary>
    public class ClsChgItemGet : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：クラス
        /// </summary>
        private const int C_COL_CLASS = 1;
        //=========================================================
        /// <summary>
        /// 置き換え対象を取得します。
        /// </summary>
        public ClsPartConditionItem ItemChange
        {
            get
            {
                // Null until CheckCondition has accepted one of the three values.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_ITEM_CHANGE, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsChgItemGet(string[] data) : base(data)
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

            // 基底
            if (false == base.CheckCondition()) {
                return false;
            }

            // サイズチェック
            if (false == (Data.Length == C_CONDITION_SIZE)) {
                return false;
            }

            // 項目１
            bool blnFlag = true;
            // Index 1 is read directly; it is the same column that C_COL_CLASS names.
            String strConditionsId = Data[1];
            // Comparison is ordinal and case-sensitive, so "capa" or a padded value falls to
            // default and fails.
            switch (strConditionsId) {
                case C_STR_LOAD:
                case "CAPA":
                case C_STR_OUT:
                    // Only the text is kept; Id and SubId stay empty because no id lookup is done
                    // for this row.
                    item = new ClsPartConditionItem();
                    item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
                    item.ItemParam = Data[1];
                    item.Id = String.Empty;
                    item.SubId = String.Empty;
                    mItems.Add(C_STR_CONDITIONS_KEY_ITEM_CHANGE, item);
                    break;

                default:
                    blnFlag = false;
                    break;
            }

            if (false == blnFlag) {
                return false;
            }

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
