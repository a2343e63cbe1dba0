// Stand-in for the DevExpress editor settings objects (DevExpress.XtraEditors.Repository, .Controls and .Mask),
// which no package registry here serves. Only the types and members TelroVia calls, written from how TelroVia
// calls them (shared/reference/devexpress.md §6). A repository item holds the settings of one editor: the
// Properties object of a TextEdit/ComboBoxEdit/LookUpEdit/PictureEdit, or a grid cell editor. Items, data
// sources, MaxLength, the numeric mask and ReadOnly carry state the editors use; the rest is cosmetic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>入力マスクの種類。</summary>
    public enum MaskType
    {
        None = 0,
        Numeric = 1,
    }
}

namespace DevExpress.XtraEditors.Controls
{
    #region 列挙型

    /// <summary>枠線のスタイル。</summary>
    public enum BorderStyles
    {
        Default = 0,
        NoBorder = 1,
    }

    /// <summary>エディタボタンの種類。</summary>
    public enum ButtonPredefines
    {
        Combo = 0,
        Glyph = 1,
    }

    /// <summary>カメラメニュー項目の表示。</summary>
    public enum CameraMenuItemVisibility
    {
        Auto = 0,
    }

    /// <summary>チェックボックスの描画スタイル。</summary>
    public enum CheckStyles
    {
        Standard = 0,
        Style14 = 14,
    }

    /// <summary>色の文字表記。</summary>
    public enum ColorText
    {
        Native = 0,
        Integer = 1,
    }

    /// <summary>画像の表示方法。</summary>
    public enum PictureSizeMode
    {
        Clip = 0,
        Zoom = 1,
    }

    /// <summary>テキスト入力欄の扱い。</summary>
    public enum TextEditStyles
    {
        /// <summary>入力可。</summary>
        Standard = 0,
        /// <summary>入力不可(一覧からの選択のみ)。</summary>
        DisableTextEditor = 1,
        /// <summary>入力欄を出さない(ボタンのみ)。</summary>
        HideTextEditor = 2,
    }

    #endregion

    #region イベント

    /// <summary>値の変更前イベントの引数。Cancel で変更を取り消す。</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        /// <summary>変更後の値。</summary>
        public object NewValue { get; set; }
    }

    /// <summary>値の変更前イベント。</summary>
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    #endregion

    #region 項目・ボタン

    /// <summary>
    /// ComboBoxEdit の選択肢。変更されると所有者(エディタ)へ通知する。
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        /// <summary>内容が変わった(エディタの一覧を作り直す)。</summary>
        internal event EventHandler Changed;

        /// <summary>まとめて追加する。</summary>
        public void AddRange(IEnumerable items)
        {
            if (items == null)
            {
                return;
            }
            foreach (object item in items)
            {
                Items.Add(item);
            }
            OnChanged();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>エディタボタンの画像設定(表示のみ)。</summary>
    public class EditorButtonImageOptions
    {
        public bool EnableTransparency { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>エディタ右端のボタン(表示のみ)。</summary>
    public class EditorButton
    {
        private readonly EditorButtonImageOptions mImageOptions;

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            mImageOptions = new EditorButtonImageOptions();
        }

        public EditorButton(EditorButtonImageOptions imageOptions, ButtonPredefines kind, object tag)
        {
            Kind = kind;
            Tag = tag;
            mImageOptions = imageOptions ?? new EditorButtonImageOptions();
        }

        public ButtonPredefines Kind { get; set; }
        public object Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get { return mImageOptions; } }
    }

    /// <summary>エディタボタンの一覧。</summary>
    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>画像付きコンボの選択肢。Value がセルの値になる。</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        /// <summary>表示文字列。</summary>
        public string Description { get; set; }

        /// <summary>値。</summary>
        public object Value { get; set; }

        /// <summary>画像の番号。</summary>
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }

    /// <summary>画像付きコンボの選択肢一覧。</summary>
    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
    }

    #endregion
}

namespace DevExpress.XtraEditors.Repository
{
    #region マスク

    /// <summary>入力マスク。Numeric のとき数字以外の入力を受け付けない。</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }

