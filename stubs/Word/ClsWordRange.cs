// Stand-in for Word ranges (Word.Range), inline pictures (InlineShapes) and character formatting (Font) as
// ClsWordObject uses them. There is no Word and no COM here (see ClsWordApplication); a range is a place in
// the template's word/document.xml edited with System.Xml.Linq: the span between a bookmark's start and end,
// a table cell, or (from Previous) the paragraph mark before a bookmark.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace TelroVia.WordStandIn
{
    /// <summary>
    /// 文書の範囲
    /// </summary>
    public class ClsWordRange : Word.Range
    {
        #region フィールド

        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> ブックマーク範囲の開始(w:bookmarkStart) </summary>
        private readonly XElement mStart;
        /// <summary> ブックマーク範囲の終了(w:bookmarkEnd) </summary>
        private readonly XElement mEnd;
        /// <summary> セル範囲(w:tc) </summary>
        private readonly XElement mCell;
        /// <summary> 段落記号の範囲(w:p) </summary>
        private readonly XElement mParagraphMark;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ブックマークの範囲
        /// </summary>
        internal ClsWordRange(ClsWordDocument document, XElement start, XElement end)
        {
            mDocument = document;
            mStart = start;
            mEnd = end;
        }

        /// <summary>
        /// セル、または段落記号の範囲
        /// </summary>
        internal ClsWordRange(ClsWordDocument document, XElement cellOrParagraph)
        {
            mDocument = document;
            if (cellOrParagraph.Name == ClsWordXml.W + "tc")
            {
                mCell = cellOrParagraph;
            }
            else
            {
                mParagraphMark = cellOrParagraph;
            }
        }

        #endregion

        #region Range メンバ

        /// <summary>
        /// 範囲の文字列。段落の区切りは "\r"、セルは末尾に "\r\a"(Word と同じ)。
        /// 設定すると範囲の中身がその文字列に置き換わる。
        /// </summary>
        public string Text
        {
            get
            {
                if (mCell != null)
                {
                    return string.Join("\r", mCell.Elements(ClsWordXml.W + "p").Select(p => ClsWordXml.ParagraphText(p))) + "\r\a";
                }
                if (mParagraphMark != null)
                {
                    return "\r";
                }
                List<string> parts = new List<string>();
                foreach (XElement paragraph in Paragraphs())
                {
                    parts.Add(ClsWordXml.ParagraphText(paragraph, e => InBookmark(e)));
                    if (!IsInside(mEnd, paragraph))
                    {
                        parts.Add("\r");
                    }
                }
                return string.Concat(parts);
            }
            set
            {
                string text = value ?? string.Empty;
                if (mCell != null)
                {
                    List<XElement> paragraphs = mCell.Elements(ClsWordXml.W + "p").ToList();
                    XElement first = paragraphs.FirstOrDefault();
                    XElement runProperties = first == null ? null : ClsWordXml.RunPropertiesOf(first);
                    List<XElement> newParagraphs = new List<XElement>();
                    // "\r" は段落記号、それ以外の改行は行区切り
                    foreach (string line in text.Replace("\r\n", "\r").Split('\r'))
                    {
                        XElement paragraph = ClsWordXml.EmptyParagraphLike(first);
                        if (line.Length > 0)
                        {
                            paragraph.Add(ClsWordXml.Run(runProperties, line));
                        }
                        newParagraphs.Add(paragraph);
                    }
                    foreach (XElement paragraph in paragraphs.Skip(1))
                    {
                        paragraph.Remove();
                    }
                    foreach (XElement table in mCell.Elements(ClsWordXml.W + "tbl").ToList())
                    {
                        table.Remove();
                    }
                    if (first != null)
                    {
                        first.ReplaceWith(newParagraphs);
                    }
                    else
                    {
                        mCell.Add(newParagraphs);
                    }
                }
                else if (mParagraphMark != null)
                {
                    mParagraphMark.Add(ClsWordXml.Run(ClsWordXml.RunPropertiesOf(mParagraphMark), text));
                }
                else
                {
                    object missing = Type.Missing;
                    Delete(ref missing, ref missing);
                    InsertBefore(text);
                }
            }
        }

        /// <summary>
        /// 文字書式(範囲の最初のランの書式)。設定すると範囲のすべてのランの書式になる。
        /// </summary>
        public Word.Font Font
        {
            get
            {
                // Only the first run's w:rPr is copied, so a property that differs across the
                // range reads as that first run's value. Word reports such a mixed property as
                // wdUndefined.
                XElement run = Runs().FirstOrDefault();
                XElement runProperties = run == null ? null : run.Element(ClsWordXml.W + "rPr");
                return new ClsWordFont(runProperties);
            }
            set
            {
                // A Font that is not this stub's ClsWordFont is ignored here, and the range keeps
                // its formatting. Word applies whatever Font object it is given.
                ClsWordFont font = value as ClsWordFont;
                if (font == null)
                {
                    return;
                }
                foreach (XElement run in Runs())
                {
                    XElement runProperties = run.Element(ClsWordXml.W + "rPr");
                    if (runProperties != null)
                    {
                        runProperties.Remove();
                    }
                    if (font.RunProperties != null)
                    {
                        run.AddFirst(new XElement(font.RunProperties));
                    }
                }
            }
        }

        /// <summary>
        /// 範囲の中の表。範囲が表の中にあるときはその表。
        /// </summary>
        public Word.Tables Tables
        {
            get
            {
                return new ClsWordTables(mDocument, () =>
                {
                    XElement enclosing = ClsWordXml.Enclosing(Anchor, ClsWordXml.W + "tbl");
                    if (mStart != null)
                    {
                        List<XElement> tables = mDocument.Body.Descendants(ClsWordXml.W + "tbl")
                            .Where(t => ClsWordXml.Enclosing(t, ClsWordXml.W + "tbl") == enclosing && t.IsAfter(mStart) && t.IsBefore(mEnd))
                            .ToList();
                        if (tables.Count > 0)
                        {
                            return tables;
                        }
                    }
                    return enclosing == null ? new XElement[0] : new[] { enclosing };
                });
            }
        }

        /// <summary>
        /// 範囲のある行(表の外では Word と同じく例外)
        /// </summary>
        public Word.Rows Rows
        {
            get
            {
                // Only the row around the range's anchor is returned, even when a bookmark spans
                // several rows. Word's Range.Rows holds every row the range covers.
                XElement row = ClsWordXml.Enclosing(Anchor, ClsWordXml.W + "tr");
                if (row == null)
                {
                    // Word reports this error through COM as a COMException, so code that catches
                    // only COMException will not catch this InvalidOperationException.
                    throw new InvalidOperationException("The requested member of the collection does not exist.");
                }
                return new ClsWordRows(mDocument, row.Parent, () => new[] { row });
            }
        }

        /// <summary>
        /// 範囲のインライン画像
        /// </summary>
        public Word.InlineShapes InlineShapes
        {
            get { return new ClsWordInlineShapes(mDocument, this); }
        }

        /// <summary>
        /// 範囲の段落に段落スタイルを設定する(WdBuiltinStyle、またはスタイル名/ID)
        /// </summary>
        public void set_Style(ref object prop)
        {
            string styleId = StyleId(prop);
            foreach (XElement paragraph in Paragraphs())
            {
                XElement paragraphProperties = ClsWordXml.GetOrAddFirst(paragraph, ClsWordXml.W + "pPr");
                XElement style = paragraphProperties.Element(ClsWordXml.W + "pStyle");
                if (style != null)
                {
                    style.Remove();
                }
                paragraphProperties.AddFirst(new XElement(ClsWordXml.W + "pStyle", new XAttribute(ClsWordXml.W + "val", styleId)));
            }
        }

        /// <summary>
        /// 直前の一文字の範囲。ブックマークは段落の先頭にあるので、直前の文字は前の段落の段落記号になる。
        /// </summary>
        public Word.Range Previous(ref object Unit, ref object Count)
        {
            // Unit and Count are ignored here, so the result is always the paragraph mark before
            // the block that holds the anchor. Word moves by the given unit and count.
            XElement paragraph = ClsWordXml.Enclosing(Anchor, ClsWordXml.W + "p");
            XNode block = paragraph ?? (XNode)Anchor;
            while (block != null && block.Parent != mDocument.Body)
            {
                block = block.Parent;
            }
            XElement previous = block == null ? null : block.NodesBeforeSelf().OfType<XElement>().LastOrDefault(e => e.Name == ClsWordXml.W + "p");
            return previous == null ? null : new ClsWordRange(mDocument, previous);
        }

        /// <summary>
        /// 範囲の前に文字列を挿入する
        /// </summary>
        public void InsertBefore(string Text)
        {
            if (mParagraphMark != null)
            {
                // 段落記号の前 = 段落の文字の末尾
                mParagraphMark.Add(ClsWordXml.Run(ClsWordXml.RunPropertiesOf(mParagraphMark), Text));
                return;
            }
            XElement paragraph;
            if (mCell != null)
            {
                paragraph = mCell.Elements(ClsWordXml.W + "p").First();
                ClsWordXml.AddAtParagraphStart(paragraph, ClsWordXml.Run(ClsWordXml.RunPropertiesOf(paragraph), Text));
                return;
            }
            paragraph = ClsWordXml.Enclosing(mStart, ClsWordXml.W + "p");
            if (paragraph != null)
            {
                mStart.AddAfterSelf(ClsWordXml.Run(ClsWordXml.RunPropertiesOf(paragraph), Text));
            }
            else
            {
                mStart.AddAfterSelf(new XElement(ClsWordXml.W + "p", ClsWordXml.Run(null, Text)));
            }
        }

        /// <summary>
        /// 範囲の前に段落記号を挿入する
        /// </summary>
        public void InsertParagraphBefore()
        {
            if (mParagraphMark != null)
            {
                // "abc¶" の段落記号の前に段落記号: 同じ書式の空の段落が後に増える
                mParagraphMark.AddAfterSelf(ClsWordXml.EmptyParagraphLike(mParagraphMark));
                return;
            }
            if (mCell != null)
            {
                XElement first = mCell.Elements(ClsWordXml.W + "p").First();
                first.AddBeforeSelf(ClsWordXml.EmptyParagraphLike(first));
                return;
            }
            XElement paragraph = ClsWordXml.Enclosing(mStart, ClsWordXml.W + "p");
            if (paragraph == null)
            {
                mStart.AddBeforeSelf(new XElement(ClsWordXml.W + "p"));
                return;
            }
            // 開始位置で段落を分ける: 開始位置より前の中身は新しい段落へ
            XElement before = ClsWordXml.EmptyParagraphLike(paragraph);
            List<XNode> head = paragraph.Nodes().TakeWhile(n => n != mStart && !(n is XElement && IsInside(mStart, (XElement)n))).Where(n => !ClsWordXml.IsProperty(n)).ToList();
            foreach (XNode node in head)
            {
                node.Remove();
            }
            before.Add(head);
            paragraph.AddBeforeSelf(before);
        }

        /// <summary>
        /// 範囲の中身を削除する
        /// </summary>
        /// <returns>削除した場合 1、何もなかった場合 0</returns>
        public int Delete(ref object Unit, ref object Count)
        {
            // Unit and Count are ignored here, and the result is only 1 or 0. Word uses them and
            // returns the number of units it deleted.
            if (mCell != null)
            {
                bool hadText = Text != "\r\a";
                Text = string.Empty;
                return hadText ? 1 : 0;
            }
            if (mParagraphMark != null)
            {
                // 段落記号の削除: 次の段落と一つになる(次の段落の中身が前に付く)
                XElement next = mParagraphMark.ElementsAfterSelf().FirstOrDefault();
                if (next == null || next.Name != ClsWordXml.W + "p")
                {
                    return 0;
                }
                List<XNode> content = next.Nodes().Where(n => !ClsWordXml.IsProperty(n)).ToList();
                foreach (XNode node in content)
                {
                    node.Remove();
                }
                mParagraphMark.Add(content);
                next.Remove();
                return 1;
            }
            return DeleteBetween() ? 1 : 0;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 範囲の位置を表す要素(開始位置、セル、段落)
        /// </summary>
        internal XElement Anchor
        {
            get { return mStart ?? mCell ?? mParagraphMark; }
        }

        /// <summary>
        /// 範囲の先頭に内容を挿入する(画像など)。段落の外(本文直下)のブックマークでは新しい段落を作る。
        /// </summary>
        internal void InsertAtStart(XElement run)
        {
            if (mParagraphMark != null)
            {
                mParagraphMark.Add(run);
            }
            else if (mCell != null)
            {
                ClsWordXml.AddAtParagraphStart(mCell.Elements(ClsWordXml.W + "p").First(), run);
            }
            else if (ClsWordXml.Enclosing(mStart, ClsWordXml.W + "p") != null)
            {
                mStart.AddAfterSelf(run);
            }
            else
            {
                mStart.AddAfterSelf(new XElement(ClsWordXml.W + "p", run));
            }
        }

        /// <summary>
        /// 範囲にかかる段落
        /// </summary>
        private List<XElement> Paragraphs()
        {
            if (mCell != null)
            {
                return mCell.Descendants(ClsWordXml.W + "p").ToList();
            }
            if (mParagraphMark != null)
            {
                return new List<XElement> { mParagraphMark };
            }
            return mDocument.Body.Descendants(ClsWordXml.W + "p")
                .Where(p => (IsInside(mStart, p) || p.IsAfter(mStart)) && (IsInside(mEnd, p) || p.IsBefore(mEnd)))
                .Where(p => !(IsInside(mEnd, p) && mEnd.NodesBeforeSelf().All(ClsWordXml.IsProperty)))
                .ToList();
        }

        /// <summary>
        /// 範囲の中のラン
        /// </summary>
        private List<XElement> Runs()
        {
            if (mStart == null)
            {
                return Paragraphs().SelectMany(p => p.Descendants(ClsWordXml.W + "r")).ToList();
            }
            return mDocument.Body.Descendants(ClsWordXml.W + "r").Where(r => InBookmark(r)).ToList();
        }

        /// <summary>
        /// 要素がブックマーク範囲の中にあるか
        /// </summary>
        private bool InBookmark(XElement element)
        {
            return element.IsAfter(mStart) && element.IsBefore(mEnd);
        }

        /// <summary>
        /// node が container の子孫か
        /// </summary>
        private static bool IsInside(XNode node, XElement container)
        {
            return node.Ancestors().Contains(container);
        }

        /// <summary>
        /// 開始と終了の間をすべて削除する(ブックマーク自体は残る)。範囲が段落記号まで含むとき、開始側の段落の
        /// 残りは終了側の段落の先頭に移り、開始側の段落はなくなる(Word で段落をまたいで削除したときと同じ)。
        /// </summary>
        /// <returns>何か削除した場合 true</returns>
        private bool DeleteBetween()
        {
            XElement common = mEnd.Ancestors().First(a => IsInside(mStart, a));
            bool deleted = false;
            Action<XNode> remove = n =>
            {
                if (!ClsWordXml.IsProperty(n))
                {
                    n.Remove();
                    deleted = true;
                }
            };

            // 開始側: 共通の祖先の子まで上りながら、後ろの兄弟を削除
            XNode startTop = mStart;
            while (startTop.Parent != common)
            {
                foreach (XNode node in startTop.NodesAfterSelf().ToList())
                {
                    remove(node);
                }
                startTop = startTop.Parent;
            }
            // 終了側: 前の兄弟を削除
            XNode endTop = mEnd;
            while (endTop.Parent != common)
            {
                foreach (XNode node in endTop.NodesBeforeSelf().ToList())
                {
                    remove(node);
                }
                endTop = endTop.Parent;
            }
            // 間の兄弟
            foreach (XNode node in startTop.NodesAfterSelf().TakeWhile(n => n != endTop).ToList())
            {
                remove(node);
            }

            // 段落の結合
            XElement startParagraph = ClsWordXml.Enclosing(mStart, ClsWordXml.W + "p");
            XElement endParagraph = ClsWordXml.Enclosing(mEnd, ClsWordXml.W + "p");
            if (startParagraph != null && startParagraph != endParagraph)
            {
                XElement target = endParagraph;
                if (target == null)
                {
                    // 終了が本文直下: 直後の段落に結合し、終了位置もその段落に入れる
                    target = mEnd.ElementsAfterSelf().FirstOrDefault();
                    if (target == null || target.Name != ClsWordXml.W + "p")
                    {
                        return deleted;
                    }
                    mEnd.Remove();
                    ClsWordXml.AddAtParagraphStart(target, mEnd);
                }
                List<XNode> rest = startParagraph.Nodes().Where(n => !ClsWordXml.IsProperty(n)).ToList();
                foreach (XNode node in rest)
                {
                    node.Remove();
                }
                ClsWordXml.AddAtParagraphStart(target, rest.ToArray());
                startParagraph.Remove();
                deleted = true;
            }
            return deleted;
        }

        /// <summary>
        /// スタイル ID を求める(組み込みスタイルは styles.xml の名前 "heading 1" などから)
        /// </summary>
        private string StyleId(object style)
        {
            string name;
            if (style is Word.WdBuiltinStyle || style is int)
            {
                int builtin = Convert.ToInt32(style);
                // Apart from wdStyleNormal, every built-in constant is read as a heading.
                // wdStyleHeading1 is -2, which gives "heading " + (-1 - -2) = "heading 1", but any
                // other constant n likewise becomes "heading " + (-1 - n). Word uses the built-in
                // style that the constant names.
                name = builtin == (int)Word.WdBuiltinStyle.wdStyleNormal ? "Normal" : "heading " + (-1 - builtin);
            }
            else
            {
                name = Convert.ToString(style);
            }
            XDocument styles = mDocument.Styles;
            if (styles != null)
            {
                foreach (XElement definition in styles.Root.Elements(ClsWordXml.W + "style"))
                {
                    string id = (string)definition.Attribute(ClsWordXml.W + "styleId");
                    XElement nameElement = definition.Element(ClsWordXml.W + "name");
                    string styleName = nameElement == null ? null : (string)nameElement.Attribute(ClsWordXml.W + "val");
                    if (string.Equals(styleName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(id, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return id;
                    }
                }
            }
            // Here a name that matches no style definition still becomes an ID, so "My Style"
            // gives "MyStyle". Word raises an error when it is given a style that does not exist.
            return name.Replace(" ", string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// 範囲のインライン画像
    /// </summary>
    public class ClsWordInlineShapes : Word.InlineShapes
    {
        /// <summary> 1/20 pt あたりの EMU </summary>
        private const long C_EMU_PER_TWIP = 635;

        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> 範囲 </summary>
        private readonly ClsWordRange mRange;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordInlineShapes(ClsWordDocument document, ClsWordRange range)
        {
            mDocument = document;
            mRange = range;
        }

        /// <summary>
        /// 範囲の中のインライン画像
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            XElement anchor = mRange.Anchor;
            // For a bookmark range, every picture from the bookmark start to the end of the body
            // is counted, without stopping at the bookmark end, and each one is a new empty
            // ClsWordInlineShape. Word's collection holds only the pictures in the range, as
            // objects bound to them.
            XElement scope = anchor.Name == ClsWordXml.W + "bookmarkStart" ? mDocument.Body : anchor;
            return scope.Descendants(ClsWordXml.WP + "inline")
                .Where(i => scope != mDocument.Body || i.IsAfter(anchor))
                .Select(i => (object)new ClsWordInlineShape())
                .ToList()
                .GetEnumerator();
        }

        /// <summary>
        /// 画像ファイルを範囲の先頭にインライン画像として埋め込む(LinkToFile / SaveWithDocument は使わない)。
        /// 大きさは画像の解像度から求め、本文の幅・高さを超えるときは縦横比を保って縮める。
        /// </summary>
        public Word.InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            ClsWordRange target = Range as ClsWordRange ?? mRange;
            byte[] content = File.ReadAllBytes(FileName);
            string extension;
            long widthEmu;
            long heightEmu;
            using (MemoryStream stream = new MemoryStream(content))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
            {
                float dpiX = image.HorizontalResolution > 1 ? image.HorizontalResolution : 96f;
                float dpiY = image.VerticalResolution > 1 ? image.VerticalResolution : 96f;
                widthEmu = (long)(image.Width * 914400L / dpiX);
                heightEmu = (long)(image.Height * 914400L / dpiY);

                if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                {
                    extension = "png";
                }
                else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    extension = "jpeg";
                }
                else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                {
                    extension = "gif";
                }
                else
                {
                    // BMP などは PNG にして埋め込む
                    using (MemoryStream png = new MemoryStream())
                    {
                        image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        content = png.ToArray();
                    }
                    extension = "png";
                }
            }

            long maxWidth = mDocument.TextWidthTwips * C_EMU_PER_TWIP;
            if (widthEmu > maxWidth)
            {
                heightEmu = heightEmu * maxWidth / widthEmu;
                widthEmu = maxWidth;
            }
            long maxHeight = mDocument.TextHeightTwips * C_EMU_PER_TWIP;
            if (heightEmu > maxHeight)
            {
                widthEmu = widthEmu * maxHeight / heightEmu;
                heightEmu = maxHeight;
            }

            string relationId = mDocument.AddImagePart(content, extension);
            int drawingId = mDocument.NextDrawingId();
            string name = Path.GetFileName(FileName);
            XNamespace w = ClsWordXml.W, wp = ClsWordXml.WP, a = ClsWordXml.A, pic = ClsWordXml.PIC, r = ClsWordXml.R;
            XElement run = new XElement(w + "r",
                new XElement(w + "drawing",
                    new XElement(wp + "inline",
                        new XAttribute("distT", 0), new XAttribute("distB", 0), new XAttribute("distL", 0), new XAttribute("distR", 0),
                        new XElement(wp + "extent", new XAttribute("cx", widthEmu), new XAttribute("cy", heightEmu)),
                        new XElement(wp + "docPr", new XAttribute("id", drawingId), new XAttribute("name", "Picture " + drawingId), new XAttribute("descr", name)),
                        new XElement(wp + "cNvGraphicFramePr",
                            new XElement(a + "graphicFrameLocks", new XAttribute(XNamespace.Xmlns + "a", a.NamespaceName), new XAttribute("noChangeAspect", 1))),
                        new XElement(a + "graphic", new XAttribute(XNamespace.Xmlns + "a", a.NamespaceName),
                            new XElement(a + "graphicData", new XAttribute("uri", pic.NamespaceName),
                                new XElement(pic + "pic", new XAttribute(XNamespace.Xmlns + "pic", pic.NamespaceName),
                                    new XElement(pic + "nvPicPr",
                                        new XElement(pic + "cNvPr", new XAttribute("id", 0), new XAttribute("name", name)),
                                        new XElement(pic + "cNvPicPr")),
                                    new XElement(pic + "blipFill",
                                        new XElement(a + "blip", new XAttribute(r + "embed", relationId)),
                                        new XElement(a + "stretch", new XElement(a + "fillRect"))),
                                    new XElement(pic + "spPr",
                                        new XElement(a + "xfrm",
                                            new XElement(a + "off", new XAttribute("x", 0), new XAttribute("y", 0)),
                                            new XElement(a + "ext", new XAttribute("cx", widthEmu), new XAttribute("cy", heightEmu))),
                                        new XElement(a + "prstGeom", new XAttribute("prst", "rect"), new XElement(a + "avLst")))))))));
            target.InsertAtStart(run);
            // The returned shape is empty and not tied to the new picture. Word returns the
            // InlineShape of the inserted picture, whose size and other members can be read or
            // changed.
            return new ClsWordInlineShape();
        }
    }

    /// <summary>
    /// インライン画像(メンバは使われない)
    /// </summary>
    public class ClsWordInlineShape : Word.InlineShape
    {
    }

    /// <summary>
    /// 文字書式: ランの書式(w:rPr)の写し
    /// </summary>
    public class ClsWordFont : Word.Font
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordFont(XElement runProperties)
        {
            // Word's Font members such as Bold or Size are absent here. The object only carries a
            // detached copy of w:rPr, so it shows no later edits and changes nothing until it is
            // assigned back through Range.Font. Word's Font stays live on its range.
            RunProperties = runProperties == null ? null : new XElement(runProperties);
        }

        /// <summary>
        /// ランの書式(なければ null = 既定の書式)
        /// </summary>
        internal XElement RunProperties { get; private set; }
    }
}
