// Stand-in for a Microsoft Word document (Word.Document through COM), used by ClsWordObject for the reports.
// There is no Word and no COM here (Activator.CreateInstance on Word's CLSID aborts Mono), so the document is
// the template's WordprocessingML package itself: Documents.Add reads the .dotx (a zip) with
// System.IO.Compression, keeps its parts in memory and edits word/document.xml with System.Xml.Linq; SaveAs2
// writes the parts back as a .docx (main part content type "document", no longer "template"). Bookmarks,
// tables of contents and the path/name of the saved file behave as ClsWordObject reads them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace TelroVia.WordStandIn
{
    /// <summary>
    /// WordprocessingML の名前空間と、段落・ラン・文字列の共通処理。
    /// </summary>
    internal static class ClsWordXml
    {
        #region 名前空間

        /// <summary> WordprocessingML </summary>
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        /// <summary> リレーションシップ(r:id) </summary>
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        /// <summary> パッケージのリレーションシップ </summary>
        public static readonly XNamespace PR = "http://schemas.openxmlformats.org/package/2006/relationships";
        /// <summary> コンテンツタイプ </summary>
        public static readonly XNamespace CT = "http://schemas.openxmlformats.org/package/2006/content-types";
        /// <summary> DrawingML (wordprocessingDrawing) </summary>
        public static readonly XNamespace WP = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        /// <summary> DrawingML </summary>
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        /// <summary> DrawingML (picture) </summary>
        public static readonly XNamespace PIC = "http://schemas.openxmlformats.org/drawingml/2006/picture";

        #endregion

        /// <summary>
        /// Property elements that stay when the content of their parent is removed.
        /// </summary>
        private static readonly HashSet<XName> mPropertyNames = new HashSet<XName>
        {
            W + "pPr", W + "rPr", W + "tblPr", W + "trPr", W + "tcPr", W + "tblGrid", W + "sectPr", W + "sdtPr", W + "sdtEndPr",
        };

        /// <summary>
        /// 書式要素(pPr, tcPr, sectPr ...)かどうか
        /// </summary>
        public static bool IsProperty(XNode node)
        {
            XElement element = node as XElement;
            return element != null && mPropertyNames.Contains(element.Name);
        }

        /// <summary>
        /// 最も近い祖先の要素(なければ null)
        /// </summary>
        public static XElement Enclosing(XNode node, XName name)
        {
            return node.Ancestors(name).FirstOrDefault();
        }

        /// <summary>
        /// 段落の文字要素(w:t)。入れ子の段落(テキストボックス等)の分は含めない。
        /// </summary>
        public static List<XElement> TextElements(XElement paragraph)
        {
            return paragraph.Descendants(W + "t").Where(t => Enclosing(t, W + "p") == paragraph).ToList();
        }

        /// <summary>
        /// 段落の文字列(タブ・改行を含む)
        /// </summary>
        public static string ParagraphText(XElement paragraph, Func<XElement, bool> filter = null)
        {
            StringBuilder text = new StringBuilder();
            foreach (XElement element in paragraph.Descendants().Where(e => Enclosing(e, W + "p") == paragraph))
            {
                if (filter != null && !filter(element))
                {
                    continue;
                }
                if (element.Name == W + "t")
                {
                    text.Append(element.Value);
                }
                else if (element.Name == W + "tab" && element.Parent != null && element.Parent.Name == W + "r")
                {
                    text.Append('\t');
                }
                else if ((element.Name == W + "br" || element.Name == W + "cr") && element.Parent != null && element.Parent.Name == W + "r")
                {
                    text.Append('\v');
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// 文字列からランの中身(w:t, w:tab, w:br)を作る。改行とタブは Word と同じく改行・タブ要素になる。
        /// </summary>
        public static IEnumerable<XElement> RunContent(string text)
        {
            StringBuilder part = new StringBuilder();
            List<XElement> content = new List<XElement>();
            Action flush = () =>
            {
                if (part.Length > 0)
                {
                    content.Add(TextElement(part.ToString()));
                    part.Clear();
                }
            };
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\t')
                {
                    flush();
                    content.Add(new XElement(W + "tab"));
                }
                else if (c == '\r' || c == '\n' || c == '\v')
                {
                    flush();
                    content.Add(new XElement(W + "br"));
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                }
                else
                {
                    part.Append(c);
                }
            }
            flush();
            return content;
        }

        /// <summary>
        /// 空白を保持する w:t 要素
        /// </summary>
        public static XElement TextElement(string text)
        {
            return new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text);
        }

        /// <summary>
        /// 文字書式付きのランを作る
        /// </summary>
        public static XElement Run(XElement runProperties, string text)
        {
            return new XElement(W + "r", runProperties == null ? null : new XElement(runProperties), RunContent(text));
        }

        /// <summary>
        /// 新しい文字の書式: 段落の最初のランの書式、なければ段落記号の書式(Word が空の段落に入力したときと同じ)
        /// </summary>
        public static XElement RunPropertiesOf(XElement paragraph)
        {
            XElement run = paragraph.Elements(W + "r").FirstOrDefault();
            XElement runProperties = run == null ? null : run.Element(W + "rPr");
            if (runProperties == null)
            {
                XElement paragraphProperties = paragraph.Element(W + "pPr");
                XElement markProperties = paragraphProperties == null ? null : paragraphProperties.Element(W + "rPr");
                if (markProperties != null)
                {
                    runProperties = new XElement(W + "rPr", markProperties.Elements().Where(e => e.Name != W + "ins" && e.Name != W + "del"));
                }
            }
            return runProperties;
        }

        /// <summary>
        /// 段落の書式(pPr)だけを引き継いだ空の段落
        /// </summary>
        public static XElement EmptyParagraphLike(XElement paragraph)
        {
            XElement paragraphProperties = paragraph == null ? null : paragraph.Element(W + "pPr");
            return new XElement(W + "p", paragraphProperties == null ? null : new XElement(paragraphProperties));
        }

        /// <summary>
        /// 段落の pPr の直後(pPr がなければ先頭)に要素を置く
        /// </summary>
        public static void AddAtParagraphStart(XElement paragraph, params object[] content)
        {
            XElement paragraphProperties = paragraph.Element(W + "pPr");
            if (paragraphProperties != null)
            {
                paragraphProperties.AddAfterSelf(content);
            }
            else
            {
                paragraph.AddFirst(content);
            }
        }

        /// <summary>
        /// 属性値 w:xxx を数値で読む
        /// </summary>
        public static int? IntAttribute(XElement element, string name)
        {
            int value;
            XAttribute attribute = element == null ? null : element.Attribute(W + name);
            if (attribute != null && int.TryParse(attribute.Value, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary> w:tblPr の子の順(スキーマの順) </summary>
        public static readonly string[] TablePropertyOrder = { "tblStyle", "tblpPr", "tblOverlap", "bidiVisual", "tblStyleRowBandSize", "tblStyleColBandSize", "tblW", "jc", "tblCellSpacing", "tblInd", "tblBorders", "shd", "tblLayout", "tblCellMar", "tblLook" };
        /// <summary> w:tcPr の子の順(スキーマの順) </summary>
        public static readonly string[] CellPropertyOrder = { "cnfStyle", "tcW", "gridSpan", "hMerge", "vMerge", "tcBorders", "shd", "noWrap", "tcMar", "textDirection", "tcFitText", "vAlign", "hideMark" };

        /// <summary>
        /// 書式要素の子を、同じ名前の既存の子と置き換えてスキーマの順の位置に置く(Word は順の違う文書を開けない)
        /// </summary>
        public static void SetInOrder(XElement parent, XElement child, string[] order)
        {
            parent.Elements(child.Name).Remove();
            int index = Array.IndexOf(order, child.Name.LocalName);
            XElement previous = parent.Elements().LastOrDefault(e => Array.IndexOf(order, e.Name.LocalName) < index);
            if (previous != null)
            {
                previous.AddAfterSelf(child);
            }
            else
            {
                parent.AddFirst(child);
            }
        }

        /// <summary>
        /// 書式要素(tblPr 等)を取得、なければ先頭に作成する
        /// </summary>
        public static XElement GetOrAddFirst(XElement parent, XName name)
        {
            XElement element = parent.Element(name);
            if (element == null)
            {
                element = new XElement(name);
                parent.AddFirst(element);
            }
            return element;
        }
    }

    /// <summary>
    /// Word 文書の代わり: 雛形のパッケージをメモリに持ち、本文(word/document.xml)を編集して .docx に保存する。
    /// </summary>
    public class ClsWordDocument : Word.Document
    {
        #region 定数

        /// <summary> 文書本体のコンテンツタイプ(.docx) </summary>
        private const string C_DOCUMENT_CONTENT_TYPE = "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml";
        /// <summary> 本体パートのリレーションシップ種別 </summary>
        private const string C_OFFICE_DOCUMENT_RELATION = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        /// <summary> 画像のリレーションシップ種別 </summary>
        private const string C_IMAGE_RELATION = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image";

        #endregion

        #region フィールド

        /// <summary> アプリケーション </summary>
        private readonly ClsWordApplication mApplication;
        /// <summary> パッケージのパート(パート名 → 内容)、読み込み順 </summary>
        private readonly Dictionary<string, byte[]> mParts = new Dictionary<string, byte[]>();
        /// <summary> パート名の並び </summary>
        private readonly List<string> mPartOrder = new List<string>();
        /// <summary> 本体パート名(word/document.xml) </summary>
        private readonly string mMainPartName;
        /// <summary> 本文 </summary>
        private readonly XDocument mMainPart;
        /// <summary> 本文のリレーションシップ </summary>
        private readonly XDocument mMainRelations;
        /// <summary> [Content_Types].xml </summary>
        private readonly XDocument mContentTypes;
        /// <summary> 保存先フォルダ(未保存は空) </summary>
        private string mPath = string.Empty;
        /// <summary> 文書名 </summary>
        private string mName;
        /// <summary> 閉じた後は true </summary>
        private bool mClosed;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 雛形から新しい文書を作る(雛形ファイルは変更しない)
        /// </summary>
        /// <param name="application">アプリケーション</param>
        /// <param name="templateFilePath">雛形ファイルパス</param>
        /// <param name="name">未保存の文書名(Document1 ...)</param>
        internal ClsWordDocument(ClsWordApplication application, string templateFilePath, string name)
        {
            mApplication = application;
            mName = name;

            // A missing or unreadable template raises the file or zip exception of System.IO here,
            // where Word's Documents.Add raises a COMException.
            using (ZipArchive archive = ZipFile.OpenRead(templateFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.FullName.EndsWith("/"))
                    {
                        continue;
                    }
                    using (Stream stream = entry.Open())
                    using (MemoryStream memory = new MemoryStream())
                    {
                        stream.CopyTo(memory);
                        mParts[entry.FullName] = memory.ToArray();
                        mPartOrder.Add(entry.FullName);
                    }
                }
            }

            mContentTypes = LoadPart("[Content_Types].xml");
            XDocument packageRelations = LoadPart("_rels/.rels");
            XElement mainRelation = packageRelations.Root.Elements(ClsWordXml.PR + "Relationship")
                .First(r => (string)r.Attribute("Type") == C_OFFICE_DOCUMENT_RELATION);
            mMainPartName = ((string)mainRelation.Attribute("Target")).TrimStart('/');
            mMainPart = LoadPart(mMainPartName);

            string relationsName = RelationsPartName();
            mMainRelations = mParts.ContainsKey(relationsName)
                ? LoadPart(relationsName)
                : new XDocument(new XElement(ClsWordXml.PR + "Relationships"));
        }

        #endregion

        #region プロパティ(内部)

        /// <summary>
        /// 本文の w:body
        /// </summary>
        internal XElement Body
        {
            get
            {
                CheckOpen();
                return mMainPart.Root.Element(ClsWordXml.W + "body");
            }
        }

        /// <summary>
        /// スタイル定義(word/styles.xml、なければ null)
        /// </summary>
        internal XDocument Styles
        {
            get
            {
                string stylesName = PartNameOf("http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles");
                return stylesName == null ? null : LoadPart(stylesName);
            }
        }

        /// <summary>
        /// 本文の幅(1/20 pt): 最後のセクションの用紙幅から左右余白を引いたもの
        /// </summary>
        internal int TextWidthTwips
        {
            get { return TextExtent("w", "left", "right", 11906); }
        }

        /// <summary>
        /// 本文の高さ(1/20 pt): 最後のセクションの用紙高さから上下余白を引いたもの
        /// </summary>
        internal int TextHeightTwips
        {
            get { return TextExtent("h", "top", "bottom", 16838); }
        }

        #endregion

        #region Document メンバ

        /// <summary>
        /// 文書名(保存後はファイル名)
        /// </summary>
        public string Name
        {
            get { CheckOpen(); return mName; }
        }

        /// <summary>
        /// 保存先フォルダ(未保存は空文字)
        /// </summary>
        public string Path
        {
            get { CheckOpen(); return mPath; }
        }

        /// <summary>
        /// ブックマーク(本文の w:bookmarkStart。"_" で始まる隠しブックマークは Word と同じく含めない)
        /// </summary>
        public Word.Bookmarks Bookmarks
        {
            get { CheckOpen(); return new ClsWordBookmarks(this); }
        }

        /// <summary>
        /// 本文の表(入れ子でないもの)
        /// </summary>
        public Word.Tables Tables
        {
            get
            {
                return new ClsWordTables(this, () => Body.Descendants(ClsWordXml.W + "tbl").Where(t => ClsWordXml.Enclosing(t, ClsWordXml.W + "tbl") == null));
            }
        }

        /// <summary>
        /// 目次(TOC フィールド)
        /// </summary>
        public Word.TablesOfContents TablesOfContents
        {
            get { CheckOpen(); return new ClsWordTablesOfContents(this); }
        }

        /// <summary>
        /// 閉じる(保存はしない: 保存は SaveAs2 で済んでいる)
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges, OriginalFormat and RouteDocument are ignored, and unsaved edits are
            // dropped without a prompt. In Word, a missing SaveChanges makes it ask whether to
            // save a changed document.
            CheckOpen();
            mClosed = true;
            mApplication.DocumentClosed(this);
        }

        /// <summary>
        /// 印刷プレビュー: 画面のない代替なので何もしない(保存済みの .docx が成果物)
        /// </summary>
        public void PrintPreview()
        {
            CheckOpen();
        }

        /// <summary>
        /// .docx として保存する。FileName 以外の引数は使わない(Missing のとき Word も既定の .docx で保存する)。
        /// </summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            CheckOpen();
            string fileName = FileName as string;
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("SaveAs2: no file name.");
            }
            string fullPath = System.IO.Path.GetFullPath(fileName);

            // 本体パートのコンテンツタイプを「文書」にする(雛形・マクロ付き雛形 → 文書)
            XElement mainOverride = mContentTypes.Root.Elements(ClsWordXml.CT + "Override")
                .First(o => ((string)o.Attribute("PartName")).TrimStart('/') == mMainPartName);
            mainOverride.SetAttributeValue("ContentType", C_DOCUMENT_CONTENT_TYPE);

            StorePart(mMainPartName, mMainPart);
            StorePart(RelationsPartName(), mMainRelations);
            StorePart("[Content_Types].xml", mContentTypes);

            using (FileStream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                // [Content_Types].xml を先頭に置く
                foreach (string partName in mPartOrder.OrderBy(n => n == "[Content_Types].xml" ? 0 : 1))
                {
                    ZipArchiveEntry entry = archive.CreateEntry(partName, CompressionLevel.Optimal);
                    using (Stream entryStream = entry.Open())
                    {
                        byte[] content = mParts[partName];
                        entryStream.Write(content, 0, content.Length);
                    }
                }
            }

            mPath = System.IO.Path.GetDirectoryName(fullPath);
            mName = System.IO.Path.GetFileName(fullPath);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 画像パートを追加し、リレーションシップ ID を返す
        /// </summary>
        /// <param name="content">画像データ</param>
        /// <param name="extension">拡張子(png, jpeg, gif)</param>
        internal string AddImagePart(byte[] content, string extension)
        {
            string folder = mMainPartName.Contains("/") ? mMainPartName.Substring(0, mMainPartName.LastIndexOf('/') + 1) : string.Empty;
            int number = 1;
            while (mParts.ContainsKey(folder + "media/image" + number + "." + extension))
            {
                number++;
            }
            string partName = folder + "media/image" + number + "." + extension;
            mParts[partName] = content;
            mPartOrder.Add(partName);

            if (!mContentTypes.Root.Elements(ClsWordXml.CT + "Default").Any(d => string.Equals((string)d.Attribute("Extension"), extension, StringComparison.OrdinalIgnoreCase)))
            {
                mContentTypes.Root.AddFirst(new XElement(ClsWordXml.CT + "Default",
                    new XAttribute("Extension", extension), new XAttribute("ContentType", "image/" + extension)));
            }

            HashSet<string> ids = new HashSet<string>(mMainRelations.Root.Elements(ClsWordXml.PR + "Relationship").Select(r => (string)r.Attribute("Id")));
            int idNumber = ids.Count + 1;
            while (ids.Contains("rId" + idNumber))
            {
                idNumber++;
            }
            string id = "rId" + idNumber;
            mMainRelations.Root.Add(new XElement(ClsWordXml.PR + "Relationship",
                new XAttribute("Id", id), new XAttribute("Type", C_IMAGE_RELATION), new XAttribute("Target", "media/image" + number + "." + extension)));
            return id;
        }

        /// <summary>
        /// 本文中で未使用の描画オブジェクト ID(wp:docPr/@id)
        /// </summary>
        internal int NextDrawingId()
        {
            return mMainPart.Descendants(ClsWordXml.WP + "docPr").Select(d => (int?)d.Attribute("id") ?? 0).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// 最後のセクションの用紙の寸法から余白を引いた長さ(1/20 pt、既定は A4 と 1 インチの余白)
        /// </summary>
        private int TextExtent(string size, string margin1, string margin2, int defaultSize)
        {
            XElement section = Body.Elements(ClsWordXml.W + "sectPr").LastOrDefault();
            XElement pageSize = section == null ? null : section.Element(ClsWordXml.W + "pgSz");
            XElement margins = section == null ? null : section.Element(ClsWordXml.W + "pgMar");
            int length = ClsWordXml.IntAttribute(pageSize, size) ?? defaultSize;
            int first = Math.Abs(ClsWordXml.IntAttribute(margins, margin1) ?? 1440);
            int second = Math.Abs(ClsWordXml.IntAttribute(margins, margin2) ?? 1440);
            return Math.Max(1440, length - first - second);
        }

        /// <summary>
        /// 閉じた文書の操作は Word と同じく例外
        /// </summary>
        private void CheckOpen()
        {
            if (mClosed)
            {
                throw new InvalidOperationException("The object has been deleted.");
            }
        }

        /// <summary>
        /// 本体パートのリレーションシップ パート名(word/_rels/document.xml.rels)
        /// </summary>
        private string RelationsPartName()
        {
            int slash = mMainPartName.LastIndexOf('/');
            return mMainPartName.Substring(0, slash + 1) + "_rels/" + mMainPartName.Substring(slash + 1) + ".rels";
        }

        /// <summary>
        /// 本体パートから種別で参照されるパート名(なければ null)
        /// </summary>
        private string PartNameOf(string relationType)
        {
            XElement relation = mMainRelations.Root.Elements(ClsWordXml.PR + "Relationship").FirstOrDefault(r => (string)r.Attribute("Type") == relationType);
            if (relation == null)
            {
                return null;
            }
            string folder = mMainPartName.Contains("/") ? mMainPartName.Substring(0, mMainPartName.LastIndexOf('/') + 1) : string.Empty;
            string target = (string)relation.Attribute("Target");
            return target.StartsWith("/") ? target.TrimStart('/') : folder + target;
        }

        /// <summary>
        /// XML パートを読む
        /// </summary>
        private XDocument LoadPart(string partName)
        {
            using (MemoryStream stream = new MemoryStream(mParts[partName]))
            {
                return XDocument.Load(stream, LoadOptions.PreserveWhitespace);
            }
        }

        /// <summary>
        /// XML パートを書き戻す
        /// </summary>
        private void StorePart(string partName, XDocument part)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                part.Save(stream, SaveOptions.DisableFormatting);
                if (!mParts.ContainsKey(partName))
                {
                    mPartOrder.Add(partName);
                }
                mParts[partName] = stream.ToArray();
            }
        }

        #endregion
    }

    /// <summary>
    /// ブックマークのコレクション(列挙のみ)
    /// </summary>
    public class ClsWordBookmarks : Word.Bookmarks
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordBookmarks(ClsWordDocument document)
        {
            mDocument = document;
        }

        /// <summary>
        /// 現在のブックマークを列挙する(列挙中の削除に影響されないよう一覧を先に作る)
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Bookmarks come in document order, while Word's Document.Bookmarks lists them
            // alphabetically by name. A bookmarkStart with no w:name is treated as hidden here and
            // left out.
            return mDocument.Body.Descendants(ClsWordXml.W + "bookmarkStart")
                .Where(b => !((string)b.Attribute(ClsWordXml.W + "name") ?? "_").StartsWith("_"))
                .Select(b => (object)new ClsWordBookmark(mDocument, b))
                .ToList()
                .GetEnumerator();
        }
    }

    /// <summary>
    /// ブックマーク(w:bookmarkStart と同じ w:id の w:bookmarkEnd の間)
    /// </summary>
    public class ClsWordBookmark : Word.Bookmark
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> 開始位置 </summary>
        private readonly XElement mStart;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordBookmark(ClsWordDocument document, XElement start)
        {
            mDocument = document;
            mStart = start;
        }

        /// <summary>
        /// ブックマーク名
        /// </summary>
        public string Name
        {
            get { return (string)mStart.Attribute(ClsWordXml.W + "name"); }
        }

        /// <summary>
        /// ブックマークの範囲
        /// </summary>
        public Word.Range Range
        {
            get { return new ClsWordRange(mDocument, mStart, End()); }
        }

        /// <summary>
        /// ブックマークだけを削除する(範囲の中身は残る)
        /// </summary>
        public void Delete()
        {
            XElement end = End();
            if (end.Parent != null)
            {
                end.Remove();
            }
            mStart.Remove();
        }

        /// <summary>
        /// 終了位置(なければ開始位置の直後に置く)
        /// </summary>
        private XElement End()
        {
            string id = (string)mStart.Attribute(ClsWordXml.W + "id");
            XElement end = mDocument.Body.Descendants(ClsWordXml.W + "bookmarkEnd").FirstOrDefault(e => (string)e.Attribute(ClsWordXml.W + "id") == id);
            if (end == null)
            {
                end = new XElement(ClsWordXml.W + "bookmarkEnd", new XAttribute(ClsWordXml.W + "id", id));
                mStart.AddAfterSelf(end);
            }
            return end;
        }
    }

    /// <summary>
    /// 目次のコレクション: 本文の TOC フィールド(複合フィールドと w:fldSimple)
    /// </summary>
    public class ClsWordTablesOfContents : Word.TablesOfContents
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordTablesOfContents(ClsWordDocument document)
        {
            mDocument = document;
        }

        /// <summary>
        /// 目次を列挙する
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            List<object> contents = new List<object>();
            XNamespace w = ClsWordXml.W;
            // All simple TOC fields are listed before any complex ones, so when both kinds are
            // present the order is not document order as in Word's TablesOfContents.
            foreach (XElement simple in mDocument.Body.Descendants(w + "fldSimple"))
            {
                if (((string)simple.Attribute(w + "instr") ?? string.Empty).Trim().StartsWith("TOC", StringComparison.OrdinalIgnoreCase))
                {
                    contents.Add(new ClsWordTableOfContents(simple));
                }
            }
            // 複合フィールド: fldChar begin の後の最初の instrText が "TOC ..." のもの
            XElement begin = null;
            foreach (XElement element in mDocument.Body.Descendants().Where(e => e.Name == w + "fldChar" || e.Name == w + "instrText"))
            {
                if (element.Name == w + "fldChar")
                {
                    begin = (string)element.Attribute(w + "fldCharType") == "begin" ? element : null;
                }
                else if (begin != null)
                {
                    if (element.Value.Trim().StartsWith("TOC", StringComparison.OrdinalIgnoreCase))
                    {
                        contents.Add(new ClsWordTableOfContents(begin));
                    }
                    begin = null;
                }
            }
            return contents.GetEnumerator();
        }
    }

    /// <summary>
    /// 目次(TOC フィールド)
    /// </summary>
    public class ClsWordTableOfContents : Word.TableOfContents
    {
        /// <summary> フィールドの開始要素(w:fldChar begin または w:fldSimple) </summary>
        private readonly XElement mField;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordTableOfContents(XElement field)
        {
            mField = field;
        }

        /// <summary>
        /// 目次の更新。項目とページ番号は見出しとページ割りで決まり、割り付けはこの代替にはないので、
        /// フィールドに更新要求(w:dirty)を付け、文書を開くアプリケーションに目次を作り直させる。
        /// </summary>
        public void Update()
        {
            mField.SetAttributeValue(ClsWordXml.W + "dirty", "true");
        }
    }
}
