// Stand-in for the DevExpress utility namespaces (DevExpress.Utils and its .Menu, .Serializing, .Controls,
// .Drawing sub-namespaces, plus DevExpress.Data and DevExpress.Data.Filtering), which no package registry here
// serves. Only the types and members TelroVia calls, written from how TelroVia calls them
// (shared/reference/devexpress.md §6). Appearance and tooltip members are cosmetic and only store their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// 構成の変更で表示を作り直すコントロール(リボンとアコーディオンの共通部分)。初期化中は作り直しを
    /// 後回しにし、ハンドル作成後はメッセージループで(クリック処理中のボタンを破棄しないように)、
    /// 作成前はその場で作り直す。
    /// </summary>
    public abstract class RebuildingControl : Control, ISupportInitialize
    {
        private bool mRebuildPending;
        private bool mInitializing;

        public void BeginInit()
        {
            mInitializing = true;
        }

        public void EndInit()
        {
            mInitializing = false;
            RequestRebuild();
        }

        /// <summary>構成が変わった。</summary>
        internal void RequestRebuild()
        {
            if (mInitializing)
            {
                mRebuildPending = true;
                return;
            }
            if (IsHandleCreated)
            {
                if (!mRebuildPending)
                {
                    mRebuildPending = true;
                    BeginInvoke(new Action(RebuildNow));
                }
            }
            else
            {
                RebuildNow();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildNow();
        }

        private void RebuildNow()
        {
            mRebuildPending = false;
            if (!IsDisposed)
            {
                Rebuild();
            }
        }

        /// <summary>表示を作り直す。</summary>
        protected abstract void Rebuild();
    }

    /// <summary>
    /// 追加・置換・削除・全削除を所有者へ知らせる一覧(リボン、アコーディオン、チャートの各コレクションの共通部分)。
    /// </summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        private readonly Action<T> mAdded;
        private readonly Action mChanged;

        /// <param name="added">追加された要素へ所有者を設定する処理(不要なら null)</param>
        /// <param name="changed">内容が変わったときの処理</param>
        internal NotifyingCollection(Action<T> added, Action changed)
        {
            mAdded = added;
            mChanged = changed;
        }

        /// <summary>まとめて追加する。</summary>
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (mAdded != null)
            {
                mAdded(item);
            }
            mChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            if (mAdded != null)
            {
                mAdded(item);
            }
            mChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            mChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            mChanged();
        }
    }

    #region 列挙型

    /// <summary>三状態の真偽値(既定/真/偽)。外観オプションで使われる。</summary>
    public enum DefaultBoolean
    {
        True = 0,
        False = 1,
        Default = 2,
    }

    /// <summary>水平方向の文字配置。</summary>
    public enum HorzAlignment
    {
        Default = 0,
        Near = 1,
        Center = 2,
        Far = 3,
    }

    /// <summary>垂直方向の文字配置。</summary>
    public enum VertAlignment
    {
        Default = 0,
        Top = 1,
        Center = 2,
        Bottom = 3,
    }

    /// <summary>ツールチップの描画スタイル。</summary>
    public enum ToolTipStyle
    {
        Default = 0,
        Windows7 = 1,
    }

    #endregion

    #region PointFloat

    /// <summary>
    /// 単精度浮動小数点の座標(ダイアグラム上の位置)。PointF へ暗黙変換できる。
    /// </summary>
    public struct PointFloat : IEquatable<PointFloat>
    {
        /// <summary>原点(0, 0)。</summary>
        public static readonly PointFloat Empty = new PointFloat(0f, 0f);

        /// <summary>座標を指定して作成する。</summary>
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        /// <summary>X 座標。</summary>
        public float X { get; set; }

        /// <summary>Y 座標。</summary>
        public float Y { get; set; }

        /// <summary>System.Drawing.PointF へ変換する。</summary>
        public static implicit operator PointF(PointFloat p)
        {
            return new PointF(p.X, p.Y);
        }

        public static bool operator ==(PointFloat a, PointFloat b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(PointFloat a, PointFloat b)
        {
            return !(a == b);
        }

        public bool Equals(PointFloat other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is PointFloat && this == (PointFloat)obj;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }
    }

    #endregion

    #region 拡張メソッド

    /// <summary>MouseButtons の拡張メソッド。</summary>
    public static class MouseButtonsExtensions
    {
        /// <summary>左ボタンかどうか。</summary>
        public static bool IsLeft(this MouseButtons button)
        {
            return (button & MouseButtons.Left) == MouseButtons.Left;
        }
    }

    #endregion

    #region 外観(表示のみ)

    /// <summary>外観オプションのどの値を使うかのフラグ(表示のみ)。</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>文字配置オプション(表示のみ)。</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>外観(フォント・色・画像など)。全ての Appearance* プロパティで共用する。</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions mOptions = new AppearanceOptions();
        private readonly TextOptions mTextOptions = new TextOptions();

        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get { return mOptions; } }
        public TextOptions TextOptions { get { return mTextOptions; } }
    }

    #endregion

    #region ImageCollection

    /// <summary>リソースから読み込まれる画像列(デザイナ専用)。</summary>
    public class ImageCollectionStreamer
    {
    }

    /// <summary>ImageCollection の画像リスト。</summary>
    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> mKeys = new Dictionary<int, string>();

        /// <summary>画像のキー名を設定する。</summary>
        public void SetKeyName(int index, string name)
        {
            // The names are only recorded and nothing here looks an image up by them. The
            // DevExpress collection, by contrast, can return an image by its key name.
            mKeys[index] = name;
        }
    }

    /// <summary>画像コレクション(コンボボックスの小アイコン用)。</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages mImages = new ImageCollectionImages();

        public ImageCollection(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>画像。</summary>
        public ImageCollectionImages Images { get { return mImages; } }

        /// <summary>リソースの画像列(読み込めないため保持のみ)。</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        /// <summary>
        /// This is empty and ImageStream is only stored, so designer-serialized images are never
        /// loaded and Images holds only what code adds. The DevExpress ImageCollection loads them
        /// from the stream.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    #endregion

    #region ツールチップ

    /// <summary>ツールチップ項目の基底。</summary>
    public class BaseToolTipItem
    {
    }

    /// <summary>ツールチップの 1 行。</summary>
    public class ToolTipItem : BaseToolTipItem
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return mAppearance; } }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
        public string Text { get; set; }
    }

    /// <summary>ツールチップのタイトル行。</summary>
    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>ツールチップの項目一覧。</summary>
    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
    }

    /// <summary>複数行のツールチップ。</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection mItems = new ToolTipItemCollection();

        /// <summary>項目(翻訳時に列挙される)。</summary>
        public ToolTipItemCollection Items { get { return mItems; } }
    }

    /// <summary>
    /// ヒント表示(チャート上の値の読み取り)。ShowHint はアクティブなフォームの上、指定した画面座標の近くに
    /// Windows Forms の ToolTip で文字列を出す。
    /// </summary>
    public class ToolTipController : Component
    {
        private ToolTip mToolTip;
        private Form mOwner;

        /// <summary>
        /// This is only stored: ShowHint always uses the plain Windows Forms ToolTip, whereas
        /// DevExpress renders the hint in the chosen style.
        /// </summary>
        public ToolTipStyle ToolTipStyle { get; set; }

        /// <summary>画面座標 location の近くにヒントを表示する。</summary>
        public void ShowHint(string text, Point location)
        {
            // When no form is active, this stub shows nothing. The DevExpress controller opens its
            // own hint window at the given screen point.
            Form owner = Form.ActiveForm;
            if (owner == null)
            {
                return;
            }
            if (mToolTip == null)
            {
                mToolTip = new ToolTip();
            }
            if (mOwner != null && mOwner != owner && !mOwner.IsDisposed)
            {
                mToolTip.Hide(mOwner);
            }
            mOwner = owner;
            Point client = owner.PointToClient(location);
            mToolTip.Show(text, owner, client.X + 16, client.Y + 16);
        }

        /// <summary>ヒントを隠す。</summary>
        public void HideHint()
        {
            if (mToolTip != null && mOwner != null && !mOwner.IsDisposed)
            {
                mToolTip.Hide(mOwner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mToolTip != null)
            {
                mToolTip.Dispose();
                mToolTip = null;
            }
            base.Dispose(disposing);
        }
    }

    #endregion
}

namespace DevExpress.Utils.Menu
{
    /// <summary>メニュー項目。</summary>
    public class DXMenuItem
    {
    }

    /// <summary>メニュー項目の一覧。</summary>
    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    /// <summary>サブメニューを持つメニュー項目。</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        private readonly DXMenuItemCollection mItems = new DXMenuItemCollection();

        /// <summary>子項目。</summary>
        public DXMenuItemCollection Items { get { return mItems; } }
    }

    /// <summary>ポップアップメニュー。</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
    }
}

namespace DevExpress.Utils.Serializing
{
    /// <summary>ダイアグラム文書に保存するプロパティの目印。</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class XtraSerializablePropertyAttribute : Attribute
    {
    }
}

namespace DevExpress.Utils.Controls
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.Utils.Drawing
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.Data
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.Data.Filtering
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}
