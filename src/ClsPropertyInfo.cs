/*
 * Carries one design-information entry: a priority, an ID, a sub-ID, a value and an edit-lock
 * flag. It provides member-by-member equality and shallow cloning.
 */
using System;

namespace TelroVia
{
    /// <summary>
    /// その他設定タブ
    /// プロパティ情報クラス
    /// </summary>
    [Serializable]
    public class ClsPropertyInfo
    {
        #region プロパティ
        /// <summary>
        /// 優先表示_項目[設計情報]
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// ID[設計情報]
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// SUBID[設計情報]
        /// </summary>
        public string SubID { get; set; }

        /// <summary>
        /// 値[設計情報]
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 編集ロック[設計情報]
        /// </summary>
        public bool Locked { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsPropertyInfo()
        {
            // Defaults are zero priority, empty strings and unlocked, so any two fresh instances
            // compare equal.
            this.Priority       = 0;
            this.ID             = String.Empty;
            this.SubID          = String.Empty;
            this.Value          = String.Empty;
            this.Locked         = false;
        }
        /// <summary>
        /// 比較メソッドオーバーライド
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>結果</returns>
        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type; null or any other type yields false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ClsPropertyInfo data =(ClsPropertyInfo)obj;
            // All five members must match. Strings compare ordinally and case-sensitively, so "A"
            // and "a" differ.
            if (this.Priority      != data.Priority ||
                this.ID            != data.ID ||
                this.SubID         != data.SubID ||
                this.Value         != data.Value ||
                this.Locked        != data.Locked 
                )
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ハッシュコードオーバーライド
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Uses object's per-instance hash, not the five compared values.
            return base.GetHashCode();
        }

        /// <summary>
        /// クローンを生成します
        /// </summary>
        /// <returns>クローン化されたインスタンス</returns>
        public ClsPropertyInfo Clone()
        {
            // Shallow copy; the members are value types or immutable strings, so the copy can be
            // edited without affecting the original.
            return (ClsPropertyInfo)this.MemberwiseClone();
        }
    }
}
