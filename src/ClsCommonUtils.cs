/*
 * Static helpers with no shared state: per-character checks for path names and project text,
 * tab-separated field cleanup, an int swap, the product version of the running assembly, the
 * current culture name and date-to-text conversion. Each method stands alone and can be called in
 * any order.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelroVia
{
    /// <summary>
    ///     共通関数クラス
    /// </summary>
    public static class ClsCommonUtils
    {
        //########################################
        //   関数
        //########################################

        /// <summary>
        ///     ファイル、ディレクトリ名に使用できない文字のチェック。
        /// </summary>
        /// <param name="targetCharacter"></param>
        /// <returns> True: 制限文字ではない　　False: 制限文字である</returns>
        public static bool CheckInvalidCharForPath(char targetCharacter)
        {
            // True means the character is allowed and false means it is in the rejected set, so
            // 'a' gives true and ':' gives false. Only one character is tested, so checking a
            // whole name needs one call per character.
            bool  result = false;

            // The rejected set is tab plus the twelve punctuation characters below. Letters of any
            // script and other control characters fall to default and pass.
            switch (targetCharacter)
            {
                case '\x0009':
                case '"':
                case '#':
                case '&':
                case '*':
                case ',':
                case '/':
                case ':':
                case '<':
                case '>':
                case '?':
                case '\\':
                case '|':
                    result = false;
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        ///     プロジェクト情報に使用できない文字のチェック。
        /// </summary>
        /// <param name="targetCharacter"></param>
        /// <returns> True: 制限文字ではない　　False: 制限文字である</returns>
        public static bool CheckInvalidCharForProjectInfo(char targetCharacter)
        {
            // Same true-means-allowed contract, but only tab is rejected, which is the same
            // character ToFieldText replaces.
            bool result = false;

            switch (targetCharacter)
            {
                case '\x0009':
                    result = false;
                    break;
                default:
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        ///     タブ区切りファイルの項目値(区切り文字・改行を空白に置き換える)。
        /// </summary>
        /// <param name="value">項目値</param>
        /// <returns>区切り文字・改行を含まない項目値</returns>
        public static string ToFieldText(string value)
        {
            // Each tab, CR and LF becomes one space, so the length is kept: "a\tb\r\nc" becomes "a
            // b  c". Null stays null rather than becoming an empty string.
            return value == null ? null : value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        ///     整数値専用スワップ関数。
        /// </summary>
        /// <param name="valueA">スワップする対象の値A</param>
        /// <param name="valueB">スワップする対象の値B</param>
        public static void swapIntValue(ref int valueA, ref int valueB)
        {
            int  swap;

            swap    = valueA;
            valueA  = valueB;
            valueB  = swap;
        }

        /// <summary>
        ///     アプリケーションバージョン取得。
        /// </summary>
        /// <returns>アプリケーションバージョン</returns>
        public static string GetAppVersion()
        {
            // ProductVersion is read from the version resource of the file the executing assembly
            // was loaded from.
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        }

        /// <summary>
        ///     現在のスレッドのカルチャを取得します。
        /// </summary>
        /// <returns>カルチャ名</returns>
        public static string GetCurrentCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;

            return culture.ToString();
        }

        /// <summary>
        ///     日付データを文字列に変換する。未設定(MinValue)の場合は空文字を返す
        /// </summary>
        /// <param name="date">DateTimeで値を持つ日付データ</param>
        /// <returns></returns>
        public static string ConvertToModifiedDateFromDate(DateTime date)
        {
            string result = string.Empty;
            // MinValue marks an unset date and gives an empty string. Any other value uses the
            // default ToString, so the text follows the current culture.
            if (date != DateTime.MinValue)
            {
                result = date.ToString();
            }
            return result;
        }
    }
}