        /// <summary>
        /// 入力途中の文字列がマスクに合うか。Numeric では数字(EditMask に '.' があれば小数点 1 つ)のみ、
        /// 桁数は EditMask の '#'/'0' の数まで。空文字は常に可。
        /// </summary>
        internal bool Accepts(string text)
        {
            // Only the digits 0 to 9 and a literal '.' pass, and only '#' and '0' in EditMask set
            // digit limits, so a standard format such as "n2" sets no limit here. DevExpress
            // numeric masks instead interpret .NET-style format strings and take the decimal
            // separator from the current culture.
            if (MaskType != MaskType.Numeric || string.IsNullOrEmpty(text))
            {
                return true;
            }
            string mask = EditMask ?? string.Empty;
            int pointInMask = mask.IndexOf('.');
            int intDigits = 0;
            int fracDigits = 0;
            for (int i = 0; i < mask.Length; i++)
            {
                if (mask[i] == '#' || mask[i] == '0')
                {
                    if (pointInMask < 0 || i < pointInMask)
                    {
                        intDigits++;
                    }
                    else
                    {
                        fracDigits++;
                    }
                }
            }

            int intCount = 0;
            int fracCount = 0;
            bool seenPoint = false;
            foreach (char c in text)
            {
                if (c == '.' && pointInMask >= 0 && !seenPoint)
                {
                    seenPoint = true;
                }
                else if (c >= '0' && c <= '9')
                {
                    if (seenPoint) fracCount++; else intCount++;
                }
                else
                {
                    return false;
                }
            }
            if (intDigits > 0 && intCount > intDigits)
            {
                return false;
            }
            if (seenPoint && fracDigits > 0 && fracCount > fracDigits)
            {
                return false;
            }
            return true;
        }
    }

    #endregion

    #region RepositoryItem

    /// <summary>
    /// エディタ設定の基底。エディタの Properties またはグリッドのセルエディタとして使われる。
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        private AppearanceObject mAppearance = new AppearanceObject();
        private AppearanceObject mAppearanceDisabled = new AppearanceObject();
        private AppearanceObject mAppearanceFocused = new AppearanceObject();
        private AppearanceObject mAppearanceReadOnly = new AppearanceObject();
        private bool mReadOnly;

        /// <summary>エディタの動作に関わる設定が変わった(所有エディタが再適用する)。</summary>
        internal event EventHandler PropertiesChanged;

        public AppearanceObject Appearance { get { return mAppearance; } }
        public AppearanceObject AppearanceDisabled { get { return mAppearanceDisabled; } }
        public AppearanceObject AppearanceFocused { get { return mAppearanceFocused; } }
        public AppearanceObject AppearanceReadOnly { get { return mAppearanceReadOnly; } }
        public bool AutoHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        /// <summary>読み取り専用(編集不可)。</summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; OnPropertiesChanged(); }
        }

        /// <summary>独立した複製を返す。</summary>
        public virtual object Clone()
        {
            RepositoryItem copy = (RepositoryItem)MemberwiseClone();
            copy.PropertiesChanged = null;
            copy.mAppearance = new AppearanceObject();
            copy.mAppearanceDisabled = new AppearanceObject();
            copy.mAppearanceFocused = new AppearanceObject();
            copy.mAppearanceReadOnly = new AppearanceObject();
            CopyAppearance(mAppearance, copy.mAppearance);
            CopyAppearance(mAppearanceDisabled, copy.mAppearanceDisabled);
            CopyAppearance(mAppearanceFocused, copy.mAppearanceFocused);
            CopyAppearance(mAppearanceReadOnly, copy.mAppearanceReadOnly);
            CloneCore(copy);
            return copy;
        }

        /// <summary>派生クラスが持つ一覧などを複製に写す。</summary>
        protected virtual void CloneCore(RepositoryItem copy)
        {
        }

        /// <summary>所有エディタへ設定変更を通知する。</summary>
        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }

        private static void CopyAppearance(AppearanceObject src, AppearanceObject dst)
        {
            dst.BackColor = src.BackColor;
            dst.BorderColor = src.BorderColor;
            dst.BorderSize = src.BorderSize;
            dst.Font = src.Font;
            dst.Image = src.Image;
        }
    }

    /// <summary>グリッドが持つリポジトリ項目の一覧。</summary>
    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }

    #endregion

    #region テキスト系

    /// <summary>テキストエディタの設定。MaxLength と Mask が入力を制限する。</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private MaskProperties mMask = new MaskProperties();
        private int mMaxLength;

        /// <summary>最大文字数(0 は無制限)。</summary>
        public int MaxLength
        {
            get { return mMaxLength; }
            set { mMaxLength = value; OnPropertiesChanged(); }
        }

        /// <summary>入力マスク。</summary>
        public MaskProperties Mask { get { return mMask; } }

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            RepositoryItemTextEdit c = (RepositoryItemTextEdit)copy;
            c.mMask = new MaskProperties { EditMask = mMask.EditMask, MaskType = mMask.MaskType };
        }
    }

    /// <summary>ボタン付きエディタの設定。</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private EditorButtonCollection mButtons = new EditorButtonCollection();
        private TextEditStyles mTextEditStyle;

        /// <summary>ボタン。</summary>
        public EditorButtonCollection Buttons { get { return mButtons; } }

        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>テキスト入力の可否。</summary>
        public TextEditStyles TextEditStyle
        {
            get { return mTextEditStyle; }
            set { mTextEditStyle = value; OnPropertiesChanged(); }
        }

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            ((RepositoryItemButtonEdit)copy).mButtons = new EditorButtonCollection();
            ((RepositoryItemButtonEdit)copy).mButtons.AddRange(mButtons);
        }
    }

    /// <summary>ドロップダウンを持つエディタの設定。</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private AppearanceObject mAppearanceDropDown = new AppearanceObject();

        public AppearanceObject AppearanceDropDown { get { return mAppearanceDropDown; } }

        /// <summary>ドロップダウンの表示行数。</summary>
        public int DropDownRows { get; set; } = 7;

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            ((RepositoryItemPopupBase)copy).mAppearanceDropDown = new AppearanceObject();
        }
    }

    /// <summary>コンボボックスの設定。Items が選択肢。</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private ComboBoxItemCollection mItems = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            mItems.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>選択肢。</summary>
        public ComboBoxItemCollection Items { get { return mItems; } }

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            RepositoryItemComboBox c = (RepositoryItemComboBox)copy;
            c.mItems = new ComboBoxItemCollection();
            c.mItems.AddRange(mItems);
            c.mItems.Changed += (s, e) => c.OnPropertiesChanged();
        }
    }

    /// <summary>画像付きコンボボックスの設定。Items の Value がセルの値。</summary>
    public class RepositoryItemImageComboBox : RepositoryItemPopupBase
    {
        private ImageComboBoxItemCollection mItems = new ImageComboBoxItemCollection();

        /// <summary>選択肢。</summary>
        public ImageComboBoxItemCollection Items { get { return mItems; } }

        /// <summary>小アイコン(ImageCollection)。</summary>
        public object SmallImages { get; set; }

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            RepositoryItemImageComboBox c = (RepositoryItemImageComboBox)copy;
            c.mItems = new ImageComboBoxItemCollection();
            c.mItems.AddRange(mItems);
        }
    }

    /// <summary>色選択の設定(表示オプションのみ。値は Color)。</summary>
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public ColorText ColorText { get; set; }
        public bool ShowAutomaticButton { get; set; }
        public bool ShowColorDialog { get; set; }
        public bool ShowCustomColors { get; set; }
        public bool ShowMoreColorsButton { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ShowPopupShadow { get; set; }
        public bool ShowSystemColors { get; set; }
        public bool ShowWebColors { get; set; }
    }

    /// <summary>ハイパーリンクの設定。クリックで Click を発行する。</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        /// <summary>表示文字列。</summary>
        public string Caption { get; set; }

        /// <summary>リンクがクリックされた。</summary>
        public event EventHandler Click;

        /// <summary>Click を発行する(リンクを表示しているエディタ/グリッドが呼ぶ)。</summary>
        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender ?? this, EventArgs.Empty);
        }
    }

    #endregion

    #region LookUp

    /// <summary>
    /// キー/表示のドロップダウンの設定。DataSource の各行から ValueMember(キー)と DisplayMember(表示)を読む。
    /// DataSource は IEnumerable(Dictionary、KeyValuePair のリストなど)か IListSource。
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private AppearanceObject mAppearanceDropDownHeader = new AppearanceObject();
        private object mDataSource;
        private string mDisplayMember = string.Empty;
        private string mValueMember = string.Empty;

        public AppearanceObject AppearanceDropDownHeader { get { return mAppearanceDropDownHeader; } }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool UseDropDownRowsAsMaxCount { get; set; }

        /// <summary>行の一覧。</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; OnPropertiesChanged(); }
        }

        /// <summary>表示に使う行のメンバ名。</summary>
        public string DisplayMember
        {
            get { return mDisplayMember; }
            set { mDisplayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>キーに使う行のメンバ名。</summary>
        public string ValueMember
        {
            get { return mValueMember; }
            set { mValueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>表示文字列からキーを得る。見つからなければ null。</summary>
        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (object row in GetRows())
            {
                if (string.Equals(DisplayTextOf(row), displayText ?? string.Empty))
                {
                    return KeyOf(row);
                }
            }
            return null;
        }

        /// <summary>キーから表示値を得る。見つからなければ null。</summary>
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            int index = IndexOfKey(keyValue);
            return index < 0 ? null : DisplayOf(GetRows()[index]);
        }

        #region 内部(LookUpEdit・グリッドが使う)

        /// <summary>DataSource の行を列挙順に返す。</summary>
        internal List<object> GetRows()
        {
            return RowsOf(mDataSource);
        }

        /// <summary>データソース(IEnumerable か IListSource)の行を列挙順に返す。</summary>
        internal static List<object> RowsOf(object dataSource)
        {
            List<object> rows = new List<object>();
            object source = dataSource;
            IListSource listSource = source as IListSource;
            if (listSource != null)
            {
                source = listSource.GetList();
            }
            IEnumerable enumerable = source as IEnumerable;
            if (enumerable != null && !(source is string))
            {
                foreach (object row in enumerable)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>行のキー。</summary>
        internal object KeyOf(object row)
        {
            return ReadMember(row, mValueMember);
        }

        /// <summary>行の表示値。</summary>
        internal object DisplayOf(object row)
        {
            return ReadMember(row, mDisplayMember);
        }

        /// <summary>行の表示文字列。</summary>
        internal string DisplayTextOf(object row)
        {
            object value = DisplayOf(row);
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>キーに一致する行の位置(なければ -1)。</summary>
        internal int IndexOfKey(object keyValue)
        {
            if (keyValue == null)
            {
                return -1;
            }
            List<object> rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
            {
                if (KeysEqual(KeyOf(rows[i]), keyValue))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>キーの比較(型が違えば文字列で比べる)。</summary>
        internal static bool KeysEqual(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            return a != null && b != null && a.ToString() == b.ToString();
        }

        /// <summary>行のメンバ値を読む(メンバ名が空なら行そのもの)。</summary>
        internal static object ReadMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
            {
                return row;
            }
            if (row is DictionaryEntry)
            {
                DictionaryEntry entry = (DictionaryEntry)row;
                if (member == "Key") return entry.Key;
                if (member == "Value") return entry.Value;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[member];
            return property == null ? row : property.GetValue(row);
        }

        #endregion

        protected override void CloneCore(RepositoryItem copy)
        {
            base.CloneCore(copy);
            ((RepositoryItemLookUpEdit)copy).mAppearanceDropDownHeader = new AppearanceObject();
        }
    }

    #endregion

    #region その他

    /// <summary>チェックボックスの設定(セルの値は bool)。</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
    }

    /// <summary>画像エディタの設定。</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode mSizeMode;

        public bool AllowFocused { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public Image ErrorImage { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }

        /// <summary>画像の表示方法。</summary>
        public PictureSizeMode SizeMode
        {
            get { return mSizeMode; }
            set { mSizeMode = value; OnPropertiesChanged(); }
        }
    }

    #endregion
}
