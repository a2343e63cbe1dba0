// Stand-in for the DevExpress grid (DevExpress.XtraGrid with .Columns, .Views.Base, .Views.Grid, and the imported
// but unused .Views.Grid.ViewInfo, .Menu, .Registrator, .VisualEffects), which no package registry here serves.
// Only the types and members TelroVia calls, written from how TelroVia calls them (shared/reference/devexpress.md
// §6). GridControl hosts a DataGridView that shows the rows of DataSource (row handle = list index) through the
// columns of its GridView; cell values are read from and written back to the row objects' properties named by
// FieldName. With no columns, binding creates one column per public property in declaration order. The view raises
// CustomRowCellEdit to pick each cell's editor (combo for ComboBox/ImageComboBox/LookUpEdit, check box for
// CheckEdit, link for HyperLinkEdit, picture for images, a button for button-only editors, text otherwise),
// CellValueChanging/CellValueChanged when an edit is committed, RowCellClick, ColumnHeaderClick, ColumnWidthChanged
// and PopupMenuShowing. Appearance and most options are cosmetic and only stored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>グリッドのビュー一覧(翻訳で列挙される)。</summary>
    public class GridControlViewCollection : List<BaseView>
    {
    }

    /// <summary>
    /// グリッド。DataSource の行を MainView(GridView)の列で表示する。表示は内部の DataGridView が行う。
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        #region メンバ

        private readonly DataGridView mGrid;
        private readonly GridControlViewCollection mViews = new GridControlViewCollection();
        private readonly RepositoryItemCollection mRepositoryItems = new RepositoryItemCollection();
        private BaseView mMainView;
        private object mDataSource;

        #endregion

        public GridControl()
        {
            mGrid = new DataGridView();
            mGrid.Dock = DockStyle.Fill;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.AllowUserToOrderColumns = false;
            mGrid.AllowUserToResizeRows = false;
            mGrid.AutoGenerateColumns = false;
            // The row indicator column is always hidden here, whatever
            // GridView.OptionsView.ShowIndicator holds; DevExpress shows the indicator by default.
            mGrid.RowHeadersVisible = false;
            mGrid.MultiSelect = false;
            mGrid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            mGrid.BackgroundColor = SystemColors.Window;
            Controls.Add(mGrid);
        }

        #region プロパティ

        /// <summary>行の一覧(BindingList・List・ArrayList 派生・IList・IListSource)。</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                (mMainView as GridView)?.OnDataSourceChanged();
            }
        }

        /// <summary>表示するビュー。</summary>
        public BaseView MainView
        {
            get { return mMainView; }
            set
            {
                mMainView = value;
                if (value != null)
                {
                    if (!mViews.Contains(value))
                    {
                        mViews.Add(value);
                    }
                    value.GridControl = this;
                    (value as GridView)?.OnDataSourceChanged();
                }
            }
        }

        public object MenuManager { get; set; }

        /// <summary>エディタ設定の登録先(保持のみ)。</summary>
        public RepositoryItemCollection RepositoryItems { get { return mRepositoryItems; } }

        /// <summary>ビュー一覧(デザイナが追加する)。</summary>
        public GridControlViewCollection ViewCollection { get { return mViews; } }

        /// <summary>ビュー一覧(翻訳で列挙される)。</summary>
        public GridControlViewCollection Views { get { return mViews; } }

        #endregion

        /// <summary>DataSource の内容を読み直して表示する。</summary>
        public void RefreshDataSource()
        {
            (mMainView as GridView)?.OnDataSourceChanged(true);
        }

        /// <summary>
        /// Does nothing in this stub; the DevExpress GridControl defers updates from BeginInit
        /// until EndInit. Here only EndInit acts, by rebuilding the main view's rows.
        /// </summary>
        public void BeginInit() { }

        public void EndInit()
        {
            (mMainView as GridView)?.RefreshRows();
        }

        /// <summary>表示を受け持つ DataGridView。</summary>
        internal DataGridView InnerGrid { get { return mGrid; } }

        /// <summary>行のダブルクリックをグリッド自身の DoubleClick として発行する。</summary>
        internal void RaiseDoubleClick()
        {
            OnDoubleClick(EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    #region オプション

    /// <summary>列のオプション。AllowEdit と ReadOnly がセルの編集可否を決める。</summary>
    public class OptionsColumn
    {
        private bool mAllowEdit = true;
        private bool mReadOnly;
        private bool mShowCaption = true;

        /// <summary>値が変わった(列がビューへ通知する)。</summary>
        internal event EventHandler Changed;

        public bool AllowEdit
        {
            get { return mAllowEdit; }
            set { mAllowEdit = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>見出しに文字列を出すか。</summary>
        public bool ShowCaption
        {
            get { return mShowCaption; }
            set { mShowCaption = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>列のフィルタ設定(表示のみ)。</summary>
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    #endregion

    #region 列

    /// <summary>
    /// グリッドの列。FieldName が行オブジェクトのプロパティ名。Visible=false の列は VisibleIndex が -1 になる。
    /// </summary>
    public class GridColumn : Component
    {
        private readonly OptionsColumn mOptionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter mOptionsFilter = new OptionsColumnFilter();
        private readonly AppearanceObject mAppearanceCell = new AppearanceObject();
        private readonly AppearanceObject mAppearanceHeader = new AppearanceObject();
        private string mCaption = string.Empty;
        private string mFieldName = string.Empty;
        private int mWidth = 75;
        private int mVisibleIndex = -1;
        private RepositoryItem mColumnEdit;

        public GridColumn()
        {
            mOptionsColumn.Changed += (s, e) => View?.OnColumnChanged(this, true);
        }

        public AppearanceObject AppearanceCell { get { return mAppearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return mAppearanceHeader; } }

        /// <summary>見出し。</summary>
        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; View?.OnColumnChanged(this, false); }
        }

        /// <summary>既定のセルエディタ。</summary>
        public RepositoryItem ColumnEdit
        {
            get { return mColumnEdit; }
            set { mColumnEdit = value; View?.OnColumnChanged(this, true); }
        }

        /// <summary>行オブジェクトのプロパティ名。</summary>
        public string FieldName
        {
            get { return mFieldName; }
            set { mFieldName = value ?? string.Empty; View?.OnColumnChanged(this, true); }
        }

        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get { return mOptionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return mOptionsFilter; } }

        /// <summary>翻訳キー。</summary>
        public object Tag { get; set; }

        /// <summary>表示するか。</summary>
        public bool Visible
        {
            get { return mVisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                mVisibleIndex = value ? (View == null ? 0 : View.NextVisibleIndex()) : -1;
                View?.OnColumnChanged(this, true);
            }
        }

        /// <summary>表示順(-1 は非表示)。</summary>
        public int VisibleIndex
        {
            get { return mVisibleIndex; }
            set { mVisibleIndex = value < 0 ? -1 : value; View?.OnColumnChanged(this, true); }
        }

        /// <summary>列幅。MinWidth/MaxWidth(0 以外)の範囲に収める。変わると ColumnWidthChanged を発行する。</summary>
        public int Width
        {
            get { return mWidth; }
            set
            {
                int width = value;
                if (MaxWidth > 0 && width > MaxWidth)
                {
                    width = MaxWidth;
                }
                if (MinWidth > 0 && width < MinWidth)
                {
                    width = MinWidth;
                }
                if (width == mWidth)
                {
                    return;
                }
                mWidth = width;
                View?.OnColumnWidthSet(this);
            }
        }

        /// <summary>見出しと全行の表示文字列が収まる幅。</summary>
        public int GetBestWidth()
        {
            return View == null ? mWidth : View.CalcBestWidth(this);
        }

        /// <summary>列を持つビュー。</summary>
        internal GridView View { get; set; }

        /// <summary>利用者の操作で変わった幅を受け取る(イベントは呼び出し側が発行する)。</summary>
        internal void SetWidthFromGrid(int width)
        {
            mWidth = width;
        }
    }

    /// <summary>ビューの列一覧。番号とフィールド名で引ける。</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView mView;

        internal GridColumnCollection(GridView view)
        {
            mView = view;
        }

        /// <summary>FieldName が一致する列(なければ null)。</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        /// <summary>まとめて追加する。</summary>
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = mView;
            mView.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            mView.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            mView.OnColumnsChanged();
        }
    }

    #endregion
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>スクロールバーの表示(表示のみ)。</summary>
    public enum ScrollVisibility
    {
        Never = 0,
        Auto = 2,
    }

    /// <summary>ビューの基底。</summary>
    public class BaseView : Component, ISupportInitialize
    {
        /// <summary>ビューを表示するグリッド。</summary>
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>セル値の変更のイベント引数。</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>セル値の変更のハンドラ。</summary>
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>列のイベント引数。</summary>
    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    /// <summary>列のイベントのハンドラ。</summary>
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    #region 列挙型・オプション

    /// <summary>フォーカス枠の描き方(表示のみ)。</summary>
    public enum DrawFocusRectStyle
    {
        None = 0,
        CellFocus = 1,
        RowFocus = 2,
    }

    /// <summary>ビューの動作オプション。Editable=false で全セルが読み取り専用になる。</summary>
    public class GridOptionsBehavior
    {
        private readonly GridView mView;
        private bool mEditable = true;

        internal GridOptionsBehavior(GridView view)
        {
            mView = view;
        }

        /// <summary>セルを編集できるか。</summary>
        public bool Editable
        {
            get { return mEditable; }
            set { mEditable = value; mView.RefreshRows(); }
        }

        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public DefaultBoolean AllowGroupExpandAnimation { get; set; }
        public DefaultBoolean AllowPartialGroups { get; set; }
        public DefaultBoolean AllowSortAnimation { get; set; }
    }

    /// <summary>利用者による変更の可否(表示のみ)。</summary>
    public class GridOptionsCustomization
    {
        /// <summary>
        /// These default to false and are only stored, so this grid never lets the user move,
        /// filter, group, sort or quickly hide columns. In DevExpress the bool options here default
        /// to true and enable those actions.
        /// </summary>
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    /// <summary>メニューの設定(表示のみ)。</summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    /// <summary>印刷の設定(表示のみ)。</summary>
    public class GridOptionsPrint
    {
        public bool EnableAppearanceEvenRow { get; set; }
    }

    /// <summary>選択の表示設定(表示のみ)。</summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>表示の設定(表示のみ)。</summary>
    public class GridOptionsView
    {
        /// <summary>
        /// These default to false here and change nothing on screen. DevExpress defaults
        /// ColumnAutoWidth, ShowGroupPanel and ShowIndicator to true, which stretches columns to
        /// the grid width and shows the group panel and the row indicator.
        /// </summary>
        public bool ColumnAutoWidth { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    /// <summary>ビューの外観(表示のみ)。</summary>
    public class GridViewAppearances
    {
        private readonly AppearanceObject mColumnFilterButton = new AppearanceObject();
        private readonly AppearanceObject mGroupPanel = new AppearanceObject();
        private readonly AppearanceObject mGroupRow = new AppearanceObject();
        private readonly AppearanceObject mHeaderPanel = new AppearanceObject();
        private readonly AppearanceObject mHideSelectionRow = new AppearanceObject();
        private readonly AppearanceObject mRow = new AppearanceObject();

        public AppearanceObject ColumnFilterButton { get { return mColumnFilterButton; } }
        public AppearanceObject GroupPanel { get { return mGroupPanel; } }
        public AppearanceObject GroupRow { get { return mGroupRow; } }
        public AppearanceObject HeaderPanel { get { return mHeaderPanel; } }
        public AppearanceObject HideSelectionRow { get { return mHideSelectionRow; } }
        public AppearanceObject Row { get { return mRow; } }
    }

    /// <summary>印刷時の外観(表示のみ)。</summary>
    public class GridViewPrintAppearances
    {
        private readonly AppearanceObject mEvenRow = new AppearanceObject();

        public AppearanceObject EvenRow { get { return mEvenRow; } }
    }

    #endregion

    #region イベント

    /// <summary>セルエディタを決めるイベント引数。ハンドラが RepositoryItem を差し替える。</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>セルエディタを決めるハンドラ。</summary>
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>右クリックメニュー表示のイベント引数。ハンドラが Menu の項目を消すとメニューは出ない。</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        private readonly DXPopupMenu mMenu = new DXPopupMenu();

        public DXPopupMenu Menu { get { return mMenu; } }
    }

    /// <summary>右クリックメニュー表示のハンドラ。</summary>
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>セルのクリックのイベント引数。</summary>
    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(MouseButtons button, int rowHandle, GridColumn column)
        {
            Button = button;
            RowHandle = rowHandle;
            Column = column;
        }

        public MouseButtons Button { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    /// <summary>セルのクリックのハンドラ。</summary>
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    #endregion

    #region GridView

    /// <summary>
    /// 表形式のビュー。行ハンドルは DataSource の行番号。セルの値は行オブジェクトの FieldName のプロパティ。
    /// </summary>
    public class GridView : BaseView
    {
        #region 定数・メンバ

        /// <summary>行がないときの行ハンドル。</summary>
        private const int C_INVALID_ROW_HANDLE = int.MinValue;

        private readonly GridColumnCollection mColumns;
        private readonly GridOptionsBehavior mOptionsBehavior;
        private readonly GridOptionsCustomization mOptionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsMenu mOptionsMenu = new GridOptionsMenu();
        private readonly GridOptionsPrint mOptionsPrint = new GridOptionsPrint();
        private readonly GridOptionsSelection mOptionsSelection = new GridOptionsSelection();
        private readonly GridOptionsView mOptionsView = new GridOptionsView();
        private readonly GridViewAppearances mAppearance = new GridViewAppearances();
        private readonly GridViewPrintAppearances mAppearancePrint = new GridViewPrintAppearances();
        /// <summary>表示中の行(DataSource の一覧そのもの、または列挙した結果)。</summary>
        private IList mRows = new List<object>();
        private int mFocusedRowHandle = C_INVALID_ROW_HANDLE;
        private int mTopRowIndex;
        /// <summary>接続済みの DataGridView。</summary>
        private DataGridView mGrid;
        /// <summary>DataGridView へ値を入れている最中(そのイベントを無視する)。</summary>
        private bool mPopulating;
        /// <summary>DataGridView のイベント処理中の深さ(中で作り直さない)。</summary>
        private int mGridEventDepth;
        private bool mRefreshPending;
        private bool mInitializing;
        /// <summary>コンボの選択肢メニュー。</summary>
        private ContextMenuStrip mChoiceMenu;

        #endregion

        public GridView()
        {
            mColumns = new GridColumnCollection(this);
            mOptionsBehavior = new GridOptionsBehavior(this);
        }

        #region プロパティ

        public bool ActiveFilterEnabled { get; set; }
        public GridViewAppearances Appearance { get { return mAppearance; } }
        public GridViewPrintAppearances AppearancePrint { get { return mAppearancePrint; } }

        /// <summary>列。</summary>
        public GridColumnCollection Columns { get { return mColumns; } }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>フォーカスのある行(行がなければ int.MinValue)。</summary>
        public int FocusedRowHandle
        {
            get { return mFocusedRowHandle; }
            set
            {
                mFocusedRowHandle = value;
                ApplyFocus();
            }
        }

        public string GroupFormat { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public GridOptionsBehavior OptionsBehavior { get { return mOptionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return mOptionsCustomization; } }
        public GridOptionsMenu OptionsMenu { get { return mOptionsMenu; } }
        public GridOptionsPrint OptionsPrint { get { return mOptionsPrint; } }
        public GridOptionsSelection OptionsSelection { get { return mOptionsSelection; } }
        public GridOptionsView OptionsView { get { return mOptionsView; } }

        /// <summary>行の高さ(0 は既定)。</summary>
        public int RowHeight { get; set; }

        /// <summary>先頭に表示されている行。</summary>
        public int TopRowIndex
        {
            get
            {
                if (mGrid != null && mGrid.Rows.Count > 0 && mGrid.FirstDisplayedScrollingRowIndex >= 0)
                {
                    return mGrid.FirstDisplayedScrollingRowIndex;
                }
                return mTopRowIndex;
            }
            set
            {
                mTopRowIndex = value;
                ApplyTopRow();
            }
        }

        public ScrollVisibility VertScrollVisibility { get; set; }

        #endregion

        #region イベント

        /// <summary>編集の確定後(値は行オブジェクトへ書き戻し済み)。</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>編集中の値が変わった(確定の直前に発行する)。</summary>
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>列見出しがクリックされた。</summary>
        public event ColumnEventHandler ColumnHeaderClick;

        /// <summary>列幅が変わった。</summary>
        public event ColumnEventHandler ColumnWidthChanged;

        /// <summary>セルのエディタが必要になった(行を表示するたびに発行する)。</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        /// <summary>右クリックメニューを出す前。</summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>セルがクリックされた。</summary>
        public event RowCellClickEventHandler RowCellClick;

        #endregion

        #region 行の値

        /// <summary>行オブジェクト(範囲外は null)。</summary>
        public object GetRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= mRows.Count)
            {
                return null;
            }
            return mRows[rowHandle];
        }

        /// <summary>行オブジェクトの column.FieldName のプロパティ値。</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
            {
                return null;
            }
            return ReadField(GetRow(rowHandle), column.FieldName);
        }

        private static object ReadField(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>値を行オブジェクトのプロパティへ書き戻す(型が違えば変換する)。</summary>
        private static void WriteField(object row, string fieldName, object value)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            if (property == null || property.IsReadOnly)
            {
                return;
            }
            object converted = value;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value != null && type != typeof(object) && !type.IsInstanceOfType(value))
            {
                try
                {
                    // A value that cannot be converted is silently not written back here.
                    // DevExpress instead reports an invalid value and keeps the cell editor open.
                    TypeConverter converter = TypeDescriptor.GetConverter(type);
                    converted = value is string && converter.CanConvertFrom(typeof(string))
                        ? converter.ConvertFromString((string)value)
                        : Convert.ChangeType(value, type);
                }
                catch (Exception)
                {
                    // 変換できない値は書き戻さない
                    return;
                }
            }
            property.SetValue(row, converted);
        }

        #endregion

        #region ISupportInitialize

        public override void BeginInit()
        {
            mInitializing = true;
        }

        public override void EndInit()
        {
            mInitializing = false;
            RefreshRows();
        }

        #endregion

        #region データソース・列の変更

        /// <summary>グリッドの DataSource が変わった(keepFocus は読み直しで、フォーカス行を保つ)。</summary>
        internal void OnDataSourceChanged(bool keepFocus = false)
        {
            object source = GridControl == null ? null : GridControl.DataSource;
            IListSource listSource = source as IListSource;
            if (listSource != null)
            {
                source = listSource.GetList();
            }
            IList list = source as IList;
            if (list == null)
            {
                List<object> rows = new List<object>();
                IEnumerable enumerable = source as IEnumerable;
                if (enumerable != null && !(source is string))
                {
                    foreach (object row in enumerable)
                    {
                        rows.Add(row);
                    }
                }
                list = rows;
            }
            mRows = list;

            // 列がなければ行の型の公開プロパティから作る
            if (mColumns.Count == 0 && source != null)
            {
                CreateColumnsFrom(ElementType(list));
            }
            if (mRows.Count == 0)
            {
                mFocusedRowHandle = C_INVALID_ROW_HANDLE;
            }
            else if (!keepFocus || mFocusedRowHandle < 0 || mFocusedRowHandle >= mRows.Count)
            {
                mFocusedRowHandle = 0;
            }
            mTopRowIndex = keepFocus ? TopRowIndex : 0;
            RefreshRows();
        }

        /// <summary>一覧の要素の型(型引数、なければ先頭の行の型)。</summary>
        private static Type ElementType(IList list)
        {
            foreach (Type type in list.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    Type element = type.GetGenericArguments()[0];
                    if (element != typeof(object))
                    {
                        return element;
                    }
                }
            }
            return list.Count > 0 && list[0] != null ? list[0].GetType() : null;
        }

        private void CreateColumnsFrom(Type elementType)
        {
            if (elementType == null)
            {
                return;
            }
            int index = 0;
            foreach (PropertyInfo property in elementType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                GridColumn column = new GridColumn();
                column.FieldName = property.Name;
                column.Caption = property.Name;
                column.Name = "col" + property.Name;
                column.VisibleIndex = index++;
                mColumns.Add(column);
            }
        }

        /// <summary>列の追加・削除。</summary>
        internal void OnColumnsChanged()
        {
            RefreshRows();
        }

        /// <summary>列の設定が変わった(structural は作り直しが必要な変更)。</summary>
        internal void OnColumnChanged(GridColumn column, bool structural)
        {
            if (structural)
            {
                RefreshRows();
                return;
            }
            DataGridViewColumn gridColumn = FindGridColumn(column);
            if (gridColumn != null)
            {
                gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
            }
        }

        /// <summary>コードで列幅が変わった。</summary>
        internal void OnColumnWidthSet(GridColumn column)
        {
            DataGridViewColumn gridColumn = FindGridColumn(column);
            if (gridColumn != null)
            {
                bool populating = mPopulating;
                mPopulating = true;
                try
                {
                    gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                }
                finally
                {
                    mPopulating = populating;
                }
            }
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));
        }

        /// <summary>次に表示する列の番号。</summary>
        internal int NextVisibleIndex()
        {
            int next = 0;
            foreach (GridColumn column in mColumns)
            {
                if (column.VisibleIndex >= next)
                {
                    next = column.VisibleIndex + 1;
                }
            }
            return next;
        }

        /// <summary>見出しと全行の表示文字列が収まる幅。</summary>
        internal int CalcBestWidth(GridColumn column)
        {
            Font font = mGrid != null ? mGrid.Font : Control.DefaultFont;
            int best = TextRenderer.MeasureText(column.Caption ?? string.Empty, font).Width + 12;
            for (int i = 0; i < mRows.Count; i++)
            {
                object value = GetRowCellValue(i, column);
                int width;
                if (value is Image)
                {
                    width = ((Image)value).Width + 6;
                }
                else
                {
                    width = TextRenderer.MeasureText(value == null ? string.Empty : value.ToString(), font).Width + 12;
                }
                best = Math.Max(best, width);
            }
            return best;
        }

        #endregion

        #region DataGridView への表示

        /// <summary>DataGridView を接続する(初回の表示時)。</summary>
        private void Attach()
        {
            DataGridView grid = GridControl == null ? null : GridControl.InnerGrid;
            if (grid == mGrid)
            {
                return;
            }
            if (mGrid != null)
            {
                Detach();
            }
            mGrid = grid;
            if (mGrid == null)
            {
                return;
            }
            mGrid.CellValueChanged += Grid_CellValueChanged;
            mGrid.CellMouseClick += Grid_CellMouseClick;
            mGrid.CellContentClick += Grid_CellContentClick;
            mGrid.CellDoubleClick += Grid_CellDoubleClick;
            mGrid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            mGrid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            mGrid.CurrentCellChanged += Grid_CurrentCellChanged;
            mGrid.MouseUp += Grid_MouseUp;
            mGrid.KeyDown += Grid_KeyDown;
            mGrid.DataError += Grid_DataError;
        }

        private void Detach()
        {
            mGrid.CellValueChanged -= Grid_CellValueChanged;
            mGrid.CellMouseClick -= Grid_CellMouseClick;
            mGrid.CellContentClick -= Grid_CellContentClick;
            mGrid.CellDoubleClick -= Grid_CellDoubleClick;
            mGrid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
            mGrid.ColumnWidthChanged -= Grid_ColumnWidthChanged;
            mGrid.CurrentCellChanged -= Grid_CurrentCellChanged;
            mGrid.MouseUp -= Grid_MouseUp;
            mGrid.KeyDown -= Grid_KeyDown;
            mGrid.DataError -= Grid_DataError;
            mGrid = null;
        }

        /// <summary>
        /// 列と行を DataGridView へ作り直す。DataGridView のイベント処理中(編集の確定中など)はその処理が
        /// 終わってから行う。
        /// </summary>
        internal void RefreshRows()
        {
            if (mInitializing)
            {
                return;
            }
            Attach();
            if (mGrid == null || (GridControl != null && GridControl.MainView != this))
            {
                return;
            }
            if (mGridEventDepth > 0 || mRefreshPending)
            {
                if (!mRefreshPending)
                {
                    mRefreshPending = true;
                    mGrid.BeginInvoke(new Action(DeferredRefresh));
                }
                return;
            }

            mPopulating = true;
            try
            {
                if (mGrid.IsCurrentCellInEditMode)
                {
                    mGrid.EndEdit();
                }
                mGrid.CurrentCell = null;
                mGrid.Rows.Clear();
                mGrid.Columns.Clear();

                // 表示する列を VisibleIndex 順に
                List<GridColumn> visible = new List<GridColumn>();
                foreach (GridColumn column in mColumns)
                {
                    if (column.Visible)
                    {
                        visible.Add(column);
                    }
                }
                visible.Sort((a, b) => a.VisibleIndex != b.VisibleIndex
                    ? a.VisibleIndex.CompareTo(b.VisibleIndex)
                    : mColumns.IndexOf(a).CompareTo(mColumns.IndexOf(b)));
                foreach (GridColumn column in visible)
                {
                    DataGridViewColumn gridColumn = new DataGridViewColumn(new DataGridViewTextBoxCell());
                    gridColumn.Name = column.Name;
                    gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
                    // Header clicks never sort in this stub, so a row handle always equals the
                    // list index. DevExpress sorts by a clicked column by default, and after that,
                    // handles and list indices can differ.
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                    gridColumn.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                    gridColumn.ReadOnly = !IsEditable(column, null);
                    gridColumn.Tag = column;
                    mGrid.Columns.Add(gridColumn);
                }

                // 行
                for (int r = 0; r < mRows.Count && visible.Count > 0; r++)
                {
                    DataGridViewRow gridRow = new DataGridViewRow();
                    List<CellInfo> infos = new List<CellInfo>();
                    List<object> values = new List<object>();
                    foreach (GridColumn column in visible)
                    {
                        CellInfo info = new CellInfo();
                        object value;
                        gridRow.Cells.Add(CreateCell(r, column, info, out value));
                        infos.Add(info);
                        values.Add(value);
                    }
                    if (RowHeight > 0)
                    {
                        gridRow.Height = RowHeight;
                    }
                    int index = mGrid.Rows.Add(gridRow);
                    DataGridViewRow added = mGrid.Rows[index];
                    for (int c = 0; c < visible.Count; c++)
                    {
                        DataGridViewCell cell = added.Cells[c];
                        ConfigureCell(cell, infos[c]);
                        cell.Value = values[c];
                        infos[c].Editable = IsEditable(visible[c], infos[c].Editor);
                        // チェックとコンボは DataGridView の編集を使わず、クリックで切り替える/選ぶ(Grid_CellMouseClick)
                        if (!infos[c].Editable || cell is DataGridViewCheckBoxCell || cell is DataGridViewComboBoxCell)
                        {
                            cell.ReadOnly = true;
                        }
                        cell.Tag = infos[c];
                    }
                }
            }
            finally
            {
                mPopulating = false;
            }
            ApplyFocus();
            ApplyTopRow();
        }

        /// <summary>
        /// 後回しにした作り直し。マウスのボタンが押されている間(クリック処理の途中)は DataGridView の状態を
        /// 壊さないよう、離されるまで待つ。
        /// </summary>
        private void DeferredRefresh()
        {
            if (mGrid == null || mGrid.IsDisposed)
            {
                mRefreshPending = false;
                return;
            }
            if (Control.MouseButtons != MouseButtons.None || mGridEventDepth > 0)
            {
                Timer timer = new Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    timer.Dispose();
                    DeferredRefresh();
                };
                timer.Start();
                return;
            }
            mRefreshPending = false;
            RefreshRows();
        }

        /// <summary>セルを編集できるか(ビュー・列・エディタの設定による)。</summary>
        private bool IsEditable(GridColumn column, RepositoryItem editor)
        {
            if (!mOptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
            {
                return false;
            }
            if (editor == null)
            {
                return true;
            }
            if (editor.ReadOnly || editor is RepositoryItemHyperLinkEdit || editor is RepositoryItemPictureEdit)
            {
                return false;
            }
            RepositoryItemButtonEdit buttonEdit = editor as RepositoryItemButtonEdit;
            if (buttonEdit != null && !(editor is RepositoryItemPopupBase)
                && buttonEdit.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 1 セルを作る。CustomRowCellEdit でエディタを決め、その種類に合うセル(コンボ・チェック・リンク・画像・
        /// 文字列)にする。
        /// </summary>
        private DataGridViewCell CreateCell(int rowHandle, GridColumn column, CellInfo info, out object cellValue)
        {
            CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            RepositoryItem editor = args.RepositoryItem;
            info.Editor = editor;
            object value = GetRowCellValue(rowHandle, column);

            List<ComboEntry> entries = null;
            RepositoryItemLookUpEdit lookUp = editor as RepositoryItemLookUpEdit;
            RepositoryItemImageComboBox imageCombo = editor as RepositoryItemImageComboBox;
            RepositoryItemComboBox combo = editor as RepositoryItemComboBox;
            if (lookUp != null)
            {
                entries = new List<ComboEntry>();
                foreach (object row in lookUp.GetRows())
                {
                    entries.Add(new ComboEntry(lookUp.DisplayTextOf(row), lookUp.KeyOf(row)));
                }
            }
            else if (imageCombo != null)
            {
                entries = new List<ComboEntry>();
                foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in imageCombo.Items)
                {
                    entries.Add(new ComboEntry(item.Description, item.Value));
                }
            }
            else if (combo != null)
            {
                entries = new List<ComboEntry>();
                foreach (object item in combo.Items)
                {
                    entries.Add(new ComboEntry(item == null ? string.Empty : item.ToString(), item));
                }
            }

            if (entries != null)
            {
                // 値に一致する選択肢(なければ値そのものを選択肢に加える)
                ComboEntry selected = null;
                foreach (ComboEntry entry in entries)
                {
                    if (RepositoryItemLookUpEdit.KeysEqual(entry.Value, value))
                    {
                        selected = entry;
                        break;
                    }
                }
                if (selected == null && value != null)
                {
                    selected = new ComboEntry(value.ToString(), value);
                    entries.Add(selected);
                }
                // 選択肢は表示文字列で持ち、確定時に値へ戻す(CellInfo.Entries)
                info.Entries = entries;
                cellValue = selected == null ? null : selected.Text;
                return new DataGridViewComboBoxCell();
            }
            if (editor is RepositoryItemCheckEdit)
            {
                bool check = false;
                if (value is bool)
                {
                    check = (bool)value;
                }
                else if (value != null)
                {
                    bool.TryParse(value.ToString(), out check);
                }
                cellValue = check;
                return new DataGridViewCheckBoxCell();
            }
            RepositoryItemHyperLinkEdit link = editor as RepositoryItemHyperLinkEdit;
            if (link != null)
            {
                cellValue = link.Caption ?? (value == null ? null : value.ToString());
                return new DataGridViewLinkCell();
            }
            if (value is Image)
            {
                cellValue = value;
                return new DataGridViewImageCell();
            }
            // 文字を隠したボタンだけのエディタ(グラフ設定の▲▼ボタン)は、押せるボタンの形で出す(押下は RowCellClick)
            RepositoryItemButtonEdit buttonOnly = editor as RepositoryItemButtonEdit;
            if (buttonOnly != null && buttonOnly.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor
                && buttonOnly.Buttons.Count > 0)
            {
                cellValue = null;
                return new DataGridViewButtonCell();
            }
            if (editor is RepositoryItemColorEdit && value is int)
            {
                // 色は ARGB の整数で持つ。セルの背景をその色にする
                info.BackColor = Color.FromArgb((int)value);
            }
            cellValue = value == null ? null : value.ToString();
            return new DataGridViewTextBoxCell();
        }

        /// <summary>セルのエディタと、コンボなら選択肢(DataGridViewCell.Tag に置く)。</summary>
        private class CellInfo
        {
            public RepositoryItem Editor;
            public List<ComboEntry> Entries;
            public bool Editable;
            public Color BackColor = Color.Empty;

            /// <summary>
            /// セルの値(コンボは表示文字列)を行へ書く値にする。コンボでどの選択肢にも当たらない値(選択前の空の
            /// 値)は false を返す。
            /// </summary>
            public bool TryGetFieldValue(object cellValue, out object fieldValue)
            {
                fieldValue = cellValue;
                if (Entries == null)
                {
                    return true;
                }
                string text = cellValue == null ? null : cellValue.ToString();
                foreach (ComboEntry entry in Entries)
                {
                    if (entry.Text == text)
                    {
                        fieldValue = entry.Value;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 行を DataGridView へ追加した後のセルに設定を入れる(追加時に行が複製されるため、その後に行う)。
        /// </summary>
        private static void ConfigureCell(DataGridViewCell cell, CellInfo info)
        {
            DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell;
            if (combo != null && info.Entries != null)
            {
                combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                combo.FlatStyle = FlatStyle.Flat;
                foreach (ComboEntry entry in info.Entries)
                {
                    combo.Items.Add(entry.Text);
                }
            }
            DataGridViewLinkCell link = cell as DataGridViewLinkCell;
            if (link != null)
            {
                link.TrackVisitedState = false;
            }
            DataGridViewImageCell image = cell as DataGridViewImageCell;
            if (image != null)
            {
                image.ImageLayout = DataGridViewImageCellLayout.Zoom;
            }
            if (!info.BackColor.IsEmpty)
            {
                cell.Style.BackColor = info.BackColor;
            }
        }

        /// <summary>コンボの選択肢(表示文字列と値)。</summary>
        private class ComboEntry
        {
            public ComboEntry(string text, object value)
            {
                Text = text ?? string.Empty;
                Value = value;
            }

            public string Text { get; private set; }
            public object Value { get; private set; }
        }

        private DataGridViewColumn FindGridColumn(GridColumn column)
        {
            if (mGrid == null)
            {
                return null;
            }
            foreach (DataGridViewColumn gridColumn in mGrid.Columns)
            {
                if (gridColumn.Tag == column)
                {
                    return gridColumn;
                }
            }
            return null;
        }

        private GridColumn ColumnAt(int gridColumnIndex)
        {
            if (mGrid == null || gridColumnIndex < 0 || gridColumnIndex >= mGrid.Columns.Count)
            {
                return null;
            }
            return mGrid.Columns[gridColumnIndex].Tag as GridColumn;
        }

        private void ApplyFocus()
        {
            if (mGrid == null || mPopulating || mGridEventDepth > 0)
            {
                return;
            }
            if (mFocusedRowHandle < 0 || mFocusedRowHandle >= mGrid.Rows.Count || mGrid.Columns.Count == 0)
            {
                return;
            }
            DataGridViewCell current = mGrid.CurrentCell;
            if (current != null && current.RowIndex == mFocusedRowHandle)
            {
                return;
            }
            mPopulating = true;
            try
            {
                mGrid.CurrentCell = mGrid.Rows[mFocusedRowHandle].Cells[current == null ? 0 : current.ColumnIndex];
            }
            catch (InvalidOperationException)
            {
                // 編集中などで移れないときはそのまま
            }
            finally
            {
                mPopulating = false;
            }
        }

        private void ApplyTopRow()
        {
            if (mGrid == null || mPopulating || mGridEventDepth > 0)
            {
                return;
            }
            if (0 <= mTopRowIndex && mTopRowIndex < mGrid.Rows.Count)
            {
                try
                {
                    mGrid.FirstDisplayedScrollingRowIndex = mTopRowIndex;
                }
                catch (InvalidOperationException)
                {
                    // 表示領域がないときは設定できない
                }
            }
        }

        #endregion

        #region DataGridView のイベント

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // 選択肢にない値などは表示しないだけにする
            e.ThrowException = false;
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (mPopulating || e.RowIndex < 0 || e.RowIndex >= mRows.Count)
            {
                return;
            }
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
            {
                return;
            }
            DataGridViewCell cell = mGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            CellInfo info = cell.Tag as CellInfo;
            object value = cell.Value;
            if (info != null && !info.TryGetFieldValue(cell.Value, out value))
            {
                return;
            }
            object row = GetRow(e.RowIndex);
            if (SameValue(ReadField(row, column.FieldName), value))
            {
                // 値が変わっていない確定では発行しない
                return;
            }
            mGridEventDepth++;
            try
            {
                // CellValueChanging is raised once here, just before each committed value is
                // written. DevExpress raises it while the user is still changing the editor's
                // value.
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
                WriteField(row, column.FieldName, value);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
            }
            finally
            {
                mGridEventDepth--;
            }
        }

        /// <summary>行の値と編集後の値が同じか(型が違えば文字列で比べる)。</summary>
        private static bool SameValue(object current, object edited)
        {
            if (current == null || edited == null)
            {
                return current == null && (edited == null || edited.ToString().Length == 0);
            }
            return Equals(current, edited) || current.ToString() == edited.ToString();
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (mPopulating || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null)
            {
                return;
            }
            mGridEventDepth++;
            try
            {
                mFocusedRowHandle = e.RowIndex;
                // RowCellClick is raised here for every cell click, editable or not. DevExpress
                // does not raise it for a click that opens the cell's editor.
                RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.Button, e.RowIndex, column));
            }
            finally
            {
                mGridEventDepth--;
            }
            if (e.RowIndex >= mGrid.Rows.Count || e.ColumnIndex >= mGrid.Columns.Count)
            {
                return;
            }
            DataGridViewCell cell = mGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.Button == MouseButtons.Left)
            {
                ToggleCheck(cell);
                ShowChoices(cell);
            }
        }

        /// <summary>
        /// 編集できるチェックのセルを切り替える。値の変更は Grid_CellValueChanged が行へ書き戻してイベントを発行する。
        /// (DataGridView のチェック編集は作り直し後の操作を壊すため使わない)
        /// </summary>
        private void ToggleCheck(DataGridViewCell cell)
        {
            CellInfo info = cell.Tag as CellInfo;
            if (!(cell is DataGridViewCheckBoxCell) || info == null || !info.Editable)
            {
                return;
            }
            cell.Value = !(cell.Value is bool && (bool)cell.Value);
        }

        /// <summary>
        /// 編集できるコンボのセルの選択肢をメニューで出す。選ばれた値の変更は Grid_CellValueChanged が行へ書き戻して
        /// イベントを発行する(DataGridView のコンボ編集は Mono で値を失うため使わない)。
        /// </summary>
        private void ShowChoices(DataGridViewCell cell)
        {
            CellInfo info = cell.Tag as CellInfo;
            if (!(cell is DataGridViewComboBoxCell) || info == null || !info.Editable || info.Entries == null)
            {
                return;
            }
            if (mChoiceMenu == null)
            {
                mChoiceMenu = new ContextMenuStrip();
                // 閉じた後のキー入力をグリッドへ戻す
                mChoiceMenu.Closed += (s, e) => mGrid.Focus();
            }
            mChoiceMenu.Items.Clear();
            string current = cell.Value == null ? null : cell.Value.ToString();
            foreach (ComboEntry entry in info.Entries)
            {
                string text = entry.Text;
                ToolStripMenuItem item = new ToolStripMenuItem(text);
                item.Checked = text == current;
                item.Click += (s, e) =>
                {
                    if (cell.DataGridView == mGrid)
                    {
                        cell.Value = text;
                    }
                };
                mChoiceMenu.Items.Add(item);
            }
            Rectangle bounds = mGrid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            mChoiceMenu.MinimumSize = new Size(bounds.Width, 0);
            mChoiceMenu.Show(mGrid, new Point(bounds.Left, bounds.Bottom));
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (mGrid.CurrentCell == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Space)
            {
                ToggleCheck(mGrid.CurrentCell);
            }
            else if (e.KeyCode == Keys.F4)
            {
                ShowChoices(mGrid.CurrentCell);
            }
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (mPopulating || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            CellInfo info = mGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as CellInfo;
            RepositoryItemHyperLinkEdit link = info == null ? null : info.Editor as RepositoryItemHyperLinkEdit;
            if (link == null)
            {
                return;
            }
            mGridEventDepth++;
            try
            {
                link.RaiseClick(link);
            }
            finally
            {
                mGridEventDepth--;
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (mPopulating || e.RowIndex < 0 || GridControl == null)
            {
                return;
            }
            mGridEventDepth++;
            try
            {
                mFocusedRowHandle = e.RowIndex;
                GridControl.RaiseDoubleClick();
            }
            finally
            {
                mGridEventDepth--;
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (mPopulating || column == null)
            {
                return;
            }
            mGridEventDepth++;
            try
            {
                ColumnHeaderClick?.Invoke(this, new ColumnEventArgs(column));
            }
            finally
            {
                mGridEventDepth--;
            }
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridColumn column = e.Column.Tag as GridColumn;
            if (mPopulating || column == null)
            {
                return;
            }
            column.SetWidthFromGrid(e.Column.Width);
            ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (mPopulating || mGrid.CurrentCell == null)
            {
                return;
            }
            mFocusedRowHandle = mGrid.CurrentCell.RowIndex;
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            // Every right-button release raises PopupMenuShowing with an empty menu, and nothing
            // is shown afterwards, even if the handler adds items. DevExpress shows e.Menu once
            // the event returns, unless the handler leaves it empty.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // 既定のメニューは持たないため、ハンドラへ通知するだけ
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs());
        }

        #endregion
    }

    #endregion
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Menu
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.Registrator
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}

namespace DevExpress.XtraGrid.VisualEffects
{
    // using されるだけで型は使われない名前空間。
    internal class NamespacePlaceholder { }
}
