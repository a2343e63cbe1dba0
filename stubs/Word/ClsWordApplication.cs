// Stand-in for the Microsoft Word application (Word.Application, started by ClsWordObject through COM).
// There is no Word and no COM here: Activator.CreateInstance on Word's CLSID aborts Mono. ClsWordObject
// creates this class instead when App.config names it (appSettings key "WordApplicationType", value
// "TelroVia.WordStandIn.ClsWordApplication, TelroVia"). It opens documents from templates (ClsWordDocument)
// and does find/replace on the active document; the window (Visible, Activate) does not exist here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace TelroVia.WordStandIn
{
    /// <summary>
    /// Word アプリケーションの代わり
    /// </summary>
    public class ClsWordApplication : Word.Application
    {
        #region フィールド

        /// <summary> 開いている文書(最後が作業中の文書) </summary>
        private readonly List<ClsWordDocument> mDocuments = new List<ClsWordDocument>();
        /// <summary> 作成した文書の数(Document1, Document2 ...) </summary>
        private int mCreatedCount;
        /// <summary> 選択範囲 </summary>
        private readonly ClsWordSelection mSelection;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ(Activator.CreateInstance から呼ばれる)
        /// </summary>
        public ClsWordApplication()
        {
            mSelection = new ClsWordSelection(this);
        }

        #endregion

        #region Application メンバ

        /// <summary>
        /// 文書のコレクション
        /// </summary>
        public Word.Documents Documents
        {
            get { return new ClsWordDocuments(this); }
        }

        /// <summary>
        /// 選択範囲(作業中の文書の先頭)
        /// </summary>
        public Word.Selection Selection
        {
            get { return mSelection; }
        }

        /// <summary>
        /// ウィンドウの表示状態(ウィンドウはないので値だけを持つ)
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// ウィンドウを前面にする(ウィンドウはないので何もしない)
        /// </summary>
        public void Activate()
        {
        }

        /// <summary>
        /// 終了: 開いている文書を保存せずに閉じる
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges, OriginalFormat and RouteDocument are ignored and nothing is saved,
            // whereas Word's SaveChanges chooses between saving, prompting and discarding. Word's
            // Quit also ends the Word process.
            object missing = Missing.Value;
            foreach (ClsWordDocument document in mDocuments.ToList())
            {
                document.Close(ref missing, ref missing, ref missing);
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 作業中の文書(なければ null)
        /// </summary>
        internal ClsWordDocument ActiveDocument
        {
            get { return mDocuments.LastOrDefault(); }
        }

        /// <summary>
        /// 雛形から文書を作成する
        /// </summary>
        internal ClsWordDocument AddDocument(string templateFilePath)
        {
            mCreatedCount++;
            ClsWordDocument document = new ClsWordDocument(this, templateFilePath, "Document" + mCreatedCount);
            mDocuments.Add(document);
            return document;
        }

        /// <summary>
        /// 文書が閉じられた
        /// </summary>
        internal void DocumentClosed(ClsWordDocument document)
        {
            mDocuments.Remove(document);
        }

        #endregion
    }

    /// <summary>
    /// 文書のコレクション(Add のみ)
    /// </summary>
    public class ClsWordDocuments : Word.Documents
    {
        /// <summary> アプリケーション </summary>
        private readonly ClsWordApplication mApplication;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordDocuments(ClsWordApplication application)
        {
            mApplication = application;
        }

        /// <summary>
        /// 雛形(Template)から新しい文書を作成する。雛形は .dotx/.docx のパッケージ。
        /// </summary>
        public Word.Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string templateFilePath = Template as string;
            // A missing or non-string Template throws here, whereas Word's Documents.Add then
            // creates a blank document from the Normal template. NewTemplate, DocumentType and
            // Visible are ignored.
            if (string.IsNullOrEmpty(templateFilePath))
            {
                throw new ArgumentException("Documents.Add: this stand-in creates documents from a template file only.");
            }
            return mApplication.AddDocument(templateFilePath);
        }

        /// <summary>
        /// 開いている文書の列挙(Documents は IEnumerable)
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            List<object> documents = new List<object>();
            // Only the active document (the last one added) is enumerated, while Word's Documents
            // enumerates every open document.
            if (mApplication.ActiveDocument != null)
            {
                documents.Add(mApplication.ActiveDocument);
            }
            return documents.GetEnumerator();
        }
    }

    /// <summary>
    /// 選択範囲(検索だけを持つ)
    /// </summary>
    public class ClsWordSelection : Word.Selection
    {
        /// <summary> 検索(Word と同じく選択範囲ごとに一つで、設定が残る) </summary>
        private readonly ClsWordFind mFind;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordSelection(ClsWordApplication application)
        {
            mFind = new ClsWordFind(application);
        }

        /// <summary>
        /// 検索と置換
        /// </summary>
        public Word.Find Find
        {
            get { return mFind; }
        }
    }

    /// <summary>
    /// 検索と置換。作業中の文書の本文全体(新しい文書の選択範囲は先頭にあり、すべて置換は文末まで進む)が対象。
    /// 大文字小文字は MatchCase が True のときだけ区別する(Word の既定と同じ)。
    /// </summary>
    public class ClsWordFind : Word.Find
    {
        /// <summary> アプリケーション </summary>
        private readonly ClsWordApplication mApplication;
        /// <summary> 置換 </summary>
        private readonly ClsWordReplacement mReplacement = new ClsWordReplacement();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordFind(ClsWordApplication application)
        {
            mApplication = application;
            Text = string.Empty;
        }

        /// <summary>
        /// 検索文字列
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 置換
        /// </summary>
        public Word.Replacement Replacement
        {
            get { return mReplacement; }
        }

        /// <summary>
        /// 書式条件の解除(書式での検索はしないので何もしない)
        /// </summary>
        public void ClearFormatting()
        {
        }

        /// <summary>
        /// 検索(と置換)を実行する。Missing の引数は Text / Replacement.Text を使う。
        /// </summary>
        /// <returns>見つかった場合 true</returns>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            ClsWordDocument document = mApplication.ActiveDocument;
            if (document == null)
            {
                throw new InvalidOperationException("This command is not available because no document is open.");
            }

            // Special codes such as ^p or ^t in the find and replacement text are matched and
            // inserted literally, whereas Word reads them as paragraph marks, tabs and the like.
            string findText = FindText as string ?? Text;
            string replaceWith = ReplaceWith as string ?? mReplacement.Text;
            Word.WdReplace replace = Replace is Word.WdReplace || Replace is int ? (Word.WdReplace)Convert.ToInt32(Replace) : Word.WdReplace.wdReplaceNone;
            // MatchWholeWord, MatchWildcards, Forward, Wrap and Format are ignored, so the search
            // is always literal over the whole body; Word treats the text as a pattern under
            // MatchWildcards. A missing MatchCase means case-insensitive here, whereas Word then
            // uses the Find object's own MatchCase setting.
            StringComparison comparison = MatchCase is bool && (bool)MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            if (string.IsNullOrEmpty(findText))
            {
                return false;
            }

            bool found = false;
            foreach (XElement paragraph in document.Body.Descendants(ClsWordXml.W + "p").ToList())
            {
                int count = ReplaceInParagraph(paragraph, findText, replaceWith, comparison, replace);
                if (count > 0)
                {
                    found = true;
                    if (replace != Word.WdReplace.wdReplaceAll)
                    {
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// 段落の中の一致を置換する。一致がランをまたぐときは、置換文字列を最初のランに入れ、残りのランから一致部分を消す。
        /// </summary>
        /// <returns>一致の数</returns>
        private static int ReplaceInParagraph(XElement paragraph, string findText, string replaceWith, StringComparison comparison, Word.WdReplace replace)
        {
            List<XElement> texts = ClsWordXml.TextElements(paragraph);
            string whole = string.Concat(texts.Select(t => t.Value));

            List<int> matches = new List<int>();
            int index = whole.IndexOf(findText, comparison);
            while (index >= 0)
            {
                matches.Add(index);
                if (replace != Word.WdReplace.wdReplaceAll)
                {
                    break;
                }
                index = whole.IndexOf(findText, index + findText.Length, comparison);
            }
            // With wdReplaceNone a hit only sets the result, and the selection stays where it was,
            // unlike Word, which selects the found text.
            if (replace == Word.WdReplace.wdReplaceNone || matches.Count == 0)
            {
                return matches.Count;
            }

            // 後ろの一致から置換する(前の位置がずれない)
            for (int m = matches.Count - 1; m >= 0; m--)
            {
                int start = matches[m];
                int end = start + findText.Length;
                int offset = 0;
                bool first = true;
                foreach (XElement text in texts)
                {
                    string value = text.Value;
                    int textStart = offset;
                    int textEnd = offset + value.Length;
                    offset = textEnd;
                    if (textEnd <= start || textStart >= end)
                    {
                        continue;
                    }
                    int cutFrom = Math.Max(start, textStart) - textStart;
                    int cutTo = Math.Min(end, textEnd) - textStart;
                    string newValue = value.Substring(0, cutFrom) + (first ? replaceWith : string.Empty) + value.Substring(cutTo);
                    first = false;
                    text.Value = newValue;
                    text.SetAttributeValue(XNamespace.Xml + "space", "preserve");
                }
            }

            // 改行・タブを含む置換文字列は、ランの中で改行・タブ要素に分ける
            foreach (XElement text in texts.Where(t => t.Value.IndexOfAny(new[] { '\r', '\n', '\v', '\t' }) >= 0))
            {
                text.ReplaceWith(ClsWordXml.RunContent(text.Value));
            }
            return matches.Count;
        }
    }

    /// <summary>
    /// 置換文字列
    /// </summary>
    public class ClsWordReplacement : Word.Replacement
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordReplacement()
        {
            Text = string.Empty;
        }

        /// <summary>
        /// 置換文字列
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 書式条件の解除(書式での置換はしないので何もしない)
        /// </summary>
        public void ClearFormatting()
        {
        }
    }
}
