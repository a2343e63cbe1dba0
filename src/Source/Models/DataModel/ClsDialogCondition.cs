/*
 * Validates a two-column CSV detail row that selects a dialog. After the base check, column 1 must
 * equal the cable part name exactly. On success that name is stored as an E_SELF_FILE item under
 * the dialog key, with empty Id and SubId, and the Dialog getter returns it. Otherwise nothing is
 * stored and Dialog stays null.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// ケーブル表示を持つメソッドを提供します。
    /// </summary>
    public class ClsDialogCondition : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：パーツ名
        /// </summary>
        private const int C_COL_PARTS_NAME = 1;
        //=========================================================
        /// <summary>
        /// ダイアログ種別を取得します。
        /// </summary>
        public ClsPartConditionItem Dialog
        {
            get
            {
                // TryGetValue leaves item null when no dialog item has been stored.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_DIALOG, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsDialogCondition(string[] data) : base(data)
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
            if (false == String.Equals(C_STR_CABLE, Data[C_COL_PARTS_NAME])) {
                return false;
            }

            item = new ClsPartConditionItem();
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            // After the check above this text always equals the cable constant, though it is taken
            // from the row.
            item.ItemParam = Data[C_COL_PARTS_NAME];
            item.Id = String.Empty;
            item.SubId = String.Empty;
            mItems.Add(C_STR_CONDITIONS_KEY_DIALOG, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
