/*
 * Validates a two-column CSV detail row that names a cable shape. After the base check, column 1
 * must be exactly one of the twenty-two cable codes declared as constants above. An accepted code
 * is stored unchanged as an E_SHAPE item under the poles key, with empty Id and SubId, and the
 * Poles getter reads it back. A rejected code stores nothing and makes CheckCondition return
 * false, so Poles then stays null.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// ケーブル形状を持つメソッドを提供します。
    /// </summary>
    public class ClsCableShape : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：極数
        /// </summary>
        private const int C_COL_POLES = 1;
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE1PN = "LV_CABLE1PN";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE1PNTNC = "LV_CABLE1PNTNC";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2P = "LV_CABLE2P";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PTNC = "LV_CABLE2PTNC";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3P = "LV_CABLE3P";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTNC = "LV_CABLE3PTNC";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PNTNC = "LV_CABLE3PNTNC";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE4P = "LV_CABLE4P";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE4PTNS = "LV_CABLE4PTNS";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTNS = "LV_CABLE3PTNS";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PTNS = "LV_CABLE2PTNS";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PNTNS = "LV_CABLE2PNTNS";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE4PTT = "LV_CABLE4PTT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTT = "LV_CABLE3PTT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PTT = "LV_CABLE2PTT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PNTT = "LV_CABLE2PNTT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PIT = "LV_CABLE3PIT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE2PIT = "LV_CABLE2PIT";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTNS_CAP = "LV_CABLE3PTNS_CAP";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTNC_CAP = "LV_CABLE3PTNC_CAP";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PTT_CAP = "LV_CABLE3PTT_CAP";
        /// <summary>
        /// 定数
        /// </summary>
        private const String C_STR_CABLE3PIT_CAP = "LV_CABLE3PIT_CAP";

        //=========================================================
        /// <summary>
        /// 極数を取得します。
        /// </summary>
        public ClsPartConditionItem Poles
        {
            // Reads the stored shape item; it is null until CheckCondition has accepted a code.
            get
            {
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_POLES, out item);
                return item;
            }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsCableShape(string[] data) : base(data)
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
            if (false == (Data.Length == C_CONDITION_SIZE )) {
                return false;
            }

            // 項目１
            bool blnFlag = true;
            // A string switch uses ordinal, case-sensitive equality, so "lv_cable3p" or a code
            // with trailing spaces falls to default, and a null column also reaches default. A new
            // cable code needs both a constant and a case label here, or rows using it are
            // rejected.
            switch( Data[C_COL_POLES]) {
                case C_STR_CABLE1PN:
                case C_STR_CABLE1PNTNC:
                case C_STR_CABLE2P:
                case C_STR_CABLE2PTNC:
                case C_STR_CABLE3P:
                case C_STR_CABLE3PTNC:
                case C_STR_CABLE3PNTNC:
                case C_STR_CABLE4P:
                case C_STR_CABLE4PTNS:
                case C_STR_CABLE3PTNS:
                case C_STR_CABLE2PTNS:
                case C_STR_CABLE2PNTNS:
                case C_STR_CABLE4PTT:
                case C_STR_CABLE3PTT:
                case C_STR_CABLE2PTT:
                case C_STR_CABLE2PNTT:
                case C_STR_CABLE3PIT:
                case C_STR_CABLE2PIT:
                case C_STR_CABLE3PTNS_CAP:
                case C_STR_CABLE3PTNC_CAP:
                case C_STR_CABLE3PTT_CAP:
                case C_STR_CABLE3PIT_CAP:
                    // All twenty-two codes share one branch; the code is only checked for
                    // membership here, not split into poles or other parts.
                    blnFlag = true;
                    break;

                // Any other text, including an empty string, fails the row.
                default:
                    blnFlag = false;
                    break;
            }

            // Returning before the item is built means a rejected code leaves no poles entry in
            // mItems.
            if (false == blnFlag) {
                return false;
            }

            // ItemParam carries the accepted code exactly as written in the CSV; Id and SubId are
            // blank because no id lookup is made for a shape.
            item = new ClsPartConditionItem();
            item.ItemType = E_PARAM_ITEM_TYPE.E_SHAPE;
            item.ItemParam = Data[C_COL_POLES];
            item.Id = String.Empty;
            item.SubId = String.Empty;
            mItems.Add( C_STR_CONDITIONS_KEY_POLES, item );

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
