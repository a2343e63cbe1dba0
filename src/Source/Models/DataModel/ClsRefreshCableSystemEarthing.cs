/*
 * Parses a two-column CSV detail row naming the item to refresh for cable system earthing. Column
 * 1 must split into an id and sub id through CheckConditionsIdData. On success it is stored as an
 * E_SELF_FILE item with empty ItemParam under the refresh-item key and returned by RefreshItem;
 * otherwise nothing is stored.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// ケーブル系統接地判定用更新を持つメソッドを提供します。
    /// </summary>
    public class ClsRefreshCableSystemEarthing : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：更新項目
        /// </summary>
        private const int C_COL_REFRESH_ITEM = 1;
        //=========================================================
        /// <summary>
        /// 更新項目を取得します。
        /// </summary>
        public ClsPartConditionItem RefreshItem
        {
            get
            {
                // Null until CheckCondition has succeeded.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_REFRESH_ITEM, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsRefreshCableSystemEarthing(string[] data) : base(data)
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
            ClsPartConditionItem item =  null;
            String strConditionsId;
            String strConditionsSubId;

            // 基底
            if ( false == base.CheckCondition()) {
             return false;
            }

            // サイズチェック
            if (false == (Data.Length == C_CONDITION_SIZE)) {
             return false;
            }

            // A field that CheckConditionsIdData rejects fails the whole row before any item is
            // created.
            if (false == CheckConditionsIdData(
                            Data[C_COL_REFRESH_ITEM ],
                            out strConditionsId,
                            out strConditionsSubId)) {
                return false;
            }
            
            // ItemParam is left empty; the referenced value is identified only by Id and SubId.
            item = new ClsPartConditionItem();
            item.ItemParam = String.Empty;
            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
            item.Id = strConditionsId;
            item.SubId = strConditionsSubId;
            mItems.Add(C_STR_CONDITIONS_KEY_REFRESH_ITEM, item );
            
            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
