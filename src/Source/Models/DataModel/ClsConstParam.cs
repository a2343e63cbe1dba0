namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// データファイル読込の共通定数
    /// </summary>
    public static class ClsConstParam
    {
        /// <summary>タブ区切り文字（文字列データ・国／地域ファイルの区切り）</summary>
        public const char TAB_DELIM = '\t';
    }
}
