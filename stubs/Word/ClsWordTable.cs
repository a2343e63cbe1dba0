// Stand-in for Word tables (Word.Tables, Table, Rows, Row, Columns, Cell, Borders) as ClsWordObject uses them
// to fill the report tables. There is no Word and no COM here (see ClsWordApplication); a table is a w:tbl
// element of the template's word/document.xml edited with System.Xml.Linq. Rows.Add copies the last row's
// formatting (as Word does), so the code clears the header flag of the new row afterwards.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace TelroVia.WordStandIn
{
    /// <summary>
    /// 表のコレクション(文書または範囲の表)
    /// </summary>
    public class ClsWordTables : Word.Tables
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> 表の一覧を求める処理(呼ぶたびに現在の本文から求める) </summary>
        private readonly Func<IEnumerable<XElement>> mTables;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordTables(ClsWordDocument document, Func<IEnumerable<XElement>> tables)
        {
            mDocument = document;
            mTables = tables;
        }

        /// <summary>
        /// 表を列挙する
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return mTables().Select(t => (object)new ClsWordTable(mDocument, t)).ToList().GetEnumerator();
        }

        /// <summary>
        /// 表の数
        /// </summary>
        public int Count
        {
            get { return mTables().Count(); }
        }

        /// <summary>
        /// 1 から数えた番号の表
        /// </summary>
        public Word.Table this[int Index]
        {
            // An index outside 1 to Count makes ElementAt throw ArgumentOutOfRangeException here,
            // whereas Word raises a COMException.
            get { return new ClsWordTable(mDocument, mTables().ElementAt(Index - 1)); }
        }

        /// <summary>
        /// 範囲の位置に行数×列数の表を挿入する(Word の新しい表と同じく格子の罫線、列幅は本文幅を等分)
        /// </summary>
        public Word.Table Add(Word.Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // Only counts below 1 are rejected here, although the message speaks of 1 to 63; Word
            // also refuses more than 63 columns.
            if (NumRows < 1 || NumColumns < 1)
            {
                throw new ArgumentOutOfRangeException("NumRows", "The number must be between 1 and 63.");
            }
            XNamespace w = ClsWordXml.W;
            // DefaultTableBehavior and AutoFitBehavior are ignored. Each column gets a fixed width
            // equal to the text width divided by the column count, where Word applies the
            // requested table and autofit behaviour. For example, 9638 twips over 4 columns gives
            // 2409 twips per column.
            int columnWidth = mDocument.TextWidthTwips / NumColumns;
            string single = "single";
            XElement table = new XElement(w + "tbl",
                new XElement(w + "tblPr",
                    new XElement(w + "tblW", new XAttribute(w + "w", 0), new XAttribute(w + "type", "auto")),
                    new XElement(w + "tblBorders",
                        new[] { "top", "left", "bottom", "right", "insideH", "insideV" }.Select(side =>
                            new XElement(w + side, new XAttribute(w + "val", single), new XAttribute(w + "sz", 4), new XAttribute(w + "space", 0), new XAttribute(w + "color", "auto"))))),
                new XElement(w + "tblGrid", Enumerable.Range(0, NumColumns).Select(c => new XElement(w + "gridCol", new XAttribute(w + "w", columnWidth)))),
                Enumerable.Range(0, NumRows).Select(r => new XElement(w + "tr",
                    Enumerable.Range(0, NumColumns).Select(c => new XElement(w + "tc",
                        new XElement(w + "tcPr", new XElement(w + "tcW", new XAttribute(w + "w", columnWidth), new XAttribute(w + "type", "dxa"))),
                        new XElement(w + "p"))))));

            // 範囲のある本文直下の段落の前に置く
            XNode block = ((ClsWordRange)Range).Anchor;
            XElement paragraph = ClsWordXml.Enclosing(block, w + "p");
            if (paragraph != null)
            {
                block = paragraph;
            }
            // Word replaces a range that is not collapsed with the table. This stub leaves the
            // range's content in place and inserts the table before the enclosing paragraph, or
            // before the anchor itself when it has no enclosing paragraph.
            block.AddBeforeSelf(table);
            return new ClsWordTable(mDocument, table);
        }
    }

    /// <summary>
    /// 表(w:tbl)
    /// </summary>
    public class ClsWordTable : Word.Table
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> 表 </summary>
        private readonly XElement mTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordTable(ClsWordDocument document, XElement table)
        {
            mDocument = document;
            mTable = table;
        }

        /// <summary>
        /// 行
        /// </summary>
        public Word.Rows Rows
        {
            get { return new ClsWordRows(mDocument, mTable, () => mTable.Elements(ClsWordXml.W + "tr")); }
        }

        /// <summary>
        /// 列(列数は表の格子 w:tblGrid から)
        /// </summary>
        public Word.Columns Columns
        {
            get { return new ClsWordColumns(mTable); }
        }

        /// <summary>
        /// 表の罫線(w:tblPr/w:tblBorders)
        /// </summary>
        public Word.Borders Borders
        {
            get { return new ClsWordBorders(ClsWordXml.GetOrAddFirst(mTable, ClsWordXml.W + "tblPr"), "tblBorders", ClsWordXml.TablePropertyOrder); }
            set { ClsWordBorders.Copy(value, Borders); }
        }

        /// <summary>
        /// セル(行・列は 1 から)。ないセルは Word と同じく例外。
        /// </summary>
        public Word.Cell Cell(int Row, int Column)
        {
            XElement row = mTable.Elements(ClsWordXml.W + "tr").ElementAtOrDefault(Row - 1);
            XElement cell = row == null ? null : row.Elements(ClsWordXml.W + "tc").ElementAtOrDefault(Column - 1);
            if (cell == null)
            {
                // The exception type is ArgumentOutOfRangeException in this stub, while Word
                // raises a COMException for a cell that does not exist.
                throw new ArgumentOutOfRangeException("Row", "The requested member of the collection does not exist.");
            }
            return new ClsWordCell(mDocument, cell);
        }

        /// <summary>
        /// 表を削除する
        /// </summary>
        public void Delete()
        {
            mTable.Remove();
        }
    }

    /// <summary>
    /// 行のコレクション(表のすべての行、またはセルの行)
    /// </summary>
    public class ClsWordRows : Word.Rows
    {
        /// <summary> Word の「混在」の値 </summary>
        private const int C_WD_UNDEFINED = 9999999;

        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> 表 </summary>
        private readonly XElement mTable;
        /// <summary> 対象の行 </summary>
        private readonly Func<IEnumerable<XElement>> mRows;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordRows(ClsWordDocument document, XElement table, Func<IEnumerable<XElement>> rows)
        {
            mDocument = document;
            mTable = table;
            mRows = rows;
        }

        /// <summary>
        /// 行を列挙する
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return mRows().Select(r => (object)new ClsWordRow(r)).ToList().GetEnumerator();
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get { return mRows().Count(); }
        }

        /// <summary>
        /// 見出し行(各ページで繰り返す行、w:trPr/w:tblHeader)。True は -1、False は 0、混在は wdUndefined。
        /// </summary>
        public int HeadingFormat
        {
            get
            {
                List<bool> flags = mRows().Select(r => r.Elements(ClsWordXml.W + "trPr").Elements(ClsWordXml.W + "tblHeader").Any()).Distinct().ToList();
                return flags.Count != 1 ? C_WD_UNDEFINED : (flags[0] ? -1 : 0);
            }
            set
            {
                foreach (XElement row in mRows())
                {
                    XElement rowProperties = row.Element(ClsWordXml.W + "trPr");
                    if (value != 0)
                    {
                        rowProperties = rowProperties ?? ClsWordXml.GetOrAddFirst(row, ClsWordXml.W + "trPr");
                        if (rowProperties.Element(ClsWordXml.W + "tblHeader") == null)
                        {
                            rowProperties.Add(new XElement(ClsWordXml.W + "tblHeader"));
                        }
                    }
                    else if (rowProperties != null)
                    {
                        rowProperties.Elements(ClsWordXml.W + "tblHeader").Remove();
                        if (!rowProperties.HasElements)
                        {
                            rowProperties.Remove();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表の左インデント(pt、w:tblPr/w:tblInd)
        /// </summary>
        public float LeftIndent
        {
            get
            {
                XElement tableProperties = mTable.Element(ClsWordXml.W + "tblPr");
                XElement indent = tableProperties == null ? null : tableProperties.Element(ClsWordXml.W + "tblInd");
                return (ClsWordXml.IntAttribute(indent, "w") ?? 0) / 20f;
            }
            set
            {
                XElement tableProperties = ClsWordXml.GetOrAddFirst(mTable, ClsWordXml.W + "tblPr");
                ClsWordXml.SetInOrder(tableProperties, new XElement(ClsWordXml.W + "tblInd",
                    new XAttribute(ClsWordXml.W + "w", ((int)Math.Round(value * 20)).ToString(CultureInfo.InvariantCulture)),
                    new XAttribute(ClsWordXml.W + "type", "dxa")), ClsWordXml.TablePropertyOrder);
            }
        }

        /// <summary>
        /// 行を追加する。BeforeRow を省略すると最後に追加する。新しい行は最後の行(または BeforeRow)の書式を
        /// 引き継ぎ、セルは空になる(段落と文字の書式は残る)。
        /// </summary>
        public Word.Row Add(ref object BeforeRow)
        {
            ClsWordRow before = BeforeRow as ClsWordRow;
            XElement model = before != null ? before.Element : mTable.Elements(ClsWordXml.W + "tr").Last();
            XElement row = new XElement(model);
            foreach (XElement cell in row.Elements(ClsWordXml.W + "tc"))
            {
                XElement first = cell.Elements(ClsWordXml.W + "p").FirstOrDefault();
                cell.Elements().Where(e => e.Name != ClsWordXml.W + "tcPr").Remove();
                cell.Add(ClsWordXml.EmptyParagraphLike(first));
            }
            // ブックマークは複製しない
            row.Descendants().Where(e => e.Name == ClsWordXml.W + "bookmarkStart" || e.Name == ClsWordXml.W + "bookmarkEnd").Remove();
            if (before != null)
            {
                model.AddBeforeSelf(row);
            }
            else
            {
                model.AddAfterSelf(row);
            }
            return new ClsWordRow(row);
        }
    }

    /// <summary>
    /// 行(w:tr)
    /// </summary>
    public class ClsWordRow : Word.Row
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordRow(XElement row)
        {
            Element = row;
        }

        /// <summary>
        /// 行の要素
        /// </summary>
        internal XElement Element { get; private set; }
    }

    /// <summary>
    /// 列のコレクション(列数のみ)
    /// </summary>
    public class ClsWordColumns : Word.Columns
    {
        /// <summary> 表 </summary>
        private readonly XElement mTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordColumns(XElement table)
        {
            mTable = table;
        }

        /// <summary>
        /// 列数(表の格子の列数、格子がなければ最も多い行のセル数)
        /// </summary>
        public int Count
        {
            get
            {
                int gridColumns = mTable.Elements(ClsWordXml.W + "tblGrid").Elements(ClsWordXml.W + "gridCol").Count();
                return gridColumns > 0 ? gridColumns : mTable.Elements(ClsWordXml.W + "tr").Select(r => r.Elements(ClsWordXml.W + "tc").Count()).DefaultIfEmpty(0).Max();
            }
        }

        /// <summary>
        /// 列の列挙(列のメンバは使われないので列数分の番号)
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields the integers 1 to Count, not the Column objects that Word's
            // Columns collection enumerates.
            return Enumerable.Range(1, Count).GetEnumerator();
        }
    }

    /// <summary>
    /// セル(w:tc)
    /// </summary>
    public class ClsWordCell : Word.Cell
    {
        /// <summary> 文書 </summary>
        private readonly ClsWordDocument mDocument;
        /// <summary> セル </summary>
        private readonly XElement mCell;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordCell(ClsWordDocument document, XElement cell)
        {
            mDocument = document;
            mCell = cell;
        }

        /// <summary>
        /// セルの範囲
        /// </summary>
        public Word.Range Range
        {
            get { return new ClsWordRange(mDocument, mCell); }
        }

        /// <summary>
        /// セル幅(pt、w:tcPr/w:tcW)
        /// </summary>
        public float Width
        {
            get
            {
                XElement width = mCell.Elements(ClsWordXml.W + "tcPr").Elements(ClsWordXml.W + "tcW").FirstOrDefault();
                return (ClsWordXml.IntAttribute(width, "w") ?? 0) / 20f;
            }
            set
            {
                XElement cellProperties = ClsWordXml.GetOrAddFirst(mCell, ClsWordXml.W + "tcPr");
                ClsWordXml.SetInOrder(cellProperties, new XElement(ClsWordXml.W + "tcW",
                    new XAttribute(ClsWordXml.W + "w", ((int)Math.Round(value * 20)).ToString(CultureInfo.InvariantCulture)),
                    new XAttribute(ClsWordXml.W + "type", "dxa")), ClsWordXml.CellPropertyOrder);
            }
        }

        /// <summary>
        /// セルの罫線(w:tcPr/w:tcBorders)
        /// </summary>
        public Word.Borders Borders
        {
            get { return new ClsWordBorders(ClsWordXml.GetOrAddFirst(mCell, ClsWordXml.W + "tcPr"), "tcBorders", ClsWordXml.CellPropertyOrder); }
            set { ClsWordBorders.Copy(value, Borders); }
        }
    }

    /// <summary>
    /// 罫線(表の tblBorders またはセルの tcBorders)。内側は insideH/insideV、外側は top/left/bottom/right。
    /// </summary>
    public class ClsWordBorders : Word.Borders
    {
        /// <summary> 外側の辺 </summary>
        private static readonly string[] mOutsideSides = { "top", "left", "bottom", "right" };
        /// <summary> 内側の辺 </summary>
        private static readonly string[] mInsideSides = { "insideH", "insideV" };
        /// <summary> 表の既定の辺の順(スキーマの順) </summary>
        private static readonly string[] mSideOrder = { "top", "left", "start", "bottom", "right", "end", "insideH", "insideV", "tl2br", "tr2bl" };

        /// <summary> 書式要素(tblPr / tcPr) </summary>
        private readonly XElement mProperties;
        /// <summary> 罫線要素名(tblBorders / tcBorders) </summary>
        private readonly string mBordersName;
        /// <summary> 書式要素の子の順 </summary>
        private readonly string[] mPropertyOrder;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ClsWordBorders(XElement properties, string bordersName, string[] propertyOrder)
        {
            mProperties = properties;
            mBordersName = bordersName;
            mPropertyOrder = propertyOrder;
        }

        /// <summary>
        /// 内側の罫線の種類
        /// </summary>
        public Word.WdLineStyle InsideLineStyle
        {
            get { return GetStyle(mInsideSides); }
            set { SetStyle(mInsideSides, value); }
        }

        /// <summary>
        /// 外側の罫線の種類
        /// </summary>
        public Word.WdLineStyle OutsideLineStyle
        {
            get { return GetStyle(mOutsideSides); }
            set { SetStyle(mOutsideSides, value); }
        }

        /// <summary>
        /// 罫線の列挙(辺のメンバは使われないので辺の名前)
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields the six side names as strings, not the Border objects that Word's
            // Borders collection enumerates.
            return mOutsideSides.Concat(mInsideSides).GetEnumerator();
        }

        /// <summary>
        /// 罫線の種類を写す
        /// </summary>
        internal static void Copy(Word.Borders source, Word.Borders target)
        {
            target.InsideLineStyle = source.InsideLineStyle;
            target.OutsideLineStyle = source.OutsideLineStyle;
        }

        /// <summary>
        /// 辺の罫線の種類(最初の辺。指定がなければ罫線なし)
        /// </summary>
        private Word.WdLineStyle GetStyle(string[] sides)
        {
            XElement borders = mProperties.Element(ClsWordXml.W + mBordersName);
            XElement side = borders == null ? null : borders.Element(ClsWordXml.W + sides[0]);
            string value = side == null ? "nil" : (string)side.Attribute(ClsWordXml.W + "val");
            // Any value other than nil or none reads as wdLineStyleSingle, so double, dotted and
            // other styles are all reported as single, unlike Word, which reports the actual
            // style.
            return value == "nil" || value == "none" ? Word.WdLineStyle.wdLineStyleNone : Word.WdLineStyle.wdLineStyleSingle;
        }

        /// <summary>
        /// 辺の罫線の種類を設定する
        /// </summary>
        private void SetStyle(string[] sides, Word.WdLineStyle style)
        {
            XElement borders = mProperties.Element(ClsWordXml.W + mBordersName);
            if (borders == null)
            {
                borders = new XElement(ClsWordXml.W + mBordersName);
                ClsWordXml.SetInOrder(mProperties, borders, mPropertyOrder);
            }
            foreach (string name in sides)
            {
                borders.Elements(ClsWordXml.W + name).Remove();
                // Any style other than wdLineStyleNone is written as a single 4-eighth-point
                // automatic-colour line, whereas Word applies the requested line style.
                XElement side = style == Word.WdLineStyle.wdLineStyleNone
                    ? new XElement(ClsWordXml.W + name, new XAttribute(ClsWordXml.W + "val", "nil"))
                    : new XElement(ClsWordXml.W + name, new XAttribute(ClsWordXml.W + "val", "single"), new XAttribute(ClsWordXml.W + "sz", 4),
                        new XAttribute(ClsWordXml.W + "space", 0), new XAttribute(ClsWordXml.W + "color", "auto"));
                borders.Add(side);
            }
            // 辺の順をスキーマの順にそろえる
            List<XElement> ordered = borders.Elements().OrderBy(e => Array.IndexOf(mSideOrder, e.Name.LocalName)).ToList();
            borders.ReplaceNodes(ordered);
        }
    }
}
