/*
 * Holds the string-data IDs of warning messages as constants nested in WarnId, and each constant's
 * value is the same text as its own name.
 */
namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 注意・警告表示の情報
    /// </summary>
    public class ClsLocationCautionInfo
    {
        /// <summary>
        /// 警告メッセージID（文字列データのID）
        /// </summary>
        public static class WarnId
        {
            /// <summary>
            /// The lookup uses only the string literal, so renaming a constant leaves the ID it
            /// refers to unchanged.
            /// </summary>
            public const string ID1902013 = "ID1902013";
            public const string ID1902020 = "ID1902020";
            public const string ID1902021 = "ID1902021";
            public const string ID1902033 = "ID1902033";
            public const string ID1902034 = "ID1902034";
            public const string ID1902035 = "ID1902035";
            public const string ID1902043 = "ID1902043";
            public const string ID1902044 = "ID1902044";
            public const string ID1902046 = "ID1902046";
        }
    }
}
