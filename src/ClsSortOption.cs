/*
 * Holds a sort target and a sort direction, both starting at NONE, and treats two instances as
 * equal when both values match.
 */
using System;

namespace TelroVia
{
    /// <summary>
    /// ソート情報
    /// </summary>
    public class ClsSortOption
    {
        /// <summary> ソート対象 </summary>
        public E_SORT_ITEM SortItem { get; set; }

        /// <summary> ソート順 </summary>
        public E_SORT_ORDER SortOrder { get; set; }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSortOption()
        {
            // A new option means no sort item and no direction.
            SortItem = E_SORT_ITEM.E_NONE;
            SortOrder = E_SORT_ORDER.NONE;
        }

        #endregion

        #region public関数

        /// <summary>
        /// 等価式の比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        public override bool Equals(Object obj)
        {
            bool equals = false;

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain ClsSortOption even with matching values.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            //同じ型なので型変換する
            ClsSortOption sortOption = obj as ClsSortOption;
            if (this.SortItem == sortOption.SortItem
                && this.SortOrder == sortOption.SortOrder)
            {
                equals = true;
            }

            return equals;
        }

        /// <summary>
        /// 比較に使うハッシュ値を作る
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
