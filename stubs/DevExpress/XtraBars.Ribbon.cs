// Stand-in for the DevExpress ribbon (DevExpress.XtraBars.Ribbon), which no package registry here serves. Only the
// types and members TelroVia calls, written from how TelroVia calls them (shared/reference/devexpress.md §6).
// RibbonControl is a Control docked at the top: a row of page tabs, and for the selected page its groups with the
// group's items as real buttons (check items as toggle buttons, sub items as drop-down menus), so that a user can
// click them. Caption/Enabled/Checked changes show at once; page visibility and group state are honoured. The
// collections FrmRibbonBase enumerates are distinct types (its SetTranslationControl overloads rely on it).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    #region 列挙型・補助

    /// <summary>リボン上の項目の大きさ。</summary>
    [Flags]
    public enum RibbonItemStyles
    {
        Default = 0,
        Large = 1,
        SmallWithText = 2,
    }

    /// <summary>クイックアクセスツールバーの位置(表示のみ)。</summary>
    public enum RibbonQuickAccessToolbarLocation
    {
        Default = 0,
        Hidden = 3,
    }

    /// <summary>クイックアクセスツールバー(表示のみ)。</summary>
    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>画像のない項目の仮アイコン設定(表示のみ)。</summary>
    public class RibbonOptionsStubGlyphs
    {
        public Font Font { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>カスタマイズメニュー表示のイベント引数(このスタンドインはメニューを持たないため発行しない)。</summary>
    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public bool ShowCustomizationMenu { get; set; }
    }

    /// <summary>カスタマイズメニュー表示のハンドラ。</summary>
    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    #endregion

    #region コレクション

    /// <summary>リボンの全項目。追加された項目はこのリボンをラジオグループの範囲とする。</summary>
    public class RibbonBarItems : NotifyingCollection<BarItem>
    {
        internal RibbonBarItems(RibbonControl owner) : base(item => { if (item != null) item.Manager = owner; }, () => { })
        {
        }
    }

    /// <summary>リボンのページ一覧。</summary>
    public class RibbonPageCollection : NotifyingCollection<RibbonPage>
    {
        internal RibbonPageCollection(RibbonControl owner) : base(page => page.Ribbon = owner, owner.RequestRebuild)
        {
        }
    }

    /// <summary>ページのグループ一覧。</summary>
    public class RibbonPageGroupCollection : NotifyingCollection<RibbonPageGroup>
    {
        internal RibbonPageGroupCollection(RibbonPage owner) : base(group => group.Page = owner, owner.OnStructureChanged)
        {
        }
    }

    /// <summary>グループに並ぶ項目の一覧。</summary>
    public class RibbonPageGroupItemLinkCollection : NotifyingCollection<BarItem>
    {
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup owner) : base(null, owner.OnStructureChanged)
        {
        }

        /// <summary>項目を追加する(beginGroup は区切りの有無で、表示のみ)。</summary>
        public void Add(BarItem item, bool beginGroup)
        {
            // The beginGroup argument is ignored here, so no separator appears before the item,
            // unlike DevExpress, where true starts a new group of links with a separator line
            // before it.
            Add(item);
        }
    }

    #endregion

    #region ページ・グループ

    /// <summary>リボンのページ(タブ)。Visible=false のページはタブを出さない。</summary>
    public class RibbonPage : Component
    {
        private readonly RibbonPageGroupCollection mGroups;
        private string mText = string.Empty;
        private bool mVisible = true;

        public RibbonPage()
        {
            mGroups = new RibbonPageGroupCollection(this);
        }

        /// <summary>グループ。</summary>
        public RibbonPageGroupCollection Groups { get { return mGroups; } }

        public string Name { get; set; }

        /// <summary>翻訳キー。</summary>
        public object Tag { get; set; }

        /// <summary>タブの文字列。</summary>
        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; OnStructureChanged(); }
        }

        /// <summary>タブの表示可否。</summary>
        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; OnStructureChanged(); }
        }

        internal RibbonControl Ribbon { get; set; }

        internal void OnStructureChanged()
        {
            Ribbon?.RequestRebuild();
        }
    }

    /// <summary>ページ内のグループ。Enabled=false のグループの項目は押せない。</summary>
    public class RibbonPageGroup : Component
    {
        private readonly RibbonPageGroupItemLinkCollection mItemLinks;
        private bool mEnabled = true;
        private string mText = string.Empty;

        public RibbonPageGroup()
        {
            mItemLinks = new RibbonPageGroupItemLinkCollection(this);
        }

        /// <summary>
        /// Only stored: groups here never collapse when the ribbon is narrow, and the page area
        /// scrolls sideways instead, unlike DevExpress, where AllowMinimize lets a group shrink to
        /// a single drop-down button as the ribbon width shrinks.
        /// </summary>
        public bool AllowMinimize { get; set; }
        public bool AllowTextClipping { get; set; }

        /// <summary>使用可否。</summary>
        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Page?.Ribbon?.UpdateGroup(this); }
        }

        /// <summary>グループの項目。</summary>
        public RibbonPageGroupItemLinkCollection ItemLinks { get { return mItemLinks; } }

        public string Name { get; set; }
        /// <summary>
        /// Only stored: no caption button is drawn in the group's corner and no click for it is
        /// ever raised, unlike DevExpress, where true shows that button in the group caption.
        /// </summary>
        public bool ShowCaptionButton { get; set; }

        /// <summary>翻訳キー。</summary>
        public object Tag { get; set; }

        /// <summary>グループ見出し。</summary>
        public string Text
        {
            get { return mText; }
            set { mText = value ?? string.Empty; Page?.Ribbon?.UpdateGroup(this); }
        }

        internal RibbonPage Page { get; set; }

        internal void OnStructureChanged()
        {
            Page?.OnStructureChanged();
        }
    }

    #endregion

    #region RibbonControl

    /// <summary>
    /// リボン。上端にドッキングし、ページのタブと選択ページのグループ・項目ボタンを表示する。
    /// </summary>
    public class RibbonControl : RebuildingControl
    {
        #region 定数

        // Mono の Button は高さ 24 px 未満だと文字を描かないので、タブと小項目はそれ以上にする
        private const int C_TAB_HEIGHT = 28;
        private const int C_CAPTION_HEIGHT = 16;
        private const int C_SMALL_ITEM_HEIGHT = 26;
        private const int C_LARGE_ITEM_MIN_WIDTH = 56;
        /// <summary>大きいボタンの最大幅(長い文字列は折り返す)。</summary>
        private const int C_LARGE_ITEM_MAX_WIDTH = 90;

        #endregion

        #region メンバ

        private readonly RibbonBarItems mItems;
        private readonly RibbonPageCollection mPages;
        private readonly BarButtonItem mExpandCollapseItem = new BarButtonItem();
        private readonly RibbonOptionsStubGlyphs mOptionsStubGlyphs = new RibbonOptionsStubGlyphs();
        private readonly RibbonQuickAccessToolbar mToolbar = new RibbonQuickAccessToolbar();
        private readonly Panel mTabStrip;
        private readonly Panel mPageArea;
        /// <summary>表示中のグループパネル。</summary>
        private readonly Dictionary<RibbonPageGroup, Panel> mGroupPanels = new Dictionary<RibbonPageGroup, Panel>();
        /// <summary>作り直し時に外すイベント購読。</summary>
        private readonly List<Action> mUnbinds = new List<Action>();
        private RibbonPage mSelectedPage;

        #endregion

        public RibbonControl()
        {
            mItems = new RibbonBarItems(this);
            mPages = new RibbonPageCollection(this);

            // 幅に収まらないグループは横スクロールで出す
            mPageArea = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            mPageArea.Resize += (s, e) => LayoutGroups();
            mTabStrip = new Panel { Dock = DockStyle.Top, Height = C_TAB_HEIGHT };
            Controls.Add(mPageArea);
            Controls.Add(mTabStrip);

            Dock = DockStyle.Top;
            Height = 140;
        }

        #region プロパティ

        /// <summary>
        /// Only stored: pressing Alt shows no key tips here, unlike DevExpress, where AllowKeyTips
        /// lets the keyboard reach pages and items through shown key tips.
        /// </summary>
        public bool AllowKeyTips { get; set; }
        public bool AllowMdiChildButtons { get; set; }

        /// <summary>折りたたみボタン(デザイナ専用の項目)。</summary>
        public BarButtonItem ExpandCollapseItem { get { return mExpandCollapseItem; } }

        /// <summary>全項目(翻訳で列挙される)。</summary>
        public RibbonBarItems Items { get { return mItems; } }

        public int MaxItemId { get; set; }
        /// <summary>
        /// Only stored: the font and UseFont are never read, and an item without an image shows its
        /// caption only, while DevExpress draws a placeholder glyph for such items.
        /// </summary>
        public RibbonOptionsStubGlyphs OptionsStubGlyphs { get { return mOptionsStubGlyphs; } }

        /// <summary>ページ(翻訳で列挙される)。</summary>
        public RibbonPageCollection Pages { get { return mPages; } }

        /// <summary>選択中のページ。</summary>
        public RibbonPage SelectedPage
        {
            get { return mSelectedPage; }
            set { mSelectedPage = value; RequestRebuild(); }
        }

        /// <summary>
        /// Only stored: no application button is drawn at any value, unlike DevExpress, which shows
        /// that button left of the page tabs unless it is turned off.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get { return mToolbar; } }
        /// <summary>
        /// Only stored: no quick access toolbar is drawn at any location, unlike DevExpress, which
        /// places it above or below the ribbon and hides it only for Hidden.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public DefaultBoolean TransparentEditorsMode { get; set; }

        /// <summary>カスタマイズメニュー表示(このスタンドインはメニューを持たないため発行しない)。</summary>
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        #endregion

        #region 表示の作成

        /// <summary>グループの見出し・使用可否を表示へ反映する。</summary>
        internal void UpdateGroup(RibbonPageGroup group)
        {
            Panel panel;
            if (mGroupPanels.TryGetValue(group, out panel))
            {
                panel.Enabled = group.Enabled;
                foreach (Control c in panel.Controls)
                {
                    if (c is Label)
                    {
                        c.Text = group.Text;
                    }
                }
                LayoutGroups();
            }
        }

        protected override void Rebuild()
        {
            foreach (Action unbind in mUnbinds)
            {
                unbind();
            }
            mUnbinds.Clear();
            mGroupPanels.Clear();
            DisposeChildren(mTabStrip);
            DisposeChildren(mPageArea);

            if (mSelectedPage == null || !mSelectedPage.Visible || !mPages.Contains(mSelectedPage))
            {
                mSelectedPage = null;
                foreach (RibbonPage page in mPages)
                {
                    if (page.Visible)
                    {
                        mSelectedPage = page;
                        break;
                    }
                }
            }

            // ページのタブ
            int x = 2;
            foreach (RibbonPage page in mPages)
            {
                if (!page.Visible)
                {
                    continue;
                }
                RibbonPage target = page;
                Button tab = new NoFocusButton();
                tab.Text = page.Text;
                tab.FlatStyle = FlatStyle.Flat;
                tab.FlatAppearance.BorderSize = page == mSelectedPage ? 1 : 0;
                tab.BackColor = page == mSelectedPage ? SystemColors.Window : SystemColors.Control;
                tab.Font = Font;
                tab.Height = C_TAB_HEIGHT - 2;
                tab.Width = TextRenderer.MeasureText(page.Text, Font).Width + 20;
                tab.Location = new Point(x, 1);
                tab.Name = page.Name;
                tab.Click += (s, e) => SelectedPage = target;
                mTabStrip.Controls.Add(tab);
                x += tab.Width + 2;
            }

            // 選択ページのグループ
            if (mSelectedPage != null)
            {
                foreach (RibbonPageGroup group in mSelectedPage.Groups)
                {
                    Panel panel = new Panel();
                    panel.BorderStyle = BorderStyle.FixedSingle;
                    panel.Enabled = group.Enabled;
                    panel.Name = group.Name;
                    foreach (BarItem item in group.ItemLinks)
                    {
                        Control c = CreateItemControl(item);
                        if (c != null)
                        {
                            panel.Controls.Add(c);
                        }
                    }
                    Label caption = new Label();
                    caption.Text = group.Text;
                    caption.TextAlign = ContentAlignment.MiddleCenter;
                    caption.ForeColor = SystemColors.GrayText;
                    panel.Controls.Add(caption);
                    mPageArea.Controls.Add(panel);
                    mGroupPanels[group] = panel;
                }
            }
            LayoutGroups();
        }

        private static void DisposeChildren(Control parent)
        {
            List<Control> children = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                children.Add(c);
            }
            parent.Controls.Clear();
            foreach (Control c in children)
            {
                c.Dispose();
            }
        }

        /// <summary>項目 1 つ分のボタンを作る(Visibility=Never の項目は作らない)。</summary>
        private Control CreateItemControl(BarItem item)
        {
            if (item == null || item.Visibility == BarItemVisibility.Never)
            {
                return null;
            }
            Control control;
            BarCheckItem check = item as BarCheckItem;
            BarSubItem sub = item as BarSubItem;
            if (check != null)
            {
                CheckBox box = new NoFocusCheckBox();
                box.AutoCheck = false;
                box.Appearance = check.CheckBoxVisibility == CheckBoxVisibility.None ? Appearance.Button : Appearance.Normal;
                box.TextAlign = ContentAlignment.MiddleCenter;
                box.Click += (s, e) => item.PerformUserClick();
                control = box;
            }
            else if (sub != null)
            {
                Button button = new NoFocusButton();
                ContextMenuStrip menu = new ContextMenuStrip();
                Control focused = null;
                menu.Opening += (s, e) => { FillMenu(menu.Items, sub); e.Cancel = menu.Items.Count == 0; };
                // 閉じた後、開く前にフォーカスのあったコントロールへキー入力を戻す
                menu.Closed += (s, e) => { if (focused != null && !focused.IsDisposed) focused.Focus(); };
                button.Click += (s, e) =>
                {
                    Form form = FindForm();
                    focused = form == null ? null : form.ActiveControl;
                    menu.Show(button, new Point(0, button.Height));
                };
                mUnbinds.Add(() => menu.Dispose());
                control = button;
            }
            else
            {
                Button button = new NoFocusButton();
                button.Click += (s, e) => item.PerformUserClick();
                control = button;
            }
            control.Font = Font;
            control.Name = item.Name;
            control.Tag = item;
            UpdateItemControl(item, control);

            EventHandler handler = (s, e) => OnItemChanged(item, control);
            item.Changed += handler;
            mUnbinds.Add(() => item.Changed -= handler);
            return control;
        }

        /// <summary>
        /// フォーカスを取らないボタン。リボンの項目はフォーカスを取らないので、押してもキャンバスの
        /// Enter/Leave(デザイン系グループの使用可否を切り替える)は起きない。
        /// </summary>
        private sealed class NoFocusButton : Button
        {
            public NoFocusButton()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        /// <summary>フォーカスを取らないチェック項目(NoFocusButton と同じ理由)。</summary>
        private sealed class NoFocusCheckBox : CheckBox
        {
            public NoFocusCheckBox()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        /// <summary>サブメニューの項目を(開くたびに最新の状態で)作る。</summary>
        private static void FillMenu(ToolStripItemCollection menuItems, BarSubItem sub)
        {
            menuItems.Clear();
            foreach (LinkPersistInfo link in sub.LinksPersistInfo)
            {
                BarItem child = link.Item;
                if (child == null || child.Visibility == BarItemVisibility.Never)
                {
                    continue;
                }
                ToolStripMenuItem menuItem = new ToolStripMenuItem(child.Caption);
                menuItem.Name = child.Name;
                menuItem.Enabled = child.Enabled;
                BarCheckItem check = child as BarCheckItem;
                if (check != null)
                {
                    menuItem.Checked = check.Checked;
                }
                BarSubItem childSub = child as BarSubItem;
                if (childSub != null)
                {
                    FillMenu(menuItem.DropDownItems, childSub);
                }
                else
                {
                    menuItem.Click += (s, e) => child.PerformUserClick();
                }
                menuItems.Add(menuItem);
            }
        }

        private static void UpdateItemControl(BarItem item, Control control)
        {
            control.Text = item is BarSubItem ? item.Caption + " \u25BE" : item.Caption;
            control.Enabled = item.Enabled;
            CheckBox box = control as CheckBox;
            BarCheckItem check = item as BarCheckItem;
            if (box != null && check != null && box.Checked != check.Checked)
            {
                box.Checked = check.Checked;
            }
        }

        private void OnItemChanged(BarItem item, Control control)
        {
            if (item.Visibility == BarItemVisibility.Never)
            {
                RequestRebuild();
                return;
            }
            UpdateItemControl(item, control);
            LayoutGroups();
        }

        #endregion

        #region 配置

        /// <summary>
        /// グループを左から並べる。Large の項目は縦いっぱいのボタン、それ以外は小さいボタンを縦に積んで列にする。
        /// </summary>
        private void LayoutGroups()
        {
            // 横スクロールバーの分は常に空けておく(出入りで縦スクロールバーが出ないように)
            int areaHeight = Math.Max(mPageArea.Height - SystemInformation.HorizontalScrollBarHeight,
                C_CAPTION_HEIGHT + C_SMALL_ITEM_HEIGHT + 6);
            int itemsHeight = areaHeight - C_CAPTION_HEIGHT - 6;
            int rowsPerColumn = Math.Max(1, itemsHeight / C_SMALL_ITEM_HEIGHT);
            Point scroll = mPageArea.AutoScrollPosition;
            int x = 2 + scroll.X;
            foreach (Control panelControl in mPageArea.Controls)
            {
                Panel panel = panelControl as Panel;
                if (panel == null)
                {
                    continue;
                }
                int gx = 3;
                int row = 0;
                int columnWidth = 0;
                Label caption = null;
                foreach (Control c in panel.Controls)
                {
                    if (c is Label)
                    {
                        caption = (Label)c;
                        continue;
                    }
                    BarItem item = c.Tag as BarItem;
                    Size text = TextRenderer.MeasureText(c.Text, c.Font);
                    bool large = item != null && (item.RibbonStyle & RibbonItemStyles.Large) != 0;
                    if (large)
                    {
                        if (row > 0)
                        {
                            gx += columnWidth + 2;
                            row = 0;
                            columnWidth = 0;
                        }
                        c.Bounds = new Rectangle(gx, 2, Math.Max(C_LARGE_ITEM_MIN_WIDTH, Math.Min(C_LARGE_ITEM_MAX_WIDTH, text.Width + 16)), itemsHeight);
                        gx += c.Width + 2;
                    }
                    else
                    {
                        int width = text.Width + (c is CheckBox && ((CheckBox)c).Appearance == Appearance.Normal ? 30 : 16);
                        if (row >= rowsPerColumn)
                        {
                            gx += columnWidth + 2;
                            row = 0;
                            columnWidth = 0;
                        }
                        c.Location = new Point(gx, 2 + row * C_SMALL_ITEM_HEIGHT);
                        c.Height = C_SMALL_ITEM_HEIGHT - 2;
                        columnWidth = Math.Max(columnWidth, width);
                        row++;
                    }
                }
                if (row > 0)
                {
                    gx += columnWidth + 2;
                }
                AlignSmallColumns(panel);
                int captionWidth = caption == null ? 0 : TextRenderer.MeasureText(caption.Text, caption.Font).Width + 10;
                int panelWidth = Math.Max(gx + 2, captionWidth);
                panel.Bounds = new Rectangle(x, scroll.Y, panelWidth, areaHeight - 2);
                if (caption != null)
                {
                    caption.Bounds = new Rectangle(0, panel.ClientSize.Height - C_CAPTION_HEIGHT, panel.ClientSize.Width, C_CAPTION_HEIGHT);
                }
                x += panelWidth + 3;
            }
        }

        /// <summary>小さいボタンの列ごとに幅を最大のものへそろえる。</summary>
        private static void AlignSmallColumns(Panel panel)
        {
            Dictionary<int, int> widths = new Dictionary<int, int>();
            List<Control> smalls = new List<Control>();
            foreach (Control c in panel.Controls)
            {
                BarItem item = c.Tag as BarItem;
                if (c is Label || item == null || (item.RibbonStyle & RibbonItemStyles.Large) != 0)
                {
                    continue;
                }
                int width = TextRenderer.MeasureText(c.Text, c.Font).Width + (c is CheckBox && ((CheckBox)c).Appearance == Appearance.Normal ? 30 : 16);
                int current;
                widths[c.Left] = widths.TryGetValue(c.Left, out current) ? Math.Max(current, width) : width;
                smalls.Add(c);
            }
            foreach (Control c in smalls)
            {
                c.Width = widths[c.Left];
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Action unbind in mUnbinds)
                {
                    unbind();
                }
                mUnbinds.Clear();
            }
            base.Dispose(disposing);
        }
    }

    #endregion

    #region フォーム・ステータスバー

    /// <summary>リボン付きフォーム。</summary>
    public class RibbonForm : XtraForm
    {
        public DefaultBoolean AllowFormGlass { get; set; }

        /// <summary>フォームのリボン。</summary>
        public RibbonControl Ribbon { get; set; }

        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>リボンのステータスバー(下端にドッキングする空のバー)。</summary>
    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 24;
        }

        public RibbonControl Ribbon { get; set; }
    }

    #endregion
}
