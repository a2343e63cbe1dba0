using System;

namespace TelroVia
{
    /// <summary>
    /// 言語識別子情報
    /// </summary>
    public class LcidInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LcidInfo(int lcid, String value)
        {
            this.LCID = lcid;
            mLanguageName = value;
        }

        #region プロパティ
        /// <summary>
        /// LCID
        /// </summary>
        public int LCID { get; set;}

        /// <summary>
        /// 文字列を取得する。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // The combo box displays this name, and sorting and default selection compare it, so
            // it must match the shortened names in mCultureList.
            return mLanguageName;
        }
        #endregion

        /// <summary>
        /// 言語名文字列
        /// </summary>
        private String mLanguageName = null;
    }
}
