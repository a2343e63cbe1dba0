// Stand-in for the DevExpress bar items (DevExpress.XtraBars, plus the DevExpress.XtraBars.Localization and
// DevExpress.XtraBars.Docking2010.Views.Widget namespaces that are only imported), which no package registry here
// serves. Only the types and members TelroVia calls, written from how TelroVia calls them
// (shared/reference/devexpress.md §6). A bar item is a command shown by the ribbon stand-in
// (XtraBars.Ribbon.cs): ItemClick is raised on click, BarCheckItem keeps Checked, raises CheckedChanged and forms
// radio groups by GroupIndex. Images and styles are cosmetic and only stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    #region 列挙型

    /// <summary>チェック項目の表示スタイル(表示のみ)。</summary>
    public enum BarCheckStyles
    {
        Standard = 0,
        Radio = 1,
    }

    /// <summary>リンクの描画スタイル(表示のみ)。</summary>
    public enum BarItemPaintStyle
    {
        Standard = 0,
        CaptionGlyph = 3,
    }

    /// <summary>項目の表示可否。Never の項目はリボンに表示しない。</summary>
    public enum BarItemVisibility
    {
        /// <summary>
        /// This stub defines only Always and Never, while DevExpress also has OnlyInCustomizing and
        /// OnlyInRuntime.
        /// </summary>
        Always = 0,
        Never = 1,
    }

    /// <summary>リンクで上書きする設定の種類(デザイナ専用)。</summary>
    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        PaintStyle = 1,
    }

    /// <summary>チェックボックスの表示位置(表示のみ)。</summary>
    public enum CheckBoxVisibility
    {
        None = 0,
        BeforeText = 1,
    }

    #endregion

    #region イベント

    /// <summary>項目のクリック/チェック変更のイベント引数。</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        /// <summary>イベントを発行した項目。</summary>
        public BarItem Item { get; private set; }
    }

    /// <summary>項目のクリック/チェック変更のハンドラ。</summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    #endregion

    #region 画像設定

    /// <summary>項目の画像(表示のみ)。</summary>
    public class BarItemImageOptions
    {
        /// <summary>
        /// Only stored: no placeholder glyph is drawn for an item without an image, whatever the
        /// value, since the ribbon stub never reads it.
        /// </summary>
        public DefaultBoolean AllowStubGlyph { get; set; }
        public Image DisabledImage { get; set; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    #endregion

    #region 項目

    /// <summary>
    /// リボンのコマンド項目の基底。Caption・Enabled・Visibility の変更は表示中のボタンへ即時反映される。
    /// </summary>
    public class BarItem : Component
    {
        private readonly BarItemImageOptions mImageOptions = new BarItemImageOptions();
        private string mCaption = string.Empty;
        private bool mEnabled = true;
        private BarItemVisibility mVisibility = BarItemVisibility.Always;

        /// <summary>表示文字列。</summary>
        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>使用可否。</summary>
        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; OnChanged(); }
        }

        /// <summary>表示可否。</summary>
        public BarItemVisibility Visibility
        {
            get { return mVisibility; }
            set { mVisibility = value; OnChanged(); }
        }

        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get { return mImageOptions; } }
        public string Name { get; set; }

        /// <summary>リボン上の大きさ(Large は大きいボタンで表示する)。</summary>
        public RibbonItemStyles RibbonStyle { get; set; }

        /// <summary>翻訳キー。</summary>
        public object Tag { get; set; }

        /// <summary>クリックされた。</summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>表示を更新する。</summary>
        public void Refresh()
        {
            OnChanged();
        }

        #region 内部(リボンが使う)

        /// <summary>項目を持つリボン(ラジオグループの範囲)。</summary>
        internal RibbonControl Manager { get; set; }

        /// <summary>表示に関わる値が変わった。</summary>
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>ユーザーのクリック(ボタン・メニュー項目から呼ばれる)。</summary>
        internal virtual void PerformUserClick()
        {
            if (!mEnabled)
            {
                return;
            }
            OnItemClick();
        }

        protected void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        #endregion
    }

    /// <summary>通常のボタン項目。</summary>
    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// チェック項目。Checked の変更(コード・クリックとも)で CheckedChanged を発行する。GroupIndex が 0 以外の項目は
    /// 同じリボン内の同じ GroupIndex の項目とラジオグループになり、チェックされると他の項目のチェックを先に外す
    /// (外れた項目には CheckedChanged を発行しない)。
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool mChecked;

        /// <summary>チェック状態。</summary>
        public bool Checked
        {
            get { return mChecked; }
            set { SetChecked(value); }
        }

        /// <summary>Checked の別名(デザイナの初期値)。</summary>
        public bool BindableChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public BarCheckStyles CheckStyle { get; set; }

        /// <summary>ラジオグループ番号(0 はグループなし)。</summary>
        public int GroupIndex { get; set; }

        /// <summary>チェック状態が変わった。</summary>
        public event ItemClickEventHandler CheckedChanged;

        private void SetChecked(bool value)
        {
            if (mChecked == value)
            {
                return;
            }
            mChecked = value;
            if (value && GroupIndex != 0 && Manager != null)
            {
                // 同じグループの他の項目を先に外す
                foreach (BarItem item in Manager.Items)
                {
                    BarCheckItem other = item as BarCheckItem;
                    if (other != null && other != this && other.GroupIndex == GroupIndex && other.mChecked)
                    {
                        other.mChecked = false;
                        other.OnChanged();
                    }
                }
            }
            OnChanged();
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
        }

        /// <summary>クリックでチェックを切り替える(グループ内のチェック済み項目は外れない)。</summary>
        internal override void PerformUserClick()
        {
            if (!Enabled)
            {
                return;
            }
            if (GroupIndex == 0 || !mChecked)
            {
                Checked = !mChecked;
            }
            OnItemClick();
        }
    }

    /// <summary>ドロップダウンメニュー項目。LinksPersistInfo の項目をメニューに並べる。</summary>
    public class BarSubItem : BarItem
    {
        private readonly LinksInfo mLinks = new LinksInfo();

        /// <summary>メニューの項目。</summary>
        public LinksInfo LinksPersistInfo { get { return mLinks; } }
    }

    #endregion

    #region メニューのリンク

    /// <summary>サブメニューの 1 項目。</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
        {
            Item = item;
            UserDefine = userDefine;
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; private set; }
        public BarLinkUserDefines UserDefine { get; private set; }
        /// <summary>
        /// Only stored: the ribbon stub's drop-down menus show each entry as caption text alone,
        /// whatever this value is, unlike DevExpress, where CaptionGlyph draws both the caption and
        /// the item's image.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; private set; }
    }

    /// <summary>サブメニューの項目一覧。</summary>
    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    #endregion
}

namespace DevExpress.XtraBars.Localization
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.XtraBars.Docking2010.Views.Widget
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}
