/*
 * Drives a hidden Word instance through COM to build a document from a template. CreateNewFile
 * must run first: it starts Word and opens a new document based on the template, storing both in
 * the two protected fields that every other method reads. Callers then edit the document by
 * bookmark name: GetBookmarkRange turns a name into a Range, and each bookmark-based method does
 * nothing when that lookup fails, while text replacement runs through the application's Selection
 * instead. SaveAs writes the file, PrintPreview shows Word, and Dispose closes the document
 * without saving, quits Word and deletes the file the document last pointed to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using System.IO;
using System.Windows.Forms;

namespace TelroVia
{
    /// <summary>
    /// Holds one Word application and one document in mWordApplication and mWordDocument; both are
    /// null before CreateNewFile succeeds, after a failed CreateNewFile or SaveAs, and after
    /// Dispose.
    /// </summary>
    public class ClsWordObject : IWordObject, IDisposable
    {
        /// <summary>
        /// スタイルの定数を列挙
        /// </summary>
        public enum FormatStyles
        {
            /// <summary> 未定義 </summary>
            None,
            /// <summary> 標準 </summary>
            Normal,
            /// <summary> 見出し1 </summary>
            Heading1,
            /// <summary> 見出し2 </summary>
            Heading2,
            /// <summary> 見出し3 </summary>
            Heading3,
            /// <summary> 見出し4 </summary>
            Heading4,
            /// <summary> 見出し5 </summary>
            Heading5,
            /// <summary> 見出し6 </summary>
            Heading6,
            /// <summary> 見出し7 </summary>
            Heading7,
            /// <summary> 見出し8 </summary>
            Heading8,
            /// <summary> 見出し9 </summary>
            Heading9,
        }

        /// <summary> アプリケーション </summary>
        protected Word._Application mWordApplication = null;
        /// <summary> ドキュメント </summary>
        protected Word._Document mWordDocument = null;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsWordObject()
        { }

        #endregion

        #region Word操作クラス

        /// <summary>
        /// 新規ドキュメントを作成する
        /// </summary>
        /// <param name="templateFilePath">雛形定義ファイルパス</param>
        /// <returns>処理結果</returns>
        public ClsResult CreateNewFile(string templateFilePath)
        {
            ClsResult result = new ClsResult();

            // The template is checked before Word is started, so a bad path returns
            // E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE without launching any process.
            if (!File.Exists(templateFilePath))
            {
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE;
                return result;
            }

            try
            {
                object fileTemplate = templateFilePath;
                //必要最小限のライブラリ登録は行われているが、依然動作速度は遅い事が確認できている。
                //.net3.5から4.0でアーキテクチャが変更されたため遅延が発生しているとのこと。
                //マイクロソフト公式としては、遅延を許容できる状態で継続するとのこと
                Type wordType = string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["WordApplicationType"]) ? Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")) : Type.GetType(System.Configuration.ConfigurationManager.AppSettings["WordApplicationType"], true);
                // The COM type comes from the WordApplicationType app setting when it is set,
                // otherwise from a fixed class ID; Type.GetType is called with throwOnError true,
                // so an unresolvable setting throws and ends in the catch below. Visible is set
                // false so Word stays hidden until PrintPreview shows it.
                mWordApplication = (Word.Application)Activator.CreateInstance(wordType);
                mWordApplication.Visible = false;

                object missing = System.Reflection.Missing.Value;
                // Passing the template path as the Template argument creates a new untitled
                // document based on it, so the template file itself is not edited; the other three
                // arguments are left as Missing.
                mWordDocument = mWordApplication.Documents.Add(ref fileTemplate, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported through the result; whatever was already
                // created is then closed without saving, Word is quit, and both fields are set to
                // null so later calls find no document.
                ClsLogger.Error(ex);
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE;
                result.Message = ex.Message;

                //オブジェクトがあれば解放
                if (mWordDocument != null)
                {
                    Object objSaveOption = Word.WdSaveOptions.wdDoNotSaveChanges;
                    Object objOriginalFormat = Type.Missing;
                    Object objRouteDocument = Type.Missing;
                    mWordDocument.Close(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                    mWordDocument = null;
                }
                if (mWordApplication != null)
                {
                    Object objSaveOption = Type.Missing;
                    Object objOriginalFormat = Type.Missing;
                    Object objRouteDocument = Type.Missing;
                    mWordApplication.Quit(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                    mWordApplication = null;
                }
            }

            return result;
        }

        /// <summary>
        /// ドキュメントに名前を付けて保存する
        /// </summary>
        /// <param name="saveFilePath">保存先ファイルパス</param>
        /// <returns>処理結果</returns>
        public ClsResult SaveAs(string saveFilePath)
        {
            ClsResult result = new ClsResult();

            try
            {
                object file = saveFilePath;
                object missing = Type.Missing;

                // Only the file name is passed and every other SaveAs2 option is Missing; if no
                // document was created, mWordDocument is null and the resulting
                // NullReferenceException is caught below like any other failure.
                mWordDocument.SaveAs2(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                // On failure the document is closed without saving and Word is quit, leaving both
                // fields null; after that only Dispose remains useful, and it has nothing left to
                // close.
                ClsLogger.Error(ex);
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE;
                result.Message = ex.Message;

                //オブジェクトがあれば解放
                if (mWordDocument != null)
                {
                    Object objSaveOption = Word.WdSaveOptions.wdDoNotSaveChanges;
                    Object objOriginalFormat = Type.Missing;
                    Object objRouteDocument = Type.Missing;
                    mWordDocument.Close(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                    mWordDocument = null;
                }
                if (mWordApplication != null)
                {
                    Object objSaveOption = Type.Missing;
                    Object objOriginalFormat = Type.Missing;
                    Object objRouteDocument = Type.Missing;
                    mWordApplication.Quit(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                    mWordApplication = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Word文書の検索対象文字列を置換文字列に置換する
        /// </summary>
        /// <param name="targetText">検索対象文字列</param>
        /// <param name="replaceText">置換文字列</param>
        public void ReplaceText(string targetText, string replaceText)
        {
            //メソッド引数のかわりに検索オプションを「すべて置換」に固定
            ReplaceText(targetText, replaceText, Word.WdReplace.wdReplaceAll);
        }

        /// <summary>
        /// ブックマーク前に指定の文字列及びスタイルを挿入する
        /// </summary>
        /// <param name="bookmarkName">挿入先ブックマーク名</param>
        /// <param name="text">挿入文字列</param>
        /// <param name="style">スタイル</param>
        public void InsertBeforeText(string bookmarkName, string text, FormatStyles style = FormatStyles.None)
        {
            // A missing bookmark or document gives null, and then nothing is inserted.
            Word.Range range = GetBookmarkRange(bookmarkName);
            if(range != null)
            {
                //ブックマークの直前の文字コードにすると、直後のコードにも適応されてしまうため、
                //一文字若い値に設定する
                range = range.Previous();
                // The range now covers the single character just before the bookmark; InsertBefore
                // expands it to include the new text, and the style below applies to that whole
                // span.
                range.InsertBefore(text);
                if (style != FormatStyles.None)
                {
                    // FormatStyles.None skips styling, so the text keeps whatever style is at the
                    // insertion point; any other value is mapped by GetWdBuiltinStyle and passed
                    // by reference as the COM call requires.
                    object objWdBuiltinStyle = GetWdBuiltinStyle(style);
                    range.set_Style(ref objWdBuiltinStyle);
                }
            }
        }

        /// <summary>
        /// ブックマーク前に改行を挿入する
        /// </summary>
        /// <param name="bookmarkName">挿入先ブックマーク名</param>
        public void InsertParagraphBefore(string bookmarkName)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if(range != null)
            {
                // As in InsertBeforeText, the paragraph mark goes in front of the character just
                // before the bookmark rather than inside the bookmark range.
                range = range.Previous();
                range.InsertParagraphBefore();
            }
        }

        /// <summary>
        /// ブックマーク内部の表情報を取得する
        /// </summary>
        /// <param name="bookmarkName">取得先ブックマーク名</param>
        /// <param name="tableInfo">表情報</param>
        /// <param name="tableData">表データ</param>
        public void GetTableData(string bookmarkName, out object tableInfo, out List<List<string>> tableData)
        {
            // Both outputs get defaults first, so with no bookmark or no table the caller receives
            // an empty list and a plain object; AddTable later treats that plain object as having
            // no source table and adds nothing.
            tableInfo = new object();
            tableData = new List<List<string>>();
            Word.Range range = GetBookmarkRange(bookmarkName);
            if(range != null)
            {
                foreach(Word.Table table in range.Tables)
                {
                    tableInfo = table;
                    // Word table indexes start at 1. Every row is read across the table-wide
                    // column count, so a 3-row, 4-column table yields three lists of four strings.
                    for (int row = 1; row <= table.Rows.Count; row++)
                    {
                        List<string> rowData = new List<string>();
                        for (int col = 1; col <= table.Columns.Count; col++)
                        {
                            // Cell text in Word ends with a carriage return and bell character as
                            // the end-of-cell marker; removing it leaves only the visible text.
                            rowData.Add(table.Cell(row, col).Range.Text.Replace("\r\a", ""));
                        }
                        tableData.Add(rowData);
                    }
                    break;//表の取得は1件まで
                }
            }
        }

        /// <summary>
        /// 文書内の目次を更新する
        /// </summary>
        public void UpdateContents()
        {
            // Only existing tables of contents are refreshed; call this after content has been
            // inserted so the headings added earlier are reflected.
            if (mWordDocument != null)
            {
                foreach (Word.TableOfContents tableOfContents in mWordDocument.TablesOfContents)
                {
                    tableOfContents.Update();
                }
            }
        }

        /// <summary>
        /// ブックマーク前に表行を追加する
        /// </summary>
        /// <param name="bookmarkName">挿入先ブックマーク名</param>
        /// <param name="columnData">出力文字列</param>
        public void AddTableRow(string bookmarkName, object[] columnData)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if (range != null)
            {
                foreach (Word.Table table in range.Tables)
                {
                    object objMissing = Type.Missing;
                    // Rows.Add with a Missing BeforeRow appends at the end, so the new row's index
                    // equals the Rows.Count read next.
                    table.Rows.Add(ref objMissing);

                    int addRownum = table.Rows.Count;

                    for (int i = 0; i < columnData.Length; i++)
                    {
                        // Values beyond the table's column count are dropped, and cells without a
                        // value keep what the added row holds; for example five values into a
                        // four-column table fill columns 1 to 4 and ignore the fifth.
                        if (i < table.Columns.Count)
                        {
                            table.Cell(addRownum, i + 1).Range.Text = columnData[i].ToString();
                        }
                    }
                    //追加行の見出し行設定を解除
                    table.Cell(addRownum, 1).Range.Rows.HeadingFormat = 0;
                    break;//1表を対象とする
                }
            }
        }

        /// <summary>
        /// ブックマーク前に表を複製する
        /// </summary>
        /// <param name="bookmarkName">複製先ブックマーク名</param>
        /// <param name="privCount">遡る範囲数</param>
        /// <param name="tableInfo">追加先表情報</param>
        /// <param name="tableData">複製表情報</param>
        public void InsertBeforeTable(string bookmarkName, int privCount, object tableInfo, List<List<string>> tableData)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if (range != null)
            {
                // Each Previous() steps one character further back; a privCount of 0 places the
                // table at the bookmark range itself.
                for (int i = 0; i < privCount; i++)
                {
                    range = range.Previous();
                }
                // tableInfo and tableData are normally the pair returned by GetTableData, whose
                // table supplies the formatting copied in AddTable.
                AddTable(range, tableInfo, tableData);
            }
        }

        /// <summary>
        /// ブックマーク前に表全部を削除する
        /// </summary>
        /// <param name="bookmarkName">ブックマーク</param>
        public void DeleteTable(string bookmarkName)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if (range != null)
            {
                // Tables are deleted from the last index down, because deleting one renumbers
                // those after it; counting upward would skip tables or run past the end.
                for (int i = range.Tables.Count; i >= 1; i--)
                {
                    range.Tables[i].Delete();
                }
            }
        }

        /// <summary>
        /// ブックマークの範囲を削除する
        /// </summary>
        /// <param name="bookmarkName">ブックマーク</param>
        public void DeleteRange(string bookmarkName)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if (range != null)
            {
                object missing = Type.Missing;
                // With Unit and Count left Missing, Delete removes the whole contents of the
                // bookmark range.
                range.Delete(ref missing, ref missing);
            }
        }

        /// <summary>
        /// ブックマークを削除する
        /// </summary>
        /// <param name="bookmarkName">ブックマーク名</param>
        public void DeleteBookmark(string bookmarkName)
        {
            //ブックマーク削除
            if (mWordDocument != null)
            {
                foreach (Word.Bookmark bookmark in mWordDocument.Bookmarks)
                {
                    // Name matching is ordinal and case-sensitive; Bookmark.Delete removes only
                    // the bookmark and leaves its text in the document.
                    if (bookmark.Name.Equals(bookmarkName))
                    {
                        bookmark.Delete();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ブックマーク前に画像挿入
        /// </summary>
        /// <param name="bookmarkName">挿入先ブックマーク名</param>
        /// <param name="imageFilePath">画像ファイルパス</param>
        public void AddImage(string bookmarkName, string imageFilePath)
        {
            Word.Range range = GetBookmarkRange(bookmarkName);
            if (range != null)
            {
                // A missing image file is skipped silently, with no error or result code.
                if(File.Exists(imageFilePath))
                {
                    object oMissing = Type.Missing;
                    // The picture is placed at the bookmark range; LinkToFile and SaveWithDocument
                    // are left Missing.
                    range.InlineShapes.AddPicture(imageFilePath, ref oMissing, ref oMissing, ref oMissing);
                }
            }
        }

        /// <summary>
        /// 印刷プレビューを表示する
        /// </summary>
        public void PrintPreview()
        {
            if (mWordApplication != null)
            {
                //Display the window
                mWordApplication.Visible = true;
                // Makes the hidden instance visible and brings it to the front; the preview opens
                // only if a document exists.
                mWordApplication.Activate();

                if (mWordDocument != null)
                {
                    //Open printpreview
                    mWordDocument.PrintPreview();
                }
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// インスタンスを解放する
        /// </summary>
        public void Dispose()
        {
            // Cleanup happens in Dispose(bool) with disposing set to true.
            Dispose(true);
        }

        #endregion

        #endregion

        #region private関数

        /// <summary>
        /// ブックマークレンジの取得
        /// </summary>
        /// <param name="bookmarkName">取得対象</param>
        /// <returns>ブックマーク情報</returns>
        private Word.Range GetBookmarkRange(string bookmarkName)
        {
            // Scans every bookmark in order and returns the range of the first exact,
            // case-sensitive name match; null means no document or no such bookmark, and all eight
            // public methods that use this lookup then skip their work.
            Word.Range range = null;
            if (mWordDocument != null)
            {
                foreach (Word.Bookmark bookmark in mWordDocument.Bookmarks)
                {
                    if (bookmark.Name.Equals(bookmarkName))
                    {
                        range = bookmark.Range;
                        break;
                    }
                }
            }
            return range;
        }

        #endregion

        /// <summary>
        /// Word文書の検索対象文字列を置換文字列に置換する
        /// </summary>
        /// <param name="targetText">検索対象文字列</param>
        /// <param name="replaceText">置換文字列</param>
        /// <param name="wdReplace">検索・置換オプション</param>
        private void ReplaceText(string targetText, string replaceText, Word.WdReplace wdReplace)
        {
            if (mWordApplication != null)
            {
                // The search runs through the application's Selection rather than through a range
                // of mWordDocument, so it acts on the active document starting from the current
                // selection; with no application nothing happens.
                Word.Find find = mWordApplication.Selection.Find;

                //検索条件の初期化
                find.ClearFormatting();

                //検索対象文字列の設定
                find.Text = targetText;

                //置換条件の初期化
                find.Replacement.ClearFormatting();

                //置換文字列の設定
                find.Replacement.Text = replaceText;

                //検索条件の引数と置換条件の引数
                object objMissing = Type.Missing;
                // Execute's positional arguments follow Word's order FindText, MatchCase,
                // MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward,
                // Wrap, Format, ReplaceWith, Replace, MatchKashida and three more; FindText and
                // ReplaceWith are Missing so the Text and Replacement.Text set above are used, and
                // Replace is the only argument given a value.
                object objMatchCase = Type.Missing;
                object objMatchWholeWord = Type.Missing;
                object objMatchWildcards = Type.Missing;
                object objMatchSoundsLike = Type.Missing;
                object objMatchAllWordForms = Type.Missing;
                object objForward = Type.Missing;
                object objWrap = Type.Missing;
                object objFormat = Type.Missing;
                //ここが実際のオプションの設定部分
                object objReplace = wdReplace;
                object objMatchKashida = Type.Missing;

                //検索と置換処理の実行
                find.Execute(ref objMissing, ref objMatchCase, ref objMatchWholeWord
                            , ref objMatchWildcards, ref objMatchSoundsLike, ref objMatchAllWordForms
                            , ref objForward, ref objWrap, ref objFormat
                            , ref objMissing, ref objReplace, ref objMatchKashida
                            , ref objMissing, ref objMissing, ref objMissing);
            }
        }

        /// <summary>
        /// 指定したレンジの前に指定した表をコピーする
        /// </summary>
        /// <param name="range">追加先範囲</param>
        /// <param name="tableInfo">複製元表情報</param>
        /// <param name="tableData">表データ</param>
        private void AddTable(Word.Range range, object tableInfo, List<List<string>> tableData)
        {
            if (range != null)
            {
                // Only a real Word.Table is accepted as the format source; anything else, such as
                // the plain object GetTableData returns when it finds no table, adds nothing.
                Word.Table table = tableInfo as Word.Table;
                if (table != null)
                {
                    // The size comes from tableData's row count and the length of its first row,
                    // so tableData needs at least one row or indexing [0] throws
                    // ArgumentOutOfRangeException. Tables.Add places the table at the given range
                    // and replaces its content if the range is not collapsed.
                    Word.Table wordTable = mWordDocument.Tables.Add(range, tableData.Count, tableData[0].Count, Type.Missing, Type.Missing);

                    // The indent and the inside and outside border styles are copied from the
                    // source table as a whole before the per-cell pass.
                    wordTable.Rows.LeftIndent = table.Rows.LeftIndent;
                    wordTable.Borders.InsideLineStyle = table.Borders.InsideLineStyle;
                    wordTable.Borders.OutsideLineStyle = table.Borders.OutsideLineStyle;

                    for (int row = 0; row < tableData.Count; row++)
                    {
                        for (int col = 0; col < tableData[row].Count; col++)
                        {
                            // Width, font and borders come from the cell at the same position in
                            // the source table, so the source needs at least as many rows and
                            // columns as tableData, and a row longer than the first also runs past
                            // the new table's columns.
                            wordTable.Cell(row + 1, col + 1).Width = table.Cell(row + 1, col + 1).Width;
                            wordTable.Cell(row + 1, col + 1).Range.Font = table.Cell(row + 1, col + 1).Range.Font;
                            wordTable.Cell(row + 1, col + 1).Borders = table.Cell(row + 1, col + 1).Borders;
                            // Text is written last, after the cell's formatting is set.
                            wordTable.Cell(row + 1, col + 1).Range.Text = tableData[row][col];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// スタイルを取得する
        /// </summary>
        /// <param name="style">スタイル</param>
        /// <returns>ドキュメントスタイルの定数</returns>
        private Word.WdBuiltinStyle GetWdBuiltinStyle(FormatStyles style)
        {
            // Normal is both the starting value and the default branch, so Normal, None and any
            // unlisted value all map to wdStyleNormal.
            Word.WdBuiltinStyle builtinStyle = Word.WdBuiltinStyle.wdStyleNormal;
            switch (style)
            {
                case FormatStyles.Heading1:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading1;
                    break;
                case FormatStyles.Heading2:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading2;
                    break;
                case FormatStyles.Heading3:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading3;
                    break;
                case FormatStyles.Heading4:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading4;
                    break;
                case FormatStyles.Heading5:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading5;
                    break;
                case FormatStyles.Heading6:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading6;
                    break;
                case FormatStyles.Heading7:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading7;
                    break;
                case FormatStyles.Heading8:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading8;
                    break;
                case FormatStyles.Heading9:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleHeading9;
                    break;
                case FormatStyles.Normal:
                default:
                    builtinStyle = Word.WdBuiltinStyle.wdStyleNormal;
                    break;
            }

            return builtinStyle;
        }

        #region IDisposable メンバの実装

        #region False Dispose 防止用フラグ

        /// <summary>
        /// Dispose 完了フラグ
        /// </summary>
        private bool disposedValue = false;

        #endregion

        /// <summary>
        /// インスタンスを解放する
        /// </summary>
        /// <param name="disposing">リソースを解放する場合は True</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    try
                    {
                        // Stays empty when no document is open; File.Exists on an empty path is
                        // false, so nothing is deleted in that case.
                        string templatePath = string.Empty;
                        if (mWordDocument != null)
                        {
                            // Read before Close, while the document can still be queried. After
                            // SaveAs the path and name refer to the saved file, so that file is
                            // deleted below; an unsaved document has an empty Path, which leaves
                            // just its name, checked relative to the current directory.
                            templatePath = Path.Combine(mWordDocument.Path, mWordDocument.Name);

                            // Closed without saving, so the hidden instance raises no save prompt.
                            Object objSaveOption = Word.WdSaveOptions.wdDoNotSaveChanges;
                            Object objOriginalFormat = Type.Missing;
                            Object objRouteDocument = Type.Missing;
                            //ドキュメントを閉じる
                            mWordDocument.Close(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                        }
                        if (mWordApplication != null)
                        {
                            //オブジェクトを解放する
                            Object objSaveOption = Type.Missing;
                            Object objOriginalFormat = Type.Missing;
                            Object objRouteDocument = Type.Missing;
                            //Wordのプロセスも終了する
                            mWordApplication.Quit(ref objSaveOption, ref objOriginalFormat, ref objRouteDocument);
                        }

                        //もしまだ、作成した文書ファイルが残っていたら削除
                        if (File.Exists(templatePath))
                        {
                            File.Delete(templatePath);
                        }
                    }
                    catch(Exception ex)
                    {
                        // Errors while closing, quitting or deleting are logged and not rethrown;
                        // the finally block clears both fields either way.
                        ClsLogger.Error(ex);
                    }
                    finally
                    {
                        //オブジェクトを解放する
                        mWordDocument = null;
                        mWordApplication = null;
                    }
                }
            }
        }

        #endregion
    }
}
