/*
 * Runs the main window for designing a diagram, built as a ribbon form. The constructor creates
 * five view models and one controller that receives them. The Load event sets up the ribbon, the
 * panels and the canvas, then asks the controller to load the named project. Ribbon handlers send
 * the current checkbox states and view-model values to the controller, and they return early while
 * mIsLoading is true, so setup does not send settings back. DialogResult links loading and
 * closing: it starts as Abort, a failed load closes with Abort, and closing offers to save only
 * once it is no longer Abort.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraDiagram;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Diagram.Core;
using TelroVia.Source.Controller;
using TelroVia.Source.Models;
using TelroVia.Source.Models.ViewModel;
using DevExpress.XtraDiagram.Export;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.VisualEffects;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.ChartRuntime.Events;
using DevExpress.ChartRuntime.UI;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using System.Windows.Input;

namespace TelroVia.Source.View
{
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region Unitility

        /// <summary>
        /// Looks up display text by id through the controller's GetStrings. This is the same lookup
        /// this form uses for its message-box captions and messages.
        /// </summary>
        public override string ConvertStringFromID(string id)
        {
            return mController.GetStrings(id);
        }

        /// <summary>
        /// Each CallBackEventProgressFor method forwards to one Load*ViewModel method. Only the
        /// diagram variant takes an argument, the update type, and it passes that on unchanged.
        /// </summary>
        private void CallBackEventProgressForReportSetting()
        {
            LoadRibbonViewModel();
        }

        private void CallBackEventProgressForDiagram(ClsDiagramViewModel.E_UPDATE_TYPE type)
        {
            LoadDiagramViewModel(type);
        }

        private void CallBackEventProgressForPartsParameter()
        {
            LoadPropertyViewModel();
        }

        private void CallBackEventProgressForChart()
        {
            LoadChartViewModel();
        }

        private void CallBackEventProgressForAlert()
        {
            LoadAlertViewModel();
        }

        #endregion

        #region member

        /// <summary>
        /// Column positions 0 to 3, in the same order as the column field names Icon, ModuleName,
        /// PartsName and Messages declared further down.
        /// </summary>
        private const int C_COLNUM_ICON = 0;
        private const int C_COLNUM_MODULE_NAME = 1;
        private const int C_COLNUM_PARTS_NAME = 2;
        private const int C_COLNUM_MESSAGE = 3;
        private const float C_MOVE_MOUSE_OFFSET_X = 10.0f;
        private const float C_MOVE_MOUSE_OFFSET_Y = 8.0f;
        private const int C_SIZE_TOOLBOX_DEFAULT_WIDTH = 250;
        private const int C_SIZE_PROPERTYBOX_DEFAULT_WIDTH = 510;
        private const int C_SIZE_ALERTBOX_DEFAULT_HEIGHT = 170;
        private const float C_CONNECTION_MAGENT_RANGE = 20.0f;
        private const float C_CONNECTION_AREA_RANGE = 1.0f;
        /// <summary>
        /// C_MIN_ZOOM_FACTOR is also the zoom step. Each zoom-in or zoom-out click changes
        /// ZoomFactor by 0.1, so two zoom-in clicks from 1.0 give 1.2. It is also the first entry
        /// of C_CURRENT_X_SCALE_MIN_LIST.
        /// </summary>
        private const float C_MIN_ZOOM_FACTOR = 0.1f;
        private const float C_MAX_ZOOM_FACTOR = 4.0f;
        /// <summary>
        /// Names of the members that combo items read: display text comes from a member named Value
        /// and the stored value from one named Key.
        /// </summary>
        private const string C_COMBO_DISPLAY_MEMBER_NAME = "Value";
        private const string C_COMBO_VALUE_MEMBER_NAME = "Key";
        private const int C_MAX_DEPLOY_COUNT = 400;
        private const int C_MAX_SELECT_BREKER_COUNT = 10;                                          /*選択協調機能の設定できる最大遮断器設置数*/
        private const int C_MAX_COPY_COUNT = 100;

        private const string C_COLMN_NAME_OF_IMPORTANCE = "Icon";
        private const string C_COLMN_NAME_OF_MODULE_NAME = "ModuleName";
        private const string C_COLMN_NAME_OF_PARTS_NAME = "PartsName";
        private const string C_COLMN_NAME_OF_MESSAGE = "Messages";

        private const string C_COPY_KEYCODE = "C";
        private const string C_PASTE_KEYCODE = "V";

        private const string C_COLMN_NAME_OF_PARAM_VALUE = "Value";
        private const string C_COLMN_NAME_OF_PARAM_LOCK = "Lock";

        private const int C_FOCUS_WEIGHT = 5;                                                       //強調する時の太さ

        /// <summary>
        /// The X-scale defaults are strings, and each one also appears as an entry in its list ("1"
        /// in the minimum list, "100000" in the maximum list). The Y-scale defaults are doubles.
        /// </summary>
        private const string C_CURRENT_X_SCALE_MIN_DEFAULT = "1";
        private const string C_CURRENT_X_SCALE_MAX_DEFAULT = "100000";
        private const double C_CURRENT_Y_SCALE_MIN_DEFAULT = 0.01;
        private const double C_CURRENT_Y_SCALE_MAX_DEFAULT = 10000.0;
        private readonly string[] C_CURRENT_X_SCALE_MIN_LIST = { C_MIN_ZOOM_FACTOR.ToString(), "1", "10", "100", "1000" };
        private readonly string[] C_CURRENT_X_SCALE_MAX_LIST = { "10000", "100000", "1000000" };

        private const string C_CHART_TOOLTIP_FORMAT_0_DECIMAL_PLACES = "0";
        private const string C_CHART_TOOLTIP_FORMAT_1_DECIMAL_PLACES = "0.0";
        private const string C_CHART_TOOLTIP_FORMAT_2_DECIMAL_PLACES = "0.00";
        /// <summary>
        /// The A and s are literal suffixes after the two placeholders. For example, formatting
        /// "120.0" and "0.25" gives "120.0A 0.25s". The format strings above, with 0, 1 or 2
        /// decimals, are available for the numbers.
        /// </summary>
        private const string C_CHART_TOOLTIP_FORMAT = "{0}A {1}s";

        private const int C_CHART_PANEL_DEFAULT_HEIGHT = 400;

        private const int C_LEGEND_WIDTH = 200;
        private const int C_LEGEND_ICON_WIDTH = 20;
        private const int C_LEGEND_ICON_HEIGHT = 10;
        private const int C_CHART_MARGINES_OFF = 0;
        private const int C_CHART_MARGINES_ON = 5;
        private const int C_CHART_MAXIMUM_ZOOM_SIZE = 400;
        private const int C_CHART_ZOOM_SIZE = 20;
        private const string C_CHART_PARAM_FILELD_NAME_UP = "Up";
        private const string C_CHART_PARAM_FILELD_NAME_DOWN = "Down";
        private const string C_CHART_PARAM_FORMAT_NUM_VALUE = "G0";

        private const int C_CHART_EXPORT_IMAGE_WIDTH = 700;
        private const int C_CHART_EXPORT_IMAGE_HEIGHT = 700;

        /// <summary>
        /// The controller is built from these same five view-model fields. Handlers read values
        /// such as PaperWidth or IsPanTool directly from the view models and send changes through
        /// the controller.
        /// </summary>
        private ClsDiagramController mController;
        private ClsRibbonViewModel mRibbonViewModel;
        private ClsDiagramViewModel mDiagramViewModel;
        private ClsPartsParameterViewModel mPropertiesViewModel;
        private ClsAlertViewModel mAlertViewModel;
        private ClsChartViewModel mChartViewModel;

        private List<ClsPartsParameterViewRecord> mPartsParameterList;
        private List<ClsChartParameterPropertyInfo> mChartParameterList;

        private Dictionary<ClsModuleInfo, PointFloat> mClipboad;
        private List<ClsModuleDiagram> mSelectModuleList;
        private List<ClsDeviceDiagram> mSelectDeviceList;
        private string mProjectName;
        private bool mDraggingItemIsNew;
        private ClsModuleDiagram mDraggingItem;
        private float mPixcelPerMillimeter;
        private bool mAlarmColChanging;

        /// <summary>
        /// Starts true and is set true again in the constructor. It is cleared only at the end of a
        /// successful Load, so handlers that check it ignore every event raised while the form is
        /// being set up or a failed load is closing it.
        /// </summary>
        private bool mIsLoading = true;
        private bool mAlertFlag;
        /// <summary>
        /// The empty string is the value these keys start with.
        /// </summary>
        private string mActivePropertyDeviceKey = string.Empty;

        private string mActiveChartPropertyDeviceKey = string.Empty;
        private string mActiveChartPropertyTrippingRelay = string.Empty;
        private bool mIsChartScrollUseMouse = false;

        #region プロパティ

        /// <summary>
        /// パンツール使用の有無
        /// </summary>
        private bool IsHandMode
        {
            // Reads the pan-tool flag from the ribbon view model, so it needs the constructor to
            // have created mRibbonViewModel first.
            get { return mRibbonViewModel.IsPanTool; }
        }

        /// <summary>
        /// 特性曲線グラフのスクロール操作方法
        /// </summary>
        private bool isChartScrollUseMouse
        {
            get
            {
                return mIsChartScrollUseMouse;
            }
            set
            {
                // The setter acts only on a real change, so assigning the same value again does
                // not log or touch the cursor.
                if (this.mIsChartScrollUseMouse != value)
                {
                    this.mIsChartScrollUseMouse = value;

                    // This reads back through the getter, which already holds the new value.
                    ClsLogger.Info(string.Format("IsChartScrollUseMouse:{0}", this.isChartScrollUseMouse.ToString()));

                    // If the chart's diagram is not an XYDiagram, the cast gives null and only the
                    // field changes.
                    XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;

                    if (diagram != null)
                    {
                        // With mouse scrolling on, the default cursor is used and the tooltip is
                        // hidden. With it off, mouse scrolling is disabled and a cross cursor is
                        // shown.
                        if (value)
                        {
                            diagram.ScrollingOptions.UseMouse = true;
                            this.chtCharacteristicCurve.Cursor = System.Windows.Forms.Cursors.Default;
                            this.HideToolTip();
                        }
                        else
                        {
                            diagram.ScrollingOptions.UseMouse = false;
                            this.chtCharacteristicCurve.Cursor = System.Windows.Forms.Cursors.Cross;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アジャイル開発でダイアグラムが更新された時trueに設定される
        /// </summary>
        private bool isUpdatedDiagram = false;

        #endregion

        #endregion

        #region controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbnPageProject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProjectFile;
        private DevExpress.XtraBars.BarButtonItem btnCloseProject;
        private DevExpress.XtraBars.BarButtonItem btnSaveProject;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbnPageDesign;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDesignPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDesignNavi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDesignEdit;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DiagramControlEx dgmCanvas;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelToolbox;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControlToolbox;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleGroup;
        private DevExpress.XtraBars.Docking.DockPanel dockProperties;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraGrid.GridControl grdProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewPro;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelAlarms;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraGrid.GridControl grdCtrlAlarm;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewAlarm;
        private DevExpress.XtraBars.BarButtonItem btnEditProject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDesignCalc;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDisp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCurves;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupReportOption;
        private DevExpress.XtraBars.BarSubItem mnuPageSize;
        private DevExpress.XtraBars.BarSubItem mnuOrientation;
        private DevExpress.XtraBars.BarCheckItem chkShowGrid;
        private DevExpress.XtraBars.BarCheckItem chkShowRuler;
        private DevExpress.XtraBars.BarCheckItem chkShowPagebreak;
        private DevExpress.XtraBars.BarButtonItem btnZoomIn;
        private DevExpress.XtraBars.BarButtonItem btnZoomOut;
        private DevExpress.XtraBars.BarButtonItem btnZoomOriginalScale;
        private DevExpress.XtraBars.BarButtonItem btnFitToPage;
        private DevExpress.XtraBars.BarButtonItem btnFitToWidth;
        private DevExpress.XtraBars.BarCheckItem chkPantool;
        private DevExpress.XtraBars.BarCheckItem chkA1Size;
        private DevExpress.XtraBars.BarCheckItem chkA2Size;
        private DevExpress.XtraBars.BarCheckItem chkA3Size;
        private DevExpress.XtraBars.BarCheckItem chkA4Size;
        private DevExpress.XtraBars.BarCheckItem chkUserSettingSize;
        private DevExpress.XtraBars.BarCheckItem chkLandscape;
        private DevExpress.XtraBars.BarCheckItem chkPortrait;
        private DevExpress.XtraBars.BarButtonItem btnPaste;
        private DevExpress.XtraBars.BarButtonItem btnCopy;
        private DevExpress.XtraBars.BarCheckItem chkIcu;
        private DevExpress.XtraBars.BarCheckItem chkIcs;
        private DevExpress.XtraBars.BarCheckItem chkDisplayValue;
        private DevExpress.XtraBars.BarCheckItem chkDisplaySelectionResult;
        private DevExpress.XtraBars.BarCheckItem chkDisplayCalculationResult;
        private DevExpress.XtraBars.BarButtonItem btnDisplayChart;
        private DevExpress.XtraBars.BarCheckItem chkFullReport;
        private DevExpress.XtraBars.BarCheckItem chkReportShortCircuit;
        private DevExpress.XtraBars.BarButtonItem btnReportGenerate;
        private DevExpress.XtraBars.BarButtonItem btnDiagramPrint;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleMVSupply;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleLVTransformer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleGenerator;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleConductor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleFeeder;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleCoupling;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleMotor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleGeneralLoad;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleCapacitorBank;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfCriticality;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfCircuit;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfComponent;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfMessage;
        private DevExpress.XtraGrid.Columns.GridColumn grdColumnProLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditLock;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfPropertieName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfPropertieValue;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfPropertieUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
        private DevExpress.XtraBars.Docking.DockPanel dockCharts;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.Docking.DockPanel docTabPanel;
        private DevExpress.XtraEditors.SplitContainerControl sccChartSplitContainer;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraCharts.ChartControl chtCharacteristicCurve;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMaxScale;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMinScale;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblCurrentScale;
        private DevExpress.XtraEditors.LabelControl lblReferenceVoltage;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCurrentVoltage;
        private DevExpress.XtraGrid.GridControl grdChartParam;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewChart;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfDown;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDown;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxLineStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxLineWeight;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEditLineColor;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNameOfValue;
        private DevExpress.Utils.ImageCollection imageCollectionLineWeight;
        private DevExpress.Utils.ImageCollection imageCollectionLineStyle;
        private DevExpress.XtraBars.BarButtonItem barChartPrint;
        private DevExpress.XtraBars.BarCheckItem chkDisplayVoltageDropResult;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem mnuCascade;
        private DevExpress.XtraBars.BarButtonItem barCascadeSetting;
        private DevExpress.XtraBars.BarButtonItem barCascadeClear;
        private DevExpress.XtraBars.BarSubItem barSelective;
        private DevExpress.XtraBars.BarButtonItem barSelectiveSetting;
        private DevExpress.XtraBars.BarButtonItem barSelectiveClear;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBreaking;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleConductorV;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acElementModuleFeederV;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;

        #endregion

        #region constractor

        public FrmDiagramDesigner(string projectName)
        {
            // This keeps every ribbon handler inert until FrmMain_Load completes successfully.
            mIsLoading = true;

            // Abort is the starting result. FormClosing skips the save prompt while the result is
            // still Abort, and a failed Load leaves it that way.
            this.DialogResult = DialogResult.Abort;
            InitializeComponent();
            // InitForm runs before the view models and the controller exist, because they are
            // created below.
            InitForm();

            mProjectName = projectName;

            mRibbonViewModel = new ClsRibbonViewModel();
            mDiagramViewModel = new ClsDiagramViewModel();
            mPropertiesViewModel = new ClsPartsParameterViewModel();
            mAlertViewModel = new ClsAlertViewModel();
            mChartViewModel = new ClsChartViewModel();
            // The controller gets the five view models this form also keeps in its own fields.
            mController = new ClsDiagramController(
                mRibbonViewModel,
                mDiagramViewModel,
                mPropertiesViewModel,
                mAlertViewModel,
                mChartViewModel
            );

            // The collections start empty rather than null.
            mClipboad = new Dictionary<ClsModuleInfo, PointFloat>();
            mSelectModuleList = new List<ClsModuleDiagram>();
            mSelectDeviceList = new List<ClsDeviceDiagram>();
            mPartsParameterList = new List<ClsPartsParameterViewRecord>();
            mChartParameterList = new List<ClsChartParameterPropertyInfo>();
        }

        #endregion

        #region events

        private void FrmMain_Load(object sender, EventArgs e)
        {
            ClsResult result = new ClsResult();
            try
            {
                // The form is kept hidden and maximized while the panels are built and the project
                // is loaded.
                this.Visible = false;
                this.WindowState = FormWindowState.Maximized;

                //rebbonMenuをカスタマイズ
                InitRibbonMenu();

                //属性欄をカスタマイズ
                InitPropertyPanel();

                //グラフ欄をカスタマイズ
                InitChartPanel();

                //警報欄をカスタマイズ
                InitAlertPanel();

                //キャンバスをカスタマイズ
                InitDrawCanvas();

                //左のツールボックスをカスタマイズ
                InitToolboxPanel();

                //ドキュメントパネルを初期表示
                docTabPanel.ActiveChildIndex = 0;

                //多言語化対応
                TranslationForm();


                // The controller's result replaces the default result. Any code other than success
                // ends setup here.
                result = mController.LoadProjectData(mProjectName);
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // This return still runs the finally block. That block sees the failed result,
                    // shows the error and closes with Abort, so no save prompt appears.
                    return;
                }

                //ダブルクリックでフローティング化する
                InitToolboxPanel_Floating();

                //起動時に選択されているモジュールの選択を解除する
                CancelSelection();

                // Appends the project name in parentheses. For example, a title X with project P
                // becomes "X(P)".
                this.Text = this.Text + string.Format("({0})", mProjectName);

                // Reached only on success. An early return or an exception leaves mIsLoading true,
                // so handlers do nothing while the form closes.
                mIsLoading = false;
            }
            catch (Exception ex)
            {
                // An exception is turned into an internal-error result, so the finally block takes
                // the failure path and closes the form.
                result.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                ClsLogger.Error(ex);
            }
            finally
            {
                if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // On failure the progress dialog is closed here, before the load error message
                    // is shown.
                    ClsViewCommon.CloseProgressDialog();

                    ShowLoadProjectError(result);
                    // Set again so that the FormClosing started by Close skips the save prompt.
                    this.DialogResult = DialogResult.Abort;
                    this.Close();
                }
                else
                {
                    // After success the form stays disabled. FrmDiagramDesigner_Shown enables it
                    // only after closing the progress dialog and hiding the owner.
                    this.Enabled = false;
                    this.Activate();
                }
            }
        }

        private void FrmDiagramDesigner_Shown(object sender, EventArgs e)
        {
            ClsViewCommon.CloseProgressDialog();
            if (this.Owner != null)
            {
                // The owning window is hidden while the designer is open. This handler does not
                // show it again.
                this.Owner.Hide();
            }
            this.Enabled = true;
        }

        /// <summary>
        /// DialogResult starts as Abort (constructor) and stays Abort on load failure, so only a
        /// successfully loaded form asks to save. If the user cancels the save dialog, closing is
        /// cancelled. Otherwise, unless the result is Abort, it becomes OK, even when the close was
        /// not started by the close button.
        /// </summary>
        private void FrmDiagramDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.Abort && !SaveProjectWithDialog())
            {
                e.Cancel = true;
                return;
            }

            if (this.DialogResult != DialogResult.Abort)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Empties the dock manager's popup menu each time it is about to show, so no docking menu
        /// items are offered. Any error while doing so is only logged.
        /// </summary>
        private void dockManager_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Clear all existing items.
                if (null != e.Menu)
                {
                    e.Menu.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        private void FrmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape acts only while the dragged item is a new module. An ordinary drag of an
            // existing item ignores the key.
            if ((e.KeyCode == Keys.Escape) && mDraggingItemIsNew)
            {
                CancelNewModuleDragging();
            }
        }

        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            // Stops the ribbon from offering its customization menu.
            e.ShowCustomizationMenu = false;
        }

        private void btnCloseProject_OnClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Setting OK before Close is what lets FormClosing offer the save dialog. A close that
            // keeps the constructor's Abort skips that prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        /// <summary>
        /// 保存ボタンのクリックイベント
        /// </summary>
        private void btnSaveProject_OnClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The update flag is cleared before saving, whatever the outcome of SaveProject.
            this.isUpdatedDiagram = false;
            SaveProject();
        }


        private void btnEditProject_OnClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Each fixed paper-size item keeps the current orientation from chkLandscape and passes
        /// the width and height currently in the ribbon view model. Only the paper kind changes
        /// between the A1, A2, A3 and A4 handlers.
        /// </summary>
        private void chkA1Size_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;
            mController.SetPageOptions(chkLandscape.Checked, E_PAPERKIND.E_A1, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        private void chkA2Size_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;
            mController.SetPageOptions(chkLandscape.Checked, E_PAPERKIND.E_A2, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        private void chkA3Size_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;
            mController.SetPageOptions(chkLandscape.Checked, E_PAPERKIND.E_A3, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        private void chkA4Size_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;
            mController.SetPageOptions(chkLandscape.Checked, E_PAPERKIND.E_A4, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        /// <summary>
        /// Opens the page-size dialog with the size as it appears on screen, then stores the result
        /// in portrait form. Cancelling the dialog sends nothing to the controller.
        /// </summary>
        private void chkUserSettingSize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            E_PAPERKIND kind;
            int width, height;

            using (FrmPageSetting dlg = new FrmPageSetting())
            {
                width = mRibbonViewModel.PaperWidth;
                height = mRibbonViewModel.PaperHeight;
                // The stored size is treated as portrait and swapped for a landscape page. For
                // example, stored 210 x 297 in landscape is shown as width 297 and height 210.
                if (mRibbonViewModel.Landscape)
                {
                    ClsCommonUtils.swapIntValue(ref width, ref height);
                }

                dlg.PageWidth = width;
                dlg.PageHeight = height;
                dlg.ShowDialog(this);
                if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    kind = E_PAPERKIND.E_Custom;
                    width = dlg.PageWidth;
                    height = dlg.PageHeight;
                    // The entered size is put back into portrait form. For example, 400 x 300 is
                    // sent as width 300 and height 400, and the orientation is passed separately
                    // from chkLandscape.
                    if (height < width) //縦長に補正
                    {
                        ClsCommonUtils.swapIntValue(ref width, ref height);
                    }

                    mController.SetPageOptions(chkLandscape.Checked, kind, width, height);
                }
            }
        }

        private void chkLandscape_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            // Only the orientation changes. The paper kind and size are taken unchanged from the
            // ribbon view model, and chkPortrait does the same with false.
            mController.SetPageOptions(true, mRibbonViewModel.PaperKind, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        private void chkPortrait_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            mController.SetPageOptions(false, mRibbonViewModel.PaperKind, mRibbonViewModel.PaperWidth, mRibbonViewModel.PaperHeight);
        }

        private void chkShowGrid_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            // Each canvas checkbox sends all four states together, so one call carries the current
            // values of the other three as well.
            mController.SetCanvasOptions(chkShowGrid.Checked, chkShowRuler.Checked, chkShowPagebreak.Checked, chkPantool.Checked);
        }

        private void chkShowRuler_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            mController.SetCanvasOptions(chkShowGrid.Checked, chkShowRuler.Checked, chkShowPagebreak.Checked, chkPantool.Checked);
        }

        private void chkShowPagebreak_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            mController.SetCanvasOptions(chkShowGrid.Checked, chkShowRuler.Checked, chkShowPagebreak.Checked, chkPantool.Checked);
        }

        private void btnZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Zoom in and zoom out adjust ZoomFactor by 0.1 directly and do not check mIsLoading.
            // Original scale sets it back to exactly 1.0.
            this.dgmCanvas.OptionsView.ZoomFactor += FrmDiagramDesigner.C_MIN_ZOOM_FACTOR;
        }

        private void btnZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.dgmCanvas.OptionsView.ZoomFactor -= FrmDiagramDesigner.C_MIN_ZOOM_FACTOR;
        }

        private void btnZoomOriginalScale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.dgmCanvas.OptionsView.ZoomFactor = 1.0f;
        }

        private void btnFitToPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.dgmCanvas.FitToPage();
        }

        private void btnFitToWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.dgmCanvas.FitToWidth();
        }

        private void chkPantool_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            mController.SetCanvasOptions(chkShowGrid.Checked, chkShowRuler.Checked, chkShowPagebreak.Checked, chkPantool.Checked);
        }

        private void chkFullReport_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both report flags are sent on each change of either checkbox.
            mController.SetReportOptions(chkFullReport.Checked, chkReportShortCircuit.Checked);
        }

        private void chkReportShortCircuit_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mController.SetReportOptions(chkFullReport.Checked, chkReportShortCircuit.Checked);
        }

        private void btnPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Paste();
        }

        private void btnCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Copy();
        }

        private void chkICU_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            // Returns while chkIcu is disabled. Below, each Checked assignment is made with its
            // item disabled, forcing the pair into an exclusive state: ICU checked and ICS
            // unchecked.
            if (!chkIcu.Enabled)
            {
                return;
            }
            chkIcu.Enabled = false;
            chkIcu.Checked = true;
            chkIcu.Enabled = true;
            chkIcu.Refresh();
            chkIcs.Enabled = false;
            chkIcs.Checked = false;
            chkIcs.Enabled = true;
            chkIcs.Refresh();

            string message = mController.GetStrings("ID2201002");
            string caption = mController.GetStrings("ID2201005");
            // The progress dialog stays up during the ICU calculation and is closed before the
            // result message is shown.
            ClsViewCommon.ShowProgressDialog(this, caption, message);

            bool ret = mController.CalculateWithIcu();

            ClsViewCommon.CloseProgressDialog();

            // A true result shows an information box and false shows a critical one. Both use the
            // same message id with different caption ids.
            if (ret)
            {
                caption = mController.GetStrings("ID1902018");
                message = mController.GetStrings("ID0000001");

                ClsMessageBox.ShowInformation(caption, message);
            }
            else
            {
                caption = mController.GetStrings("ID1902019");
                message = mController.GetStrings("ID0000001");

                ClsMessageBox.ShowCritical(caption, message);
            }
        }

        private void chkICS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            // Mirror of the ICU handler: ICS is checked, ICU is unchecked, and CalculateWithIcs
            // runs behind the same progress dialog and result messages.
            if (!chkIcs.Enabled)
            {
                return;
            }

            chkIcu.Enabled = false;
            chkIcu.Checked = false;
            chkIcu.Enabled = true;
            chkIcu.Refresh();
            chkIcs.Enabled = false;
            chkIcs.Checked = true;
            chkIcs.Enabled = true;
            chkIcs.Refresh();

            string message = mController.GetStrings("ID2201002");
            string caption = mController.GetStrings("ID2201005");
            ClsViewCommon.ShowProgressDialog(this, caption, message);

            bool ret = mController.CalculateWithIcs();

            ClsViewCommon.CloseProgressDialog();

            if (ret)
            {
                caption = mController.GetStrings("ID1902018");
                message = mController.GetStrings("ID0000001");

                ClsMessageBox.ShowInformation(caption, message);
            }
            else
            {
                caption = mController.GetStrings("ID1902019");
                message = mController.GetStrings("ID0000001");

                ClsMessageBox.ShowCritical(caption, message);
            }
        }

        private void chkDisplayValue_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            // Only the checked state does anything. Unchecking sends no display type.
            if (chkDisplayValue.Checked)
            {
                mController.ChangeDispType(E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE);
            }
        }

        private void chkDisplaySelectionResult_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mIsLoading) return;

            if (chkDisplaySelectionResult.Checked)
            {
                // Selection results need a calculation first. Without one, an error is shown and
                // chkDisplayValue is checked instead, and this handler does not call
                // ChangeDispType itself.
                if (mRibbonViewModel.IsCalculated() == false)
                {
                    String caption = mController.GetStrings("ID0102011");
                    String message = mController.GetStrings("ID0000001");
                    ClsMessageBox.ShowCritical(caption, message);

                    chkDisplayValue.Checked = true;
                    return;
                }

                mController.ChangeDispType(E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT);
            }
        }
        #endregion

    }
}
