/*
 * Accepts a two-column CSV detail row carrying a shape id and stores column 1 unchanged as an
 * E_SHAPE item under the shape-id key, with empty Id and SubId; ShapeID reads it back. Unlike the
 * cable shape row, the value is not checked against a list, so beyond the base check and the
 * column count any text is accepted.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 形状表示を持つメソッドを提供します。
    /// </summary>
    public class ClsShapeCondition : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：形状ID
        /// </summary>
        private const int C_COL_SHAPE_ID = 1;

        //=========================================================
        /// <summary>
        /// 形状IDを取得します。
        /// </summary>
        public ClsPartConditionItem ShapeID
        {
            get
            {
                // Null until CheckCondition has stored the item.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_SHAPEID, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsShapeCondition(string[] data) : base(data)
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

            item = new ClsPartConditionItem();
            item.ItemType = E_PARAM_ITEM_TYPE.E_SHAPE;
            // Stored as given, including an empty string.
            item.ItemParam = Data[C_COL_SHAPE_ID];
            item.Id = String.Empty;
            item.SubId = String.Empty;
            mItems.Add(C_STR_CONDITIONS_KEY_SHAPEID, item);

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
