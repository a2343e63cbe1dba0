// Stand-in for the DevExpress accordion (DevExpress.XtraBars.Navigation), which no package registry here serves.
// Only the types and members TelroVia calls, written from how TelroVia calls them (shared/reference/devexpress.md
// §6). AccordionControl lists its elements top-down as clickable entries (groups as headers that fold their items,
// items indented below); a click raises AccordionControlElement.Click. Text changes show at once. Header
// templates and styles are cosmetic and only stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    #region 列挙型・補助

    /// <summary>要素の種類。Group は子要素を折りたたむ見出し、Item はクリックする項目。</summary>
    public enum ElementStyle
    {
        Group = 0,
        Item = 1,
    }

    /// <summary>見出しの部品の種類(表示のみ)。</summary>
    public enum HeaderElementType
    {
        Image = 0,
        Text = 1,
        HeaderControl = 2,
        ContextButtons = 3,
    }

    /// <summary>見出しの部品(デザイナ専用)。</summary>
    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type)
        {
            Type = type;
        }

        public HeaderElementType Type { get; private set; }
    }

    /// <summary>見出しの部品の一覧(デザイナ専用)。</summary>
    public class HeaderElementInfoCollection : List<HeaderElementInfo>
    {
    }

    #endregion

    #region 要素

    /// <summary>要素の一覧。変更は所有するアコーディオンの表示へ反映される。</summary>
    public class AccordionControlElementCollection : NotifyingCollection<AccordionControlElement>
    {
        internal AccordionControlElementCollection(Action changed) : base(null, changed)
        {
        }
    }

    /// <summary>アコーディオンの要素(グループまたは項目)。</summary>
    public class AccordionControlElement : Component
    {
        private readonly AccordionControlElementCollection mElements;
        private readonly HeaderElementInfoCollection mHeaderTemplate = new HeaderElementInfoCollection();
        private string mText = string.Empty;
        private bool mExpanded;

        public AccordionControlElement()
        {
            mElements = new AccordionControlElementCollection(OnStructureChanged);
        }

        /// <summary>子要素。</summary>
        public AccordionControlElementCollection Elements { get { return mElements; } }

        /// <summary>子要素を開いているか。</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set { mExpanded = value; OnStructureChanged(); }
        }

        public HeaderElementInfoCollection HeaderTemplate { get { return mHeaderTemplate; } }
        public string Name { get; set; }
        public ElementStyle Style { get; set; }

        /// <summary>ツールチップ(翻訳で読まれる)。</summary>
        public SuperToolTip SuperTip { get; set; }

        /// <summary>翻訳キー。</summary>
        public object Tag { get; set; }

        /// <summary>表示文字列。</summary>
        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; Owner?.UpdateElement(this); }
        }

        /// <summary>クリックされた。</summary>
        public event EventHandler Click;

        /// <summary>要素を表示しているアコーディオン。</summary>
        internal AccordionControl Owner { get; set; }

        /// <summary>ユーザーのクリック(グループは開閉も行う)。</summary>
        internal void PerformUserClick()
        {
            if (Style == ElementStyle.Group)
            {
                Expanded = !mExpanded;
            }
            Click?.Invoke(this, EventArgs.Empty);
        }

        private void OnStructureChanged()
        {
            Owner?.RequestRebuild();
        }
    }

    #endregion

    #region AccordionControl

    /// <summary>
    /// アコーディオン。要素を上から順に並べ、グループは見出し、項目は字下げしたボタンで表示する。
    /// </summary>
    public class AccordionControl : RebuildingControl
    {
        private const int C_ENTRY_HEIGHT = 26;
        private const int C_INDENT = 16;

        private readonly AccordionControlElementCollection mElements;
        private readonly Panel mList;
        private readonly Dictionary<AccordionControlElement, Button> mEntries = new Dictionary<AccordionControlElement, Button>();
        public AccordionControl()
        {
            mElements = new AccordionControlElementCollection(RequestRebuild);
            mList = new Panel();
            mList.Dock = DockStyle.Fill;
            mList.AutoScroll = true;
            mList.Resize += (s, e) => LayoutEntries();
            Controls.Add(mList);
        }

        /// <summary>最上位の要素(翻訳で列挙される)。</summary>
        public AccordionControlElementCollection Elements { get { return mElements; } }

        #region 表示

        /// <summary>要素の文字列を表示へ反映する。</summary>
        internal void UpdateElement(AccordionControlElement element)
        {
            Button entry;
            if (mEntries.TryGetValue(element, out entry))
            {
                entry.Text = EntryText(element);
            }
        }

        private static string EntryText(AccordionControlElement element)
        {
            if (element.Style == ElementStyle.Group)
            {
                return (element.Expanded ? "\u25BE " : "\u25B8 ") + element.Text;
            }
            return element.Text;
        }

        protected override void Rebuild()
        {
            List<Control> old = new List<Control>();
            foreach (Control c in mList.Controls)
            {
                old.Add(c);
            }
            mList.Controls.Clear();
            foreach (Control c in old)
            {
                c.Dispose();
            }
            mEntries.Clear();
            AddEntries(mElements, 0);
            LayoutEntries();
        }

        private void AddEntries(AccordionControlElementCollection elements, int level)
        {
            foreach (AccordionControlElement element in elements)
            {
                element.Owner = this;
                AccordionControlElement target = element;
                Button entry = new Button();
                entry.FlatStyle = FlatStyle.Flat;
                entry.FlatAppearance.BorderSize = 0;
                entry.TextAlign = ContentAlignment.MiddleLeft;
                entry.Font = element.Style == ElementStyle.Group ? new Font(Font, FontStyle.Bold) : Font;
                entry.Text = EntryText(element);
                entry.Name = element.Name;
                entry.Tag = level;
                entry.Click += (s, e) => target.PerformUserClick();
                mList.Controls.Add(entry);
                mEntries[element] = entry;
                if (element.Style == ElementStyle.Group && element.Expanded)
                {
                    AddEntries(element.Elements, level + 1);
                }
                else
                {
                    // 閉じたグループの子要素も文字列の更新先として覚えておく
                    RegisterOwner(element.Elements);
                }
            }
        }

        private void RegisterOwner(AccordionControlElementCollection elements)
        {
            foreach (AccordionControlElement element in elements)
            {
                element.Owner = this;
                RegisterOwner(element.Elements);
            }
        }

        private void LayoutEntries()
        {
            int y = 0;
            int width = mList.ClientSize.Width;
            foreach (Control c in mList.Controls)
            {
                int level = c.Tag is int ? (int)c.Tag : 0;
                c.Bounds = new Rectangle(level * C_INDENT, y, Math.Max(20, width - level * C_INDENT), C_ENTRY_HEIGHT);
                y += C_ENTRY_HEIGHT;
            }
        }

        #endregion
    }

    #endregion
}
