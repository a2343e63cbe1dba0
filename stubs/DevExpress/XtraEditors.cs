// Stand-in for the DevExpress editor controls (DevExpress.XtraEditors), which no package registry here serves.
// Only the types and members TelroVia calls, written from how TelroVia calls them
// (shared/reference/devexpress.md §2, §5, §6). Every control derives from the nearest Windows Forms control so the
// real forms open in real windows: XtraForm : Form, SimpleButton : Button, TextEdit : TextBox, LabelControl : Label,
// ComboBoxEdit/LookUpEdit : ComboBox, ListBoxControl : ListBox, and so on. State the project reads back
// (EditValue, Text, ItemIndex, SelectedIndex/SelectedValue) and the events it handles behave for real;
// appearance and skin members are stored and otherwise ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    #region 列挙型

    /// <summary>ラベルの自動サイズ調整。</summary>
    public enum LabelAutoSizeMode
    {
        Default = 0,
        None = 1,
        Horizontal = 2,
        Vertical = 3,
    }

    /// <summary>ラベル内の画像と文字の位置関係。</summary>
    public enum ImageAlignToText
    {
        None = 0,
        LeftCenter = 1,
    }

    #endregion

    #region XtraForm / XtraMessageBox

    /// <summary>
    /// フォーム。System.Windows.Forms.Form に外観用のメンバを足したもの。
    /// </summary>
    public class XtraForm : Form
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private readonly UserLookAndFeel mLookAndFeel = new UserLookAndFeel();

        /// <summary>外観(表示のみ)。</summary>
        public AppearanceObject Appearance { get { return mAppearance; } }

        /// <summary>非アクティブ時の枠の光彩色(表示のみ)。</summary>
        public Color InactiveGlowColor { get; set; }

        /// <summary>スキン設定(表示のみ)。</summary>
        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel; } }
    }

    /// <summary>メッセージボックス。System.Windows.Forms.MessageBox に委ね、ユーザーの回答を返す。</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Both overloads show the system Windows Forms message box. DevExpress's own
        /// XtraMessageBox draws a skinned dialog, so the look differs, but the returned
        /// DialogResult is used the same way.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
                                        MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    #endregion

    #region 単純なコントロール

    /// <summary>ラベル。</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private LabelAutoSizeMode mAutoSizeMode;

        public LabelControl()
        {
            // 既定(Default)は横方向に自動サイズ。
            AutoSize = true;
        }

        public AppearanceObject Appearance { get { return mAppearance; } }

        /// <summary>自動サイズ調整。None/Vertical は指定サイズのまま(折り返し)。</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return mAutoSizeMode; }
            set
            {
                mAutoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        public ImageAlignToText ImageAlignToText { get; set; }
    }

    /// <summary>ボタン。</summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return mAppearance; } }

        /// <summary>Mono draws no caption on a button lower than 24 px (e.g. the 20 px buttons of the dialogs), so the caption is drawn here.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Height < 24)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    /// <summary>パネル。</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>見出し付きの枠(GroupBox)。Text が見出し。</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private readonly AppearanceObject mAppearanceCaption = new AppearanceObject();

        public AppearanceObject Appearance { get { return mAppearance; } }
        public AppearanceObject AppearanceCaption { get { return mAppearanceCaption; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>縦スクロールバー(グリッドの子として探される)。</summary>
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }

    /// <summary>
    /// 2 分割コンテナ。Horizontal = true で左右、false で上下に並べる。
    /// SplitterPosition はサイズが決まってから適用する。
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int mSplitterPosition = -1;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
        }

        /// <summary>左右に並べるか(false で上下)。</summary>
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        /// <summary>第 1 パネルの幅(高さ)。</summary>
        public int SplitterPosition
        {
            get { return mSplitterPosition < 0 ? SplitterDistance : mSplitterPosition; }
            set { mSplitterPosition = value; ApplySplitterPosition(); }
        }

        public new void BeginInit() { }
        public new void EndInit() { ApplySplitterPosition(); }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            if (mSplitterPosition < 0)
            {
                return;
            }
            int length = Orientation == Orientation.Vertical ? Width : Height;
            int max = length - Panel2MinSize - SplitterWidth;
            if (max <= Panel1MinSize)
            {
                return;
            }
            int distance = Math.Max(Panel1MinSize, Math.Min(mSplitterPosition, max));
            if (SplitterDistance != distance)
            {
                try
                {
                    SplitterDistance = distance;
                }
                catch (ArgumentException)
                {
                    // サイズ確定前は設定できないことがある。次のサイズ変更で再適用する。
                }
            }
        }
    }

    #endregion

    #region ListBoxControl

    /// <summary>
    /// 一覧。DataSource(Dictionary などの IEnumerable)の各行を DisplayMember で表示し、ValueMember を値とする。
    /// データを設定すると先頭行を選択する(空なら未選択)。
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private List<object> mRows = new List<object>();
        private object mDataSource;
        private string mDisplayMember = string.Empty;
        private string mValueMember = string.Empty;
        private bool mRebuilding;

        public AppearanceObject Appearance { get { return mAppearance; } }

        /// <summary>行の一覧。</summary>
        public new object DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; Rebuild(true); }
        }

        /// <summary>表示に使う行のメンバ名。</summary>
        public new string DisplayMember
        {
            get { return mDisplayMember; }
            set { mDisplayMember = value ?? string.Empty; Rebuild(false); }
        }

        /// <summary>値に使う行のメンバ名。</summary>
        public new string ValueMember
        {
            get { return mValueMember; }
            set { mValueMember = value ?? string.Empty; }
        }

        /// <summary>行数。</summary>
        public int ItemCount { get { return mRows.Count; } }

        /// <summary>選択位置。範囲外は未選択(-1)として扱う。</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value < 0 || value >= Items.Count)
                {
                    value = -1;
                }
                base.SelectedIndex = value;
            }
        }

        /// <summary>選択行の値。設定すると値が一致する行を選択する。</summary>
        public new object SelectedValue
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 || index >= mRows.Count ? null : GetItemValue(index);
            }
            set
            {
                int found = -1;
                for (int i = 0; i < mRows.Count; i++)
                {
                    if (RepositoryItemLookUpEdit.KeysEqual(GetItemValue(i), value))
                    {
                        found = i;
                        break;
                    }
                }
                SelectedIndex = found;
            }
        }

        /// <summary>i 行目の値。</summary>
        public object GetItemValue(int index)
        {
            if (index < 0 || index >= mRows.Count)
            {
                return null;
            }
            return RepositoryItemLookUpEdit.ReadMember(mRows[index], mValueMember);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mRebuilding)
            {
                return;
            }
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>表示項目を作り直す。newData のときは先頭行を選択する。</summary>
        private void Rebuild(bool newData)
        {
            int oldIndex = base.SelectedIndex;
            mRebuilding = true;
            try
            {
                mRows = RepositoryItemLookUpEdit.RowsOf(mDataSource);
                BeginUpdate();
                Items.Clear();
                foreach (object row in mRows)
                {
                    Items.Add(new DisplayItem(row, RepositoryItemLookUpEdit.ReadMember(row, mDisplayMember)));
                }
                EndUpdate();
                int newIndex = newData ? (mRows.Count > 0 ? 0 : -1) : Math.Min(oldIndex, mRows.Count - 1);
                base.SelectedIndex = newIndex;
            }
            finally
            {
                mRebuilding = false;
            }
            if (base.SelectedIndex != oldIndex)
            {
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>表示用の行ラッパー。</summary>
        private sealed class DisplayItem
        {
            private readonly object mDisplay;

            public DisplayItem(object row, object display)
            {
                Row = row;
                mDisplay = display;
            }

            public object Row { get; private set; }

            public override string ToString()
            {
                return mDisplay == null ? string.Empty : mDisplay.ToString();
            }
        }
    }

    #endregion

    #region TextEdit

    /// <summary>
    /// テキストボックス。変更のたびに EditValueChanging を発行し(e.Cancel で取り消し)、
    /// Properties.MaxLength と数値マスクに合わない入力は受け付けない。EditValue は Text と同じ。
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit mProperties = new RepositoryItemTextEdit();
        private string mAcceptedText = string.Empty;
        private bool mReverting;

        public TextEdit()
        {
            mProperties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        /// <summary>値の変更前(取り消し可)。</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>値の変更後。</summary>
        public event EventHandler EditValueChanged;

        /// <summary>エディタ設定。</summary>
        public RepositoryItemTextEdit Properties { get { return mProperties; } }

        /// <summary>値(Text と同じ)。</summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (mReverting)
            {
                return;
            }
            string newText = base.Text ?? string.Empty;
            if (newText == mAcceptedText)
            {
                base.OnTextChanged(e);
                return;
            }
            bool accept = true;
            if (mProperties.MaxLength > 0 && newText.Length > mProperties.MaxLength && newText.Length > mAcceptedText.Length)
            {
                accept = false;
            }
            else if (!mProperties.Mask.Accepts(newText))
            {
                accept = false;
            }
            else if (EditValueChanging != null)
            {
                ChangingEventArgs args = new ChangingEventArgs(newText);
                EditValueChanging(this, args);
                accept = !args.Cancel;
            }

            if (!accept)
            {
                // 変更前の文字列に戻し、キャレットを入力前の位置へ。
                int caret = SelectionStart - (newText.Length - mAcceptedText.Length);
                mReverting = true;
                try
                {
                    base.Text = mAcceptedText;
                    SelectionStart = Math.Max(0, Math.Min(caret, mAcceptedText.Length));
                    SelectionLength = 0;
                }
                finally
                {
                    mReverting = false;
                }
                return;
            }

            mAcceptedText = newText;
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ApplyProperties()
        {
            ReadOnly = mProperties.ReadOnly;
        }
    }

    #endregion

    #region ComboBoxEdit

    /// <summary>
    /// コンボボックス。選択肢は Properties.Items。EditValue が値の本体で、選択肢に一致すればその行を選択する。
    /// TextEditStyle が Standard 以外なら一覧からの選択のみ。
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox mProperties = new RepositoryItemComboBox();
        private object mEditValue;
        private bool mSyncing;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            mProperties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        /// <summary>エディタ設定。</summary>
        public RepositoryItemComboBox Properties { get { return mProperties; } }

        /// <summary>右クリックメニューの管理者(表示のみ)。</summary>
        public object MenuManager { get; set; }

        /// <summary>値。選択肢に一致すればその行を選択し、一致しなければ文字列として表示する。</summary>
        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                mEditValue = value;
                ShowEditValue();
            }
        }

        /// <summary>選択位置。範囲外は未選択(-1)。</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value < 0 || value >= Items.Count)
                {
                    value = -1;
                }
                if (value < 0)
                {
                    mEditValue = null;
                    ShowEditValue();
                    return;
                }
                base.SelectedIndex = value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mSyncing)
            {
                return;
            }
            int index = base.SelectedIndex;
            if (index >= 0 && index < mProperties.Items.Count)
            {
                mEditValue = mProperties.Items[index];
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!mSyncing && DropDownStyle == ComboBoxStyle.DropDown && base.SelectedIndex < 0)
            {
                // 利用者が打ち込んだ文字列(選択肢にない値)。
                mEditValue = Text;
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (mProperties.ReadOnly)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>EditValue を表示へ反映する。選択位置が変われば SelectedIndexChanged を発行する。</summary>
        private void ShowEditValue()
        {
            int index = IndexOfItem(mEditValue);
            int oldIndex = base.SelectedIndex;
            mSyncing = true;
            try
            {
                base.SelectedIndex = index;
                if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                {
                    Text = mEditValue == null ? string.Empty : mEditValue.ToString();
                }
            }
            finally
            {
                mSyncing = false;
            }
            if (index != oldIndex)
            {
                base.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        private int IndexOfItem(object value)
        {
            if (value == null)
            {
                return -1;
            }
            for (int i = 0; i < mProperties.Items.Count; i++)
            {
                if (Equals(mProperties.Items[i], value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>選択肢と入力方式を反映する。EditValue は変えない(選択肢にあれば選び直す)。</summary>
        private void ApplyProperties()
        {
            mSyncing = true;
            try
            {
                ComboBoxStyle style = mProperties.TextEditStyle == TextEditStyles.Standard
                    ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (DropDownStyle != style)
                {
                    DropDownStyle = style;
                }
                MaxDropDownItems = Math.Max(1, Math.Min(100, mProperties.DropDownRows));
                BeginUpdate();
                Items.Clear();
                foreach (object item in mProperties.Items)
                {
                    Items.Add(item);
                }
                EndUpdate();
                int index = IndexOfItem(mEditValue);
                base.SelectedIndex = index;
                if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                {
                    Text = mEditValue == null ? string.Empty : mEditValue.ToString();
                }
            }
            finally
            {
                mSyncing = false;
            }
        }
    }

    #endregion

    #region LookUpEdit

    /// <summary>
    /// キー/表示のドロップダウン。Properties.DataSource の行を DisplayMember で表示し、
    /// EditValue は選択行の ValueMember(キー)。EditValue・ItemIndex・Text は常に一致する。
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit mProperties = new RepositoryItemLookUpEdit();
        private object mEditValue;
        private bool mSyncing;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            mProperties.PropertiesChanged += (s, e) => Rebuild();
        }

        /// <summary>値の変更後。</summary>
        public event EventHandler EditValueChanged;

        /// <summary>エディタ設定(データソースなど)。</summary>
        public RepositoryItemLookUpEdit Properties { get { return mProperties; } }

        /// <summary>値(選択行のキー)。</summary>
        public object EditValue
        {
            get { return mEditValue; }
            set { SetEditValue(value); }
        }

        /// <summary>選択行の位置(キーに一致する行がなければ -1)。</summary>
        public int ItemIndex
        {
            get { return mProperties.IndexOfKey(mEditValue); }
            set
            {
                List<object> rows = mProperties.GetRows();
                SetEditValue(value >= 0 && value < rows.Count ? mProperties.KeyOf(rows[value]) : null);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!mSyncing)
            {
                // 利用者が一覧から選んだ。
                List<object> rows = mProperties.GetRows();
                int index = base.SelectedIndex;
                if (index >= 0 && index < rows.Count)
                {
                    object key = mProperties.KeyOf(rows[index]);
                    if (!RepositoryItemLookUpEdit.KeysEqual(key, mEditValue))
                    {
                        mEditValue = key;
                        base.OnSelectedIndexChanged(e);
                        EditValueChanged?.Invoke(this, EventArgs.Empty);
                        return;
                    }
                }
            }
            base.OnSelectedIndexChanged(e);
        }

        private void SetEditValue(object value)
        {
            bool changed = !Equals(value, mEditValue);
            mEditValue = value;
            ShowEditValue();
            if (changed)
            {
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>EditValue に一致する行を選択表示する。</summary>
        private void ShowEditValue()
        {
            mSyncing = true;
            try
            {
                int index = mProperties.IndexOfKey(mEditValue);
                if (index >= Items.Count)
                {
                    index = -1;
                }
                if (base.SelectedIndex != index)
                {
                    base.SelectedIndex = index;
                }
            }
            finally
            {
                mSyncing = false;
            }
        }

        /// <summary>データソースが変わったので表示行を作り直す(EditValue は保つ)。</summary>
        private void Rebuild()
        {
            mSyncing = true;
            try
            {
                MaxDropDownItems = Math.Max(1, Math.Min(100, mProperties.DropDownRows));
                BeginUpdate();
                Items.Clear();
                foreach (object row in mProperties.GetRows())
                {
                    Items.Add(mProperties.DisplayTextOf(row));
                }
                EndUpdate();
            }
            finally
            {
                mSyncing = false;
            }
            ShowEditValue();
        }
    }

    #endregion

    #region PictureEdit

    /// <summary>画像表示。EditValue(Image)または Image を表示する。</summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit mProperties = new RepositoryItemPictureEdit();

        public PictureEdit()
        {
            mProperties.PropertiesChanged += (s, e) =>
            {
                SizeMode = mProperties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
            };
        }

        /// <summary>エディタ設定。</summary>
        public RepositoryItemPictureEdit Properties { get { return mProperties; } }

        /// <summary>値(表示する画像)。</summary>
        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    #endregion
}

namespace DevExpress.XtraEditors.Container
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}
