using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraDiagram;
using DevExpress.Utils;
using DevExpress.Diagram.Core;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Navigation;
using TelroVia.Properties;
using System.Collections.Generic;
using DevExpress.XtraGrid.Registrator;
using System.Reflection;
using System.Resources;
using System.IO.Compression;
using System.Configuration;
using System.Drawing.Printing;

namespace TelroVia.Source.View
{
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        /// <summary>
        /// Designer-style layout for the whole form. All controls are wrapped in
        /// BeginInit/SuspendLayout and released in EndInit/ResumeLayout at the end, so properties
        /// are applied together instead of triggering intermediate layouts.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDiagramDesigner));
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series16 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView15 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions19 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SuperToolTip superToolTip85 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem85 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem171 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip86 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem86 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem172 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip87 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem87 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem173 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip88 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem88 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem174 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip89 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem89 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem175 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip90 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem90 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem176 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip91 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem91 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem177 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip92 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem92 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem178 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip93 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem93 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem179 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip94 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem94 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem180 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip95 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem95 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem181 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip96 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem96 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem182 = new DevExpress.Utils.ToolTipItem();
            this.btnCloseProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditProject = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPageSize = new DevExpress.XtraBars.BarSubItem();
            this.chkA1Size = new DevExpress.XtraBars.BarCheckItem();
            this.chkA2Size = new DevExpress.XtraBars.BarCheckItem();
            this.chkA3Size = new DevExpress.XtraBars.BarCheckItem();
            this.chkA4Size = new DevExpress.XtraBars.BarCheckItem();
            this.chkUserSettingSize = new DevExpress.XtraBars.BarCheckItem();
            this.mnuOrientation = new DevExpress.XtraBars.BarSubItem();
            this.chkLandscape = new DevExpress.XtraBars.BarCheckItem();
            this.chkPortrait = new DevExpress.XtraBars.BarCheckItem();
            this.chkShowGrid = new DevExpress.XtraBars.BarCheckItem();
            this.chkShowRuler = new DevExpress.XtraBars.BarCheckItem();
            this.chkShowPagebreak = new DevExpress.XtraBars.BarCheckItem();
            this.btnZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomOriginalScale = new DevExpress.XtraBars.BarButtonItem();
            this.btnFitToPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnFitToWidth = new DevExpress.XtraBars.BarButtonItem();
            this.chkPantool = new DevExpress.XtraBars.BarCheckItem();
            this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.chkIcu = new DevExpress.XtraBars.BarCheckItem();
            this.chkIcs = new DevExpress.XtraBars.BarCheckItem();
            this.chkDisplayValue = new DevExpress.XtraBars.BarCheckItem();
            this.chkDisplaySelectionResult = new DevExpress.XtraBars.BarCheckItem();
            this.chkDisplayCalculationResult = new DevExpress.XtraBars.BarCheckItem();
            this.btnDisplayChart = new DevExpress.XtraBars.BarButtonItem();
            this.chkFullReport = new DevExpress.XtraBars.BarCheckItem();
            this.chkReportShortCircuit = new DevExpress.XtraBars.BarCheckItem();
            this.btnReportGenerate = new DevExpress.XtraBars.BarButtonItem();
            this.btnDiagramPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barChartPrint = new DevExpress.XtraBars.BarButtonItem();
            this.chkDisplayVoltageDropResult = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCascade = new DevExpress.XtraBars.BarSubItem();
            this.barCascadeSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barCascadeClear = new DevExpress.XtraBars.BarButtonItem();
            this.barSelective = new DevExpress.XtraBars.BarSubItem();
            this.barSelectiveSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barSelectiveClear = new DevExpress.XtraBars.BarButtonItem();
            this.rbnPageProject = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupProjectFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPageDesign = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDesignPage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDesignNavi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDesignEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDesignCalc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDisp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBreaking = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCurves = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupReportOption = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.docTabPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockProperties = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.grdProperties = new DevExpress.XtraGrid.GridControl();
            this.grdViewPro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColumnProLock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditLock = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdColNameOfPropertieName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfPropertieValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfPropertieUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.dockCharts = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.sccChartSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chtCharacteristicCurve = new DevExpress.XtraCharts.ChartControl();
            this.cmbMaxScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbMinScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentScale = new DevExpress.XtraEditors.LabelControl();
            this.lblReferenceVoltage = new DevExpress.XtraEditors.LabelControl();
            this.cmbCurrentVoltage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grdChartParam = new DevExpress.XtraGrid.GridControl();
            this.grdViewChart = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColNameOfName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditDown = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grdColNameOfValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grdColNameOfUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditUp = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBoxLineStyle = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBoxLineWeight = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemColorEditLineColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.dockPanelAlarms = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.grdCtrlAlarm = new DevExpress.XtraGrid.GridControl();
            this.grdViewAlarm = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColNameOfCriticality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfCircuit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfComponent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNameOfMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dockPanelToolbox = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.accordionControlToolbox = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.acElementModuleGroup = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleMVSupply = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleLVTransformer = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleGenerator = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleConductor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleConductorV = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleFeeder = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleFeederV = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleCoupling = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleMotor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleGeneralLoad = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acElementModuleCapacitorBank = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.dgmCanvas = new TelroVia.Source.View.DiagramControlEx();
            this.imageCollectionLineWeight = new DevExpress.Utils.ImageCollection(this.components);
            this.imageCollectionLineStyle = new DevExpress.Utils.ImageCollection(this.components);
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.docTabPanel.SuspendLayout();
            this.dockProperties.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
            this.dockCharts.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccChartSplitContainer)).BeginInit();
            this.sccChartSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtCharacteristicCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaxScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrentVoltage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChartParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLineWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEditLineColor)).BeginInit();
            this.dockPanelAlarms.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCtrlAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewAlarm)).BeginInit();
            this.dockPanelToolbox.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgmCanvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLineWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLineStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribbonControl.ExpandCollapseItem,
            this.btnCloseProject,
            this.btnSaveProject,
            this.btnEditProject,
            this.mnuPageSize,
            this.mnuOrientation,
            this.chkShowGrid,
            this.chkShowRuler,
            this.chkShowPagebreak,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnZoomOriginalScale,
            this.btnFitToPage,
            this.btnFitToWidth,
            this.chkPantool,
            this.chkA1Size,
            this.chkA2Size,
            this.chkA3Size,
            this.chkA4Size,
            this.chkUserSettingSize,
            this.chkLandscape,
            this.chkPortrait,
            this.btnPaste,
            this.btnCopy,
            this.chkIcu,
            this.chkIcs,
            this.chkDisplayValue,
            this.chkDisplaySelectionResult,
            this.chkDisplayCalculationResult,
            this.btnDisplayChart,
            this.chkFullReport,
            this.chkReportShortCircuit,
            this.btnReportGenerate,
            this.btnDiagramPrint,
            this.barChartPrint,
            this.chkDisplayVoltageDropResult,
            this.barButtonItem1,
            this.mnuCascade,
            this.barCascadeSetting,
            this.barCascadeClear,
            this.barSelective,
            this.barSelectiveSetting,
            this.barSelectiveClear});
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 51;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.OptionsStubGlyphs.Font = new System.Drawing.Font("Segoe UI", C_MOVE_MOUSE_OFFSET_X);
            ribbonControl.OptionsStubGlyphs.UseFont = true;
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbnPageProject,
            this.rbnPageDesign});
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowQatLocationSelector = false;
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.Size = new System.Drawing.Size(1910, 147);
            ribbonControl.Tag = "";
            ribbonControl.Toolbar.ShowCustomizeItem = false;
            ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            ribbonControl.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            // 
            // btnCloseProject
            // 
            this.btnCloseProject.Caption = "Close Project";
            this.btnCloseProject.Id = 1;
            this.btnCloseProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseProject.ImageOptions.Image")));
            this.btnCloseProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCloseProject.ImageOptions.LargeImage")));
            this.btnCloseProject.Name = "btnCloseProject";
            this.btnCloseProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnCloseProject.Tag = "ID0101003";
            this.btnCloseProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseProject_OnClick);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.Caption = "Save";
            this.btnSaveProject.Id = 2;
            this.btnSaveProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveProject.ImageOptions.Image")));
            this.btnSaveProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSaveProject.ImageOptions.LargeImage")));
            this.btnSaveProject.Name = "btnSaveProject";
            this.btnSaveProject.Tag = "ID0101004";
            this.btnSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveProject_OnClick);
            // 
            // btnEditProject
            // 
            this.btnEditProject.Caption = "Edit";
            this.btnEditProject.Id = 3;
            this.btnEditProject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditProject.ImageOptions.Image")));
            this.btnEditProject.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEditProject.ImageOptions.LargeImage")));
            this.btnEditProject.Name = "btnEditProject";
            this.btnEditProject.Tag = "ID0101006";
            this.btnEditProject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnEditProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditProject_OnClick);
            // 
            // mnuPageSize
            // 
            this.mnuPageSize.Caption = "Page Size";
            this.mnuPageSize.Id = 4;
            this.mnuPageSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuPageSize.ImageOptions.Image")));
            this.mnuPageSize.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuPageSize.ImageOptions.LargeImage")));
            this.mnuPageSize.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkA1Size),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkA2Size),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkA3Size),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkA4Size),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkUserSettingSize)});
            this.mnuPageSize.Name = "mnuPageSize";
            this.mnuPageSize.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnuPageSize.Tag = "ID0101010";
            // 
            // chkA1Size
            // 
            this.chkA1Size.Caption = "A1";
            this.chkA1Size.GroupIndex = 1;
            this.chkA1Size.Id = 15;
            this.chkA1Size.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkA1Size.ImageOptions.Image")));
            this.chkA1Size.Name = "chkA1Size";
            this.chkA1Size.Tag = "ID0101077";
            this.chkA1Size.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkA1Size_CheckedChanged);
            // 
            // chkA2Size
            // 
            this.chkA2Size.Caption = "A2";
            this.chkA2Size.GroupIndex = 1;
            this.chkA2Size.Id = 16;
            this.chkA2Size.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkA2Size.ImageOptions.Image")));
            this.chkA2Size.Name = "chkA2Size";
            this.chkA2Size.Tag = "ID0101078";
            this.chkA2Size.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkA2Size_CheckedChanged);
            // 
            // chkA3Size
            // 
            this.chkA3Size.Caption = "A3";
            this.chkA3Size.GroupIndex = 1;
            this.chkA3Size.Id = 17;
            this.chkA3Size.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkA3Size.ImageOptions.Image")));
            this.chkA3Size.Name = "chkA3Size";
            this.chkA3Size.Tag = "ID0101012";
            this.chkA3Size.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkA3Size_CheckedChanged);
            // 
            // chkA4Size
            // 
            this.chkA4Size.Caption = "A4";
            this.chkA4Size.GroupIndex = 1;
            this.chkA4Size.Id = 18;
            this.chkA4Size.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkA4Size.ImageOptions.Image")));
            this.chkA4Size.Name = "chkA4Size";
            this.chkA4Size.Tag = "ID0101011";
            this.chkA4Size.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkA4Size_CheckedChanged);
            // 
            // chkUserSettingSize
            // 
            this.chkUserSettingSize.Caption = "User Settings...";
            this.chkUserSettingSize.GroupIndex = 1;
            this.chkUserSettingSize.Id = 19;
            this.chkUserSettingSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkUserSettingSize.ImageOptions.Image")));
            this.chkUserSettingSize.Name = "chkUserSettingSize";
            this.chkUserSettingSize.Tag = "ID0101013";
            this.chkUserSettingSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.chkUserSettingSize_ItemClick);
            // 
            // mnuOrientation
            // 
            this.mnuOrientation.Caption = "Orientation";
            this.mnuOrientation.Id = 5;
            this.mnuOrientation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuOrientation.ImageOptions.Image")));
            this.mnuOrientation.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuOrientation.ImageOptions.LargeImage")));
            this.mnuOrientation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkLandscape),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkPortrait)});
            this.mnuOrientation.Name = "mnuOrientation";
            this.mnuOrientation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnuOrientation.Tag = "ID0101014";
            // 
            // chkLandscape
            // 
            this.chkLandscape.Caption = "Landscape";
            this.chkLandscape.GroupIndex = 2;
            this.chkLandscape.Id = 20;
            this.chkLandscape.ImageOptions.AllowStubGlyph = DevExpress.Utils.DefaultBoolean.False;
            this.chkLandscape.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkLandscape.ImageOptions.Image")));
            this.chkLandscape.Name = "chkLandscape";
            this.chkLandscape.Tag = "ID0101015";
            this.chkLandscape.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkLandscape_ItemClick);
            // 
            // chkPortrait
            // 
            this.chkPortrait.Caption = "Portrait";
            this.chkPortrait.GroupIndex = 2;
            this.chkPortrait.Id = 21;
            this.chkPortrait.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkPortrait.ImageOptions.Image")));
            this.chkPortrait.Name = "chkPortrait";
            this.chkPortrait.Tag = "ID0101016";
            this.chkPortrait.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkPortrait_ItemClick);
            // 
            // chkShowGrid
            // 
            this.chkShowGrid.Caption = "Show Grid";
            this.chkShowGrid.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkShowGrid.Id = 6;
            this.chkShowGrid.Name = "chkShowGrid";
            this.chkShowGrid.Tag = "ID0101018";
            this.chkShowGrid.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowGrid_CheckedChanged);
            // 
            // chkShowRuler
            // 
            this.chkShowRuler.Caption = "Show Ruler";
            this.chkShowRuler.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkShowRuler.Id = 7;
            this.chkShowRuler.Name = "chkShowRuler";
            this.chkShowRuler.Tag = "ID0101019";
            this.chkShowRuler.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowRuler_CheckedChanged);
            // 
            // chkShowPagebreak
            // 
            this.chkShowPagebreak.Caption = "Show Pagebreak";
            this.chkShowPagebreak.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkShowPagebreak.Id = 8;
            this.chkShowPagebreak.Name = "chkShowPagebreak";
            this.chkShowPagebreak.Tag = "ID0101020";
            this.chkShowPagebreak.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkShowPagebreak_CheckedChanged);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Caption = "Zoom +";
            this.btnZoomIn.Id = 9;
            this.btnZoomIn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.ImageOptions.Image")));
            this.btnZoomIn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.ImageOptions.LargeImage")));
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnZoomIn.Tag = "ID0101021";
            this.btnZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomIn_ItemClick);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Caption = "Zoom -";
            this.btnZoomOut.Id = 10;
            this.btnZoomOut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.ImageOptions.Image")));
            this.btnZoomOut.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.ImageOptions.LargeImage")));
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnZoomOut.Tag = "ID0101022";
            this.btnZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomOut_ItemClick);
            // 
            // btnZoomOriginalScale
            // 
            this.btnZoomOriginalScale.Caption = "100%";
            this.btnZoomOriginalScale.Id = 11;
            this.btnZoomOriginalScale.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOriginalScale.ImageOptions.Image")));
            this.btnZoomOriginalScale.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomOriginalScale.ImageOptions.LargeImage")));
            this.btnZoomOriginalScale.Name = "btnZoomOriginalScale";
            this.btnZoomOriginalScale.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnZoomOriginalScale.Tag = "ID0101023";
            this.btnZoomOriginalScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomOriginalScale_ItemClick);
            // 
            // btnFitToPage
            // 
            this.btnFitToPage.Caption = "Fit to page";
            this.btnFitToPage.Id = 12;
            this.btnFitToPage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFitToPage.ImageOptions.Image")));
            this.btnFitToPage.Name = "btnFitToPage";
            this.btnFitToPage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.btnFitToPage.Tag = "ID0101068";
            this.btnFitToPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFitToPage_ItemClick);
            // 
            // btnFitToWidth
            // 
            this.btnFitToWidth.Caption = "Fit to width";
            this.btnFitToWidth.Id = 13;
            this.btnFitToWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFitToWidth.ImageOptions.Image")));
            this.btnFitToWidth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFitToWidth.ImageOptions.LargeImage")));
            this.btnFitToWidth.Name = "btnFitToWidth";
            this.btnFitToWidth.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.btnFitToWidth.Tag = "ID0101069";
            this.btnFitToWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFitToWidth_ItemClick);
            // 
            // chkPantool
            // 
            this.chkPantool.Caption = "Pan tool";
            this.chkPantool.Id = 14;
            this.chkPantool.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkPantool.ImageOptions.Image")));
            this.chkPantool.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkPantool.ImageOptions.LargeImage")));
            this.chkPantool.Name = "chkPantool";
            this.chkPantool.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkPantool.Tag = "ID0101029";
            this.chkPantool.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkPantool_CheckedChanged);
            // 
            // btnPaste
            // 
            this.btnPaste.Caption = "Paste";
            this.btnPaste.Id = 22;
            this.btnPaste.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.ImageOptions.Image")));
            this.btnPaste.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPaste.ImageOptions.LargeImage")));
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.btnPaste.Tag = "ID0101027";
            this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
            // 
            // btnCopy
            // 
            this.btnCopy.Caption = "Copy";
            this.btnCopy.Id = 24;
            this.btnCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.Image")));
            this.btnCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.ImageOptions.LargeImage")));
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.btnCopy.Tag = "ID0101026";
            this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
            // 
            // chkIcu
            // 
            this.chkIcu.BindableChecked = true;
            this.chkIcu.Caption = "Icu";
            this.chkIcu.Checked = true;
            this.chkIcu.Id = 27;
            this.chkIcu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkIcu.ImageOptions.Image")));
            this.chkIcu.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkIcu.ImageOptions.LargeImage")));
            this.chkIcu.Name = "chkIcu";
            this.chkIcu.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkIcu.Tag = "ID0101033";
            this.chkIcu.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkICU_ItemClick);
            // 
            // chkIcs
            // 
            this.chkIcs.Caption = "Ics";
            this.chkIcs.Id = 28;
            this.chkIcs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkIcs.ImageOptions.Image")));
            this.chkIcs.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkIcs.ImageOptions.LargeImage")));
            this.chkIcs.Name = "chkIcs";
            this.chkIcs.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkIcs.Tag = "ID0101070";
            this.chkIcs.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkICS_ItemClick);
            // 
            // chkDisplayValue
            // 
            this.chkDisplayValue.BindableChecked = true;
            this.chkDisplayValue.Caption = "Setting value";
            this.chkDisplayValue.Checked = true;
            this.chkDisplayValue.GroupIndex = 4;
            this.chkDisplayValue.Id = 29;
            this.chkDisplayValue.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkDisplayValue.ImageOptions.Image")));
            this.chkDisplayValue.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkDisplayValue.ImageOptions.LargeImage")));
            this.chkDisplayValue.Name = "chkDisplayValue";
            this.chkDisplayValue.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkDisplayValue.Tag = "ID0101063";
            this.chkDisplayValue.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDisplayValue_CheckedChanged);
            // 
            // chkDisplaySelectionResult
            // 
            this.chkDisplaySelectionResult.Caption = "Selection result";
            this.chkDisplaySelectionResult.GroupIndex = 4;
            this.chkDisplaySelectionResult.Id = 30;
            this.chkDisplaySelectionResult.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkDisplaySelectionResult.ImageOptions.Image")));
            this.chkDisplaySelectionResult.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkDisplaySelectionResult.ImageOptions.LargeImage")));
            this.chkDisplaySelectionResult.Name = "chkDisplaySelectionResult";
            this.chkDisplaySelectionResult.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkDisplaySelectionResult.Tag = "ID0101064";
            this.chkDisplaySelectionResult.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDisplaySelectionResult_CheckedChanged);
            // 
            // chkDisplayCalculationResult
            // 
            this.chkDisplayCalculationResult.Caption = "Calculation result";
            this.chkDisplayCalculationResult.GroupIndex = 4;
            this.chkDisplayCalculationResult.Id = 31;
            this.chkDisplayCalculationResult.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkDisplayCalculationResult.ImageOptions.Image")));
            this.chkDisplayCalculationResult.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("chkDisplayCalculationResult.ImageOptions.LargeImage")));
            this.chkDisplayCalculationResult.Name = "chkDisplayCalculationResult";
            this.chkDisplayCalculationResult.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkDisplayCalculationResult.Tag = "ID0101065";
            this.chkDisplayCalculationResult.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDisplayCalculationResult_CheckedChanged);
            // 
            // btnDisplayChart
            // 
            this.btnDisplayChart.Caption = "Characteristic curve";
            this.btnDisplayChart.Id = 32;
            this.btnDisplayChart.ImageOptions.Image = global::TelroVia.Properties.Resources.Curves32x32;
            this.btnDisplayChart.Name = "btnDisplayChart";
            this.btnDisplayChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnDisplayChart.Tag = "ID0101066";
            this.btnDisplayChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDisplayChart_ItemClick);
            // 
            // chkFullReport
            // 
            this.chkFullReport.BindableChecked = true;
            this.chkFullReport.Caption = "Full Report";
            this.chkFullReport.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkFullReport.Checked = true;
            this.chkFullReport.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.chkFullReport.GroupIndex = 5;
            this.chkFullReport.Id = 33;
            this.chkFullReport.Name = "chkFullReport";
            this.chkFullReport.Tag = "ID0101045";
            this.chkFullReport.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkFullReport_CheckedChanged);
            // 
            // chkReportShortCircuit
            // 
            this.chkReportShortCircuit.Caption = "Short Circuit";
            this.chkReportShortCircuit.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkReportShortCircuit.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
            this.chkReportShortCircuit.GroupIndex = 5;
            this.chkReportShortCircuit.Id = 34;
            this.chkReportShortCircuit.Name = "chkReportShortCircuit";
            this.chkReportShortCircuit.Tag = "ID0101046";
            this.chkReportShortCircuit.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkReportShortCircuit_CheckedChanged);
            // 
            // btnReportGenerate
            // 
            this.btnReportGenerate.Caption = "Generate";
            this.btnReportGenerate.Id = 36;
            this.btnReportGenerate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReportGenerate.ImageOptions.Image")));
            this.btnReportGenerate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnReportGenerate.ImageOptions.LargeImage")));
            this.btnReportGenerate.Name = "btnReportGenerate";
            this.btnReportGenerate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnReportGenerate.Tag = "ID0101048";
            this.btnReportGenerate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportGenerate_ItemClick);
            // 
            // btnDiagramPrint
            // 
            this.btnDiagramPrint.Caption = "Diagram Print";
            this.btnDiagramPrint.Id = 37;
            this.btnDiagramPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDiagramPrint.ImageOptions.Image")));
            this.btnDiagramPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDiagramPrint.ImageOptions.LargeImage")));
            this.btnDiagramPrint.Name = "btnDiagramPrint";
            this.btnDiagramPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnDiagramPrint.Tag = "ID0101080";
            this.btnDiagramPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDiagramPring_ItemClick);
            // 
            // barChartPrint
            // 
            this.barChartPrint.Caption = "ChartPrint";
            this.barChartPrint.Id = 38;
            this.barChartPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barChartPrint.ImageOptions.Image")));
            this.barChartPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barChartPrint.ImageOptions.LargeImage")));
            this.barChartPrint.Name = "barChartPrint";
            this.barChartPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barChartPrint.Tag = "ID0101092";
            this.barChartPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChartPrint_ItemClick);
            // 
            // chkDisplayVoltageDropResult
            // 
            this.chkDisplayVoltageDropResult.Caption = "Voltage drop result";
            this.chkDisplayVoltageDropResult.GroupIndex = 4;
            this.chkDisplayVoltageDropResult.Id = 39;
            this.chkDisplayVoltageDropResult.ImageOptions.Image = global::TelroVia.Properties.Resources.unlike_16x16;
            this.chkDisplayVoltageDropResult.ImageOptions.LargeImage = global::TelroVia.Properties.Resources.unlike_32x32;
            this.chkDisplayVoltageDropResult.Name = "chkDisplayVoltageDropResult";
            this.chkDisplayVoltageDropResult.Tag = "ID0101079";
            this.chkDisplayVoltageDropResult.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDisplayVoltageDropResult_CheckedChanged);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 44;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // mnuCascade
            // 
            this.mnuCascade.Caption = "Cascade\r\nBreaking";
            this.mnuCascade.Id = 45;
            this.mnuCascade.ImageOptions.Image = global::TelroVia.Properties.Resources.ICON_CASCADE_64x64;
            this.mnuCascade.ImageOptions.LargeImage = global::TelroVia.Properties.Resources.ICON_CASCADE_64x64;
            this.mnuCascade.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barCascadeSetting, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCascadeClear)});
            this.mnuCascade.Name = "mnuCascade";
            this.mnuCascade.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.mnuCascade.Tag = "ID0101405";
            // 
            // barCascadeSetting
            // 
            this.barCascadeSetting.Caption = "Setting";
            this.barCascadeSetting.Id = 46;
            this.barCascadeSetting.ImageOptions.Image = global::TelroVia.Properties.Resources.ICON_CASCADE_LOCK_32x32;
            this.barCascadeSetting.Name = "barCascadeSetting";
            this.barCascadeSetting.Tag = "ID0101406";
            this.barCascadeSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCascadeSetting_ItemClick);
            // 
            // barCascadeClear
            // 
            this.barCascadeClear.Caption = "Clear";
            this.barCascadeClear.Id = 47;
            this.barCascadeClear.ImageOptions.DisabledImage = global::TelroVia.Properties.Resources.ICON_CASCADE_UNLOCK_32x32;
            this.barCascadeClear.ImageOptions.Image = global::TelroVia.Properties.Resources.ICON_CASCADE_UNLOCK_32x32;
            this.barCascadeClear.Name = "barCascadeClear";
            this.barCascadeClear.Tag = "ID0101407";
            this.barCascadeClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCascadeClear_ItemClick);
            // 
            // barSelective
            // 
            this.barSelective.Caption = "Selective\r\nBreaking";
            this.barSelective.Id = 48;
            this.barSelective.ImageOptions.LargeImage = global::TelroVia.Properties.Resources.ICON_SELECTIVE_64x64;
            this.barSelective.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSelectiveSetting, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSelectiveClear)});
            this.barSelective.Name = "barSelective";
            this.barSelective.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barSelective.Tag = "ID0101402";
            // 
            // barSelectiveSetting
            // 
            this.barSelectiveSetting.Caption = "Setting";
            this.barSelectiveSetting.Id = 49;
            this.barSelectiveSetting.ImageOptions.DisabledImage = global::TelroVia.Properties.Resources.ICON_SELECTIVE_LOCK_32x32;
            this.barSelectiveSetting.ImageOptions.Image = global::TelroVia.Properties.Resources.ICON_SELECTIVE_LOCK_32x32;
            this.barSelectiveSetting.Name = "barSelectiveSetting";
            this.barSelectiveSetting.Tag = "ID0101403";
            this.barSelectiveSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSelectiveSetting_ItemClick);
            // 
            // barSelectiveClear
            // 
            this.barSelectiveClear.Caption = "Clear";
            this.barSelectiveClear.Id = 50;
            this.barSelectiveClear.ImageOptions.DisabledImage = global::TelroVia.Properties.Resources.ICON_SELECTIVE_UNLOCK_32x32;
            this.barSelectiveClear.ImageOptions.Image = global::TelroVia.Properties.Resources.ICON_SELECTIVE_UNLOCK_32x32;
            this.barSelectiveClear.Name = "barSelectiveClear";
            this.barSelectiveClear.Tag = "ID0101404";
            this.barSelectiveClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSelectiveClear_ItemClick);
            // 
            // rbnPageProject
            // 
            this.rbnPageProject.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupProjectFile});
            this.rbnPageProject.Name = "rbnPageProject";
            this.rbnPageProject.Tag = "ID0101001";
            this.rbnPageProject.Text = "Project";
            // 
            // ribbonPageGroupProjectFile
            // 
            this.ribbonPageGroupProjectFile.AllowMinimize = false;
            this.ribbonPageGroupProjectFile.ItemLinks.Add(this.btnCloseProject);
            this.ribbonPageGroupProjectFile.ItemLinks.Add(this.btnSaveProject);
            this.ribbonPageGroupProjectFile.ItemLinks.Add(this.btnEditProject, true);
            this.ribbonPageGroupProjectFile.Name = "ribbonPageGroupProjectFile";
            this.ribbonPageGroupProjectFile.ShowCaptionButton = false;
            // 
            // rbnPageDesign
            // 
            this.rbnPageDesign.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDesignPage,
            this.ribbonPageGroupDesignNavi,
            this.ribbonPageGroupDesignEdit,
            this.ribbonPageGroupDesignCalc,
            this.ribbonPageGroupDisp,
            this.ribbonPageGroupBreaking,
            this.ribbonPageGroupCurves,
            this.ribbonPageGroupReportOption});
            this.rbnPageDesign.Name = "rbnPageDesign";
            this.rbnPageDesign.Tag = "ID0101007";
            this.rbnPageDesign.Text = "Design";
            // 
            // ribbonPageGroupDesignPage
            // 
            this.ribbonPageGroupDesignPage.ItemLinks.Add(this.mnuPageSize);
            this.ribbonPageGroupDesignPage.ItemLinks.Add(this.mnuOrientation);
            this.ribbonPageGroupDesignPage.ItemLinks.Add(this.chkShowGrid);
            this.ribbonPageGroupDesignPage.ItemLinks.Add(this.chkShowRuler);
            this.ribbonPageGroupDesignPage.ItemLinks.Add(this.chkShowPagebreak);
            this.ribbonPageGroupDesignPage.Name = "ribbonPageGroupDesignPage";
            this.ribbonPageGroupDesignPage.ShowCaptionButton = false;
            this.ribbonPageGroupDesignPage.Tag = "ID0101009";
            this.ribbonPageGroupDesignPage.Text = "Page Setting";
            // 
            // ribbonPageGroupDesignNavi
            // 
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.btnZoomIn);
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.btnZoomOut);
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.btnZoomOriginalScale);
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.btnFitToPage);
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.btnFitToWidth);
            this.ribbonPageGroupDesignNavi.ItemLinks.Add(this.chkPantool);
            this.ribbonPageGroupDesignNavi.Name = "ribbonPageGroupDesignNavi";
            this.ribbonPageGroupDesignNavi.ShowCaptionButton = false;
            this.ribbonPageGroupDesignNavi.Tag = "ID0101017";
            this.ribbonPageGroupDesignNavi.Text = "Navigation";
            // 
            // ribbonPageGroupDesignEdit
            // 
            this.ribbonPageGroupDesignEdit.ItemLinks.Add(this.btnPaste);
            this.ribbonPageGroupDesignEdit.ItemLinks.Add(this.btnCopy);
            this.ribbonPageGroupDesignEdit.Name = "ribbonPageGroupDesignEdit";
            this.ribbonPageGroupDesignEdit.ShowCaptionButton = false;
            this.ribbonPageGroupDesignEdit.Tag = "ID0101024";
            this.ribbonPageGroupDesignEdit.Text = "Edit";
            // 
            // ribbonPageGroupDesignCalc
            // 
            this.ribbonPageGroupDesignCalc.ItemLinks.Add(this.chkIcu);
            this.ribbonPageGroupDesignCalc.ItemLinks.Add(this.chkIcs);
            this.ribbonPageGroupDesignCalc.Name = "ribbonPageGroupDesignCalc";
            this.ribbonPageGroupDesignCalc.ShowCaptionButton = false;
            this.ribbonPageGroupDesignCalc.Tag = "ID0101032";
            this.ribbonPageGroupDesignCalc.Text = "Model selection";
            // 
            // ribbonPageGroupDisp
            // 
            this.ribbonPageGroupDisp.ItemLinks.Add(this.chkDisplayValue);
            this.ribbonPageGroupDisp.ItemLinks.Add(this.chkDisplaySelectionResult);
            this.ribbonPageGroupDisp.ItemLinks.Add(this.chkDisplayCalculationResult);
            this.ribbonPageGroupDisp.ItemLinks.Add(this.chkDisplayVoltageDropResult);
            this.ribbonPageGroupDisp.Name = "ribbonPageGroupDisp";
            this.ribbonPageGroupDisp.ShowCaptionButton = false;
            this.ribbonPageGroupDisp.Tag = "ID0101067";
            this.ribbonPageGroupDisp.Text = "Display change";
            // 
            // ribbonPageGroupBreaking
            // 
            this.ribbonPageGroupBreaking.ItemLinks.Add(this.barSelective);
            this.ribbonPageGroupBreaking.ItemLinks.Add(this.mnuCascade);
            this.ribbonPageGroupBreaking.Name = "ribbonPageGroupBreaking";
            this.ribbonPageGroupBreaking.ShowCaptionButton = false;
            this.ribbonPageGroupBreaking.Tag = "ID0101401";
            this.ribbonPageGroupBreaking.Text = "Combinations Breaking";
            // 
            // ribbonPageGroupCurves
            // 
            this.ribbonPageGroupCurves.ItemLinks.Add(this.btnDisplayChart);
            this.ribbonPageGroupCurves.Name = "ribbonPageGroupCurves";
            this.ribbonPageGroupCurves.ShowCaptionButton = false;
            this.ribbonPageGroupCurves.Tag = "";
            // 
            // ribbonPageGroupReportOption
            // 
            this.ribbonPageGroupReportOption.ItemLinks.Add(this.chkFullReport);
            this.ribbonPageGroupReportOption.ItemLinks.Add(this.chkReportShortCircuit);
            this.ribbonPageGroupReportOption.ItemLinks.Add(this.btnReportGenerate);
            this.ribbonPageGroupReportOption.ItemLinks.Add(this.btnDiagramPrint);
            this.ribbonPageGroupReportOption.ItemLinks.Add(this.barChartPrint);
            this.ribbonPageGroupReportOption.Name = "ribbonPageGroupReportOption";
            this.ribbonPageGroupReportOption.ShowCaptionButton = false;
            this.ribbonPageGroupReportOption.Tag = "ID0101044";
            this.ribbonPageGroupReportOption.Text = "Report";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.docTabPanel,
            this.dockPanelAlarms,
            this.dockPanelToolbox});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            this.dockManager.PopupMenuShowing += new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(this.dockManager_PopupMenuShowing);
            // 
            // docTabPanel
            // 
            this.docTabPanel.ActiveChild = this.dockProperties;
            this.docTabPanel.Controls.Add(this.dockProperties);
            this.docTabPanel.Controls.Add(this.dockCharts);
            this.docTabPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.docTabPanel.FloatVertical = true;
            this.docTabPanel.ID = new System.Guid("db96c7cf-b853-4445-bb78-07f4fae9bab2");
            this.docTabPanel.Location = new System.Drawing.Point(1402, 147);
            this.docTabPanel.Name = "docTabPanel";
            this.docTabPanel.OriginalSize = new System.Drawing.Size(508, C_LEGEND_WIDTH);
            this.docTabPanel.Size = new System.Drawing.Size(508, 823);
            this.docTabPanel.Tabbed = true;
            this.docTabPanel.Text = "docTabPanel";
            // 
            // dockProperties
            // 
            this.dockProperties.Controls.Add(this.dockPanel2_Container);
            this.dockProperties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockProperties.FloatVertical = true;
            this.dockProperties.ID = new System.Guid("93828924-e13a-428c-958d-617e4b55ce2d");
            this.dockProperties.Location = new System.Drawing.Point(5, 23);
            this.dockProperties.Name = "dockProperties";
            this.dockProperties.OriginalSize = new System.Drawing.Size(499, 768);
            this.dockProperties.Size = new System.Drawing.Size(499, 768);
            this.dockProperties.Tag = "ID0101060";
            this.dockProperties.Text = "Properties";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.grdProperties);
            this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(499, 768);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // grdProperties
            // 
            this.grdProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProperties.Location = new System.Drawing.Point(0, 0);
            this.grdProperties.MainView = this.grdViewPro;
            this.grdProperties.MenuManager = ribbonControl;
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditLock,
            this.repositoryItemPictureEdit});
            this.grdProperties.Size = new System.Drawing.Size(499, 768);
            this.grdProperties.TabIndex = 0;
            this.grdProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewPro});
            // 
            // grdViewPro
            // 
            this.grdViewPro.ActiveFilterEnabled = false;
            this.grdViewPro.Appearance.GroupPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdViewPro.Appearance.GroupPanel.Options.UseFont = true;
            this.grdViewPro.Appearance.GroupRow.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdViewPro.Appearance.GroupRow.Options.UseFont = true;
            this.grdViewPro.Appearance.HeaderPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdViewPro.Appearance.HeaderPanel.Options.UseFont = true;
            this.grdViewPro.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColumnProLock,
            this.grdColNameOfPropertieName,
            this.grdColNameOfPropertieValue,
            this.grdColNameOfPropertieUnit});
            this.grdViewPro.GridControl = this.grdProperties;
            this.grdViewPro.GroupFormat = "[#image]{1} {2}";
            this.grdViewPro.Name = "grdViewPro";
            this.grdViewPro.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewPro.OptionsCustomization.AllowFilter = false;
            this.grdViewPro.OptionsView.RowAutoHeight = true;
            this.grdViewPro.OptionsView.ShowGroupPanel = false;
            this.grdViewPro.OptionsView.ShowIndicator = false;
            this.grdViewPro.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewPro_CustomRowCellEdit);
            this.grdViewPro.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdView_PopupMenuShowing);
            this.grdViewPro.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewPro_CellValueChanged);
            this.grdViewPro.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewPro_CellValueChanging);
            // 
            // grdColumnProLock
            // 
            this.grdColumnProLock.ColumnEdit = this.repositoryItemCheckEditLock;
            this.grdColumnProLock.FieldName = C_COLMN_NAME_OF_PARAM_LOCK;
            this.grdColumnProLock.MaxWidth = 20;
            this.grdColumnProLock.Name = "grdColumnProLock";
            this.grdColumnProLock.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.AllowMove = false;
            this.grdColumnProLock.OptionsColumn.AllowSize = false;
            this.grdColumnProLock.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColumnProLock.OptionsColumn.FixedWidth = true;
            this.grdColumnProLock.Visible = true;
            this.grdColumnProLock.VisibleIndex = 0;
            this.grdColumnProLock.Width = 20;
            // 
            // repositoryItemCheckEditLock
            // 
            this.repositoryItemCheckEditLock.AutoHeight = false;
            this.repositoryItemCheckEditLock.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.repositoryItemCheckEditLock.Name = "repositoryItemCheckEditLock";
            this.repositoryItemCheckEditLock.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEditLock.PictureChecked")));
            // 
            // grdColNameOfPropertieName
            // 
            this.grdColNameOfPropertieName.Caption = "Name";
            this.grdColNameOfPropertieName.FieldName = "Name";
            this.grdColNameOfPropertieName.Name = "grdColNameOfPropertieName";
            this.grdColNameOfPropertieName.OptionsColumn.AllowEdit = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowFocus = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieName.OptionsColumn.ReadOnly = true;
            this.grdColNameOfPropertieName.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfPropertieName.OptionsFilter.AllowFilter = false;
            this.grdColNameOfPropertieName.Tag = "ID0101073";
            this.grdColNameOfPropertieName.Visible = true;
            this.grdColNameOfPropertieName.VisibleIndex = 1;
            this.grdColNameOfPropertieName.Width = 130;
            // 
            // grdColNameOfPropertieValue
            // 
            this.grdColNameOfPropertieValue.Caption = "Value";
            this.grdColNameOfPropertieValue.FieldName = "Value";
            this.grdColNameOfPropertieValue.Name = "grdColNameOfPropertieValue";
            this.grdColNameOfPropertieValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieValue.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfPropertieValue.OptionsFilter.AllowFilter = false;
            this.grdColNameOfPropertieValue.Tag = "ID0101074";
            this.grdColNameOfPropertieValue.Visible = true;
            this.grdColNameOfPropertieValue.VisibleIndex = 2;
            this.grdColNameOfPropertieValue.Width = C_LEGEND_WIDTH;
            // 
            // grdColNameOfPropertieUnit
            // 
            this.grdColNameOfPropertieUnit.Caption = "Unit";
            this.grdColNameOfPropertieUnit.ColumnEdit = this.repositoryItemPictureEdit;
            this.grdColNameOfPropertieUnit.FieldName = "Unit";
            this.grdColNameOfPropertieUnit.Name = "grdColNameOfPropertieUnit";
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowEdit = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowFocus = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowMove = false;
            this.grdColNameOfPropertieUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfPropertieUnit.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfPropertieUnit.OptionsFilter.AllowFilter = false;
            this.grdColNameOfPropertieUnit.Tag = "ID0101075";
            this.grdColNameOfPropertieUnit.Visible = true;
            this.grdColNameOfPropertieUnit.VisibleIndex = 3;
            this.grdColNameOfPropertieUnit.Width = 130;
            // 
            // repositoryItemPictureEdit
            // 
            this.repositoryItemPictureEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("repositoryItemPictureEdit.Appearance.Image")));
            this.repositoryItemPictureEdit.Appearance.Options.UseImage = true;
            this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
            this.repositoryItemPictureEdit.Tag = "";
            // 
            // dockCharts
            // 
            this.dockCharts.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.dockCharts.Appearance.Options.UseFont = true;
            this.dockCharts.Controls.Add(this.controlContainer1);
            this.dockCharts.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockCharts.FloatVertical = true;
            this.dockCharts.ID = new System.Guid("b07b1cec-6f73-4721-aa92-e123dbdd25ea");
            this.dockCharts.Location = new System.Drawing.Point(5, 23);
            this.dockCharts.Name = "dockCharts";
            this.dockCharts.OriginalSize = new System.Drawing.Size(499, 768);
            this.dockCharts.Size = new System.Drawing.Size(499, 768);
            this.dockCharts.Tag = "ID0101062";
            this.dockCharts.Text = "Charts";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.sccChartSplitContainer);
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(499, 768);
            this.controlContainer1.TabIndex = 0;
            // 
            // sccChartSplitContainer
            // 
            this.sccChartSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccChartSplitContainer.Horizontal = false;
            this.sccChartSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.sccChartSplitContainer.Name = "sccChartSplitContainer";
            this.sccChartSplitContainer.Panel1.Controls.Add(this.panelControl1);
            this.sccChartSplitContainer.Panel1.Text = "Panel1";
            this.sccChartSplitContainer.Panel2.Controls.Add(this.grdChartParam);
            this.sccChartSplitContainer.Panel2.Text = "Panel2";
            this.sccChartSplitContainer.Size = new System.Drawing.Size(499, 768);
            this.sccChartSplitContainer.SplitterPosition = 500;
            this.sccChartSplitContainer.TabIndex = 0;
            this.sccChartSplitContainer.Text = "splContainerCharts";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chtCharacteristicCurve);
            this.panelControl1.Controls.Add(this.cmbMaxScale);
            this.panelControl1.Controls.Add(this.cmbMinScale);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.lblCurrentScale);
            this.panelControl1.Controls.Add(this.lblReferenceVoltage);
            this.panelControl1.Controls.Add(this.cmbCurrentVoltage);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(499, 500);
            this.panelControl1.TabIndex = 0;
            // 
            // chtCharacteristicCurve
            // 
            this.chtCharacteristicCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chtCharacteristicCurve.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            this.chtCharacteristicCurve.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.chtCharacteristicCurve.DataBindings = null;
            xyDiagram3.AxisX.AutoScaleBreaks.MaxCount = 10;
            xyDiagram3.AxisX.GridLines.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xyDiagram3.AxisX.GridLines.MinorColor = System.Drawing.Color.Silver;
            xyDiagram3.AxisX.GridLines.MinorVisible = true;
            xyDiagram3.AxisX.GridLines.Visible = true;
            xyDiagram3.AxisX.Logarithmic = true;
            xyDiagram3.AxisX.MinorCount = 8;
            xyDiagram3.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisX.Title.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            xyDiagram3.AxisX.Title.Text = "Current (A)";
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.VisualRange.Auto = false;
            xyDiagram3.AxisX.VisualRange.MaxValueSerializable = "10000";
            xyDiagram3.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram3.AxisX.WholeRange.Auto = false;
            xyDiagram3.AxisX.WholeRange.MaxValueSerializable = "10000";
            xyDiagram3.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram3.AxisY.GridLines.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            xyDiagram3.AxisY.GridLines.MinorColor = System.Drawing.Color.DarkGray;
            xyDiagram3.AxisY.GridLines.MinorVisible = true;
            xyDiagram3.AxisY.Label.Border.Color = System.Drawing.Color.Transparent;
            xyDiagram3.AxisY.Label.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.AxisY.Logarithmic = true;
            xyDiagram3.AxisY.MinorCount = 8;
            xyDiagram3.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram3.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.AxisY.Title.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            xyDiagram3.AxisY.Title.Text = "Time (s)";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.Default;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.VisualRange.Auto = false;
            xyDiagram3.AxisY.VisualRange.MaxValueSerializable = "10000";
            xyDiagram3.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram3.AxisY.WholeRange.Auto = false;
            xyDiagram3.AxisY.WholeRange.MaxValueSerializable = "10000";
            xyDiagram3.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.EnableAxisYScrolling = true;
            xyDiagram3.EnableAxisYZooming = true;
            xyDiagram3.PaneLayoutDirection = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            xyDiagram3.ZoomingOptions.AxisXMaxZoomPercent = 40000D;
            xyDiagram3.ZoomingOptions.AxisYMaxZoomPercent = 40000D;
            xyDiagram3.ZoomingOptions.UseKeyboardWithMouse = false;
            xyDiagram3.ZoomingOptions.UseTouchDevice = false;
            this.chtCharacteristicCurve.Diagram = xyDiagram3;
            this.chtCharacteristicCurve.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chtCharacteristicCurve.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            this.chtCharacteristicCurve.Legend.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtCharacteristicCurve.Legend.ItemVisibilityMode = DevExpress.XtraCharts.LegendItemVisibilityMode.All;
            this.chtCharacteristicCurve.Legend.MarkerSize = new System.Drawing.Size(20, 14);
            this.chtCharacteristicCurve.Legend.Name = "Default Legend";
            this.chtCharacteristicCurve.Legend.VerticalIndent = 5;
            this.chtCharacteristicCurve.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chtCharacteristicCurve.Location = new System.Drawing.Point(6, 32);
            this.chtCharacteristicCurve.Name = "chtCharacteristicCurve";
            series16.Name = "CB1(NF630-WS)";
            splineSeriesView15.LineTensionPercent = 50;
            series16.View = splineSeriesView15;
            this.chtCharacteristicCurve.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series16};
            this.chtCharacteristicCurve.SeriesTemplate.LegendName = "Default Legend";
            this.chtCharacteristicCurve.Size = new System.Drawing.Size(489, 464);
            this.chtCharacteristicCurve.SmallChartText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtCharacteristicCurve.SmallChartText.Text = "";
            this.chtCharacteristicCurve.TabIndex = 16;
            this.chtCharacteristicCurve.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chtCharacteristicCurve_ObjectSelected);
            this.chtCharacteristicCurve.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chtCharacteristicCurve_CustomDrawSeries);
            this.chtCharacteristicCurve.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chtCharacteristicCurve_Zoom);
            this.chtCharacteristicCurve.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chtCharacteristicCurve_KeyUpDown);
            this.chtCharacteristicCurve.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chtCharacteristicCurve_KeyUpDown);
            this.chtCharacteristicCurve.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chtCharacteristicCurve_MouseMove);
            this.chtCharacteristicCurve.Resize += new System.EventHandler(this.chtCharacteristicCurve_Resize);
            // 
            // cmbMaxScale
            // 
            this.cmbMaxScale.EditValue = C_CURRENT_X_SCALE_MAX_DEFAULT;
            this.cmbMaxScale.Location = new System.Drawing.Point(414, 8);
            this.cmbMaxScale.MenuManager = ribbonControl;
            this.cmbMaxScale.Name = "cmbMaxScale";
            this.cmbMaxScale.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMaxScale.Properties.Appearance.Options.UseFont = true;
            this.cmbMaxScale.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMaxScale.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbMaxScale.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMaxScale.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbMaxScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMaxScale.Properties.Items.AddRange(new object[] {
            "10000",
            C_CURRENT_X_SCALE_MAX_DEFAULT,
            "1000000"});
            this.cmbMaxScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMaxScale.Size = new System.Drawing.Size(80, 18);
            this.cmbMaxScale.TabIndex = 15;
            this.cmbMaxScale.SelectedIndexChanged += new System.EventHandler(this.cmbMaxScale_SelectedIndexChanged);
            // 
            // cmbMinScale
            // 
            this.cmbMinScale.EditValue = "1";
            this.cmbMinScale.Location = new System.Drawing.Point(310, 8);
            this.cmbMinScale.MenuManager = ribbonControl;
            this.cmbMinScale.Name = "cmbMinScale";
            this.cmbMinScale.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMinScale.Properties.Appearance.Options.UseFont = true;
            this.cmbMinScale.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMinScale.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbMinScale.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbMinScale.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbMinScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMinScale.Properties.Items.AddRange(new object[] {
            "0.1",
            "1",
            "10",
            "100",
            "1000"});
            this.cmbMinScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbMinScale.Size = new System.Drawing.Size(80, 18);
            this.cmbMinScale.TabIndex = 14;
            this.cmbMinScale.SelectedIndexChanged += new System.EventHandler(this.cmbMinScale_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(390, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 18);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Tag = "ID0101087";
            this.labelControl3.Text = "～";
            // 
            // lblCurrentScale
            // 
            this.lblCurrentScale.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblCurrentScale.Appearance.Options.UseFont = true;
            this.lblCurrentScale.Appearance.Options.UseTextOptions = true;
            this.lblCurrentScale.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCurrentScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCurrentScale.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblCurrentScale.Location = new System.Drawing.Point(202, 8);
            this.lblCurrentScale.Name = "lblCurrentScale";
            this.lblCurrentScale.Size = new System.Drawing.Size(102, 18);
            this.lblCurrentScale.TabIndex = 12;
            this.lblCurrentScale.Tag = "ID0101086";
            this.lblCurrentScale.Text = "電流スケール";
            // 
            // lblReferenceVoltage
            // 
            this.lblReferenceVoltage.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReferenceVoltage.Appearance.Options.UseFont = true;
            this.lblReferenceVoltage.Appearance.Options.UseTextOptions = true;
            this.lblReferenceVoltage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReferenceVoltage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblReferenceVoltage.Location = new System.Drawing.Point(7, 8);
            this.lblReferenceVoltage.Name = "lblReferenceVoltage";
            this.lblReferenceVoltage.Size = new System.Drawing.Size(103, 18);
            this.lblReferenceVoltage.TabIndex = 11;
            this.lblReferenceVoltage.Tag = "ID0101085";
            this.lblReferenceVoltage.Text = "基準電圧";
            // 
            // cmbCurrentVoltage
            // 
            this.cmbCurrentVoltage.EditValue = "123456";
            this.cmbCurrentVoltage.Location = new System.Drawing.Point(116, 8);
            this.cmbCurrentVoltage.MenuManager = ribbonControl;
            this.cmbCurrentVoltage.Name = "cmbCurrentVoltage";
            this.cmbCurrentVoltage.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCurrentVoltage.Properties.Appearance.Options.UseFont = true;
            this.cmbCurrentVoltage.Properties.AppearanceDropDown.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCurrentVoltage.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCurrentVoltage.Properties.AppearanceFocused.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.cmbCurrentVoltage.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbCurrentVoltage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCurrentVoltage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCurrentVoltage.Size = new System.Drawing.Size(80, 18);
            this.cmbCurrentVoltage.TabIndex = 10;
            this.cmbCurrentVoltage.SelectedIndexChanged += new System.EventHandler(this.cmbCurrentVoltage_SelectedIndexChanged);
            // 
            // grdChartParam
            // 
            this.grdChartParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdChartParam.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdChartParam.Location = new System.Drawing.Point(0, 0);
            this.grdChartParam.MainView = this.grdViewChart;
            this.grdChartParam.MenuManager = ribbonControl;
            this.grdChartParam.Name = "grdChartParam";
            this.grdChartParam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox,
            this.repositoryItemButtonEditUp,
            this.repositoryItemButtonEditDown,
            this.repositoryItemImageComboBoxLineStyle,
            this.repositoryItemImageComboBoxLineWeight,
            this.repositoryItemColorEditLineColor});
            this.grdChartParam.Size = new System.Drawing.Size(499, 263);
            this.grdChartParam.TabIndex = 1;
            this.grdChartParam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewChart});
            // 
            // grdViewChart
            // 
            this.grdViewChart.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdViewChart.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grdViewChart.Appearance.GroupPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdViewChart.Appearance.GroupPanel.Options.UseFont = true;
            this.grdViewChart.Appearance.GroupRow.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdViewChart.Appearance.GroupRow.Options.UseFont = true;
            this.grdViewChart.Appearance.HeaderPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdViewChart.Appearance.HeaderPanel.Options.UseFont = true;
            this.grdViewChart.AppearancePrint.EvenRow.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdViewChart.AppearancePrint.EvenRow.Options.UseFont = true;
            this.grdViewChart.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColNameOfName,
            this.grdColNameOfDown,
            this.grdColNameOfValue,
            this.grdColNameOfUp});
            this.grdViewChart.GridControl = this.grdChartParam;
            this.grdViewChart.Name = "grdViewChart";
            this.grdViewChart.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsBehavior.AllowGroupExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsBehavior.AllowPartialGroups = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsBehavior.AllowSortAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewChart.OptionsCustomization.AllowFilter = false;
            this.grdViewChart.OptionsCustomization.AllowGroup = false;
            this.grdViewChart.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewChart.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdViewChart.OptionsMenu.EnableColumnMenu = false;
            this.grdViewChart.OptionsPrint.EnableAppearanceEvenRow = true;
            this.grdViewChart.OptionsSelection.UseIndicatorForSelection = false;
            this.grdViewChart.OptionsView.ShowGroupPanel = false;
            this.grdViewChart.OptionsView.ShowIndicator = false;
            this.grdViewChart.RowHeight = 30;
            this.grdViewChart.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdViewChart_CellClick);
            this.grdViewChart.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewChart_CustomRowCellEdit);
            this.grdViewChart.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewChart_CellValueChanged);
            this.grdViewChart.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewChart_CellValueChanging);
            // 
            // grdColNameOfName
            // 
            this.grdColNameOfName.AppearanceCell.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdColNameOfName.AppearanceCell.Options.UseFont = true;
            this.grdColNameOfName.AppearanceHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdColNameOfName.AppearanceHeader.Options.UseFont = true;
            this.grdColNameOfName.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColNameOfName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColNameOfName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.grdColNameOfName.Caption = "項目名";
            this.grdColNameOfName.FieldName = "Name";
            this.grdColNameOfName.MinWidth = C_MAX_COPY_COUNT;
            this.grdColNameOfName.Name = "grdColNameOfName";
            this.grdColNameOfName.OptionsColumn.AllowEdit = false;
            this.grdColNameOfName.OptionsColumn.AllowFocus = false;
            this.grdColNameOfName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfName.OptionsColumn.AllowMove = false;
            this.grdColNameOfName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfName.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfName.Tag = "ID0101088";
            this.grdColNameOfName.Visible = true;
            this.grdColNameOfName.VisibleIndex = 0;
            this.grdColNameOfName.Width = 236;
            // 
            // grdColNameOfDown
            // 
            this.grdColNameOfDown.AppearanceCell.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdColNameOfDown.AppearanceCell.Options.UseFont = true;
            this.grdColNameOfDown.AppearanceCell.Options.UseTextOptions = true;
            this.grdColNameOfDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColNameOfDown.AppearanceHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdColNameOfDown.AppearanceHeader.Options.UseFont = true;
            this.grdColNameOfDown.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColNameOfDown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColNameOfDown.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.grdColNameOfDown.Caption = "－";
            this.grdColNameOfDown.ColumnEdit = this.repositoryItemButtonEditDown;
            this.grdColNameOfDown.FieldName = C_CHART_PARAM_FILELD_NAME_DOWN;
            this.grdColNameOfDown.MaxWidth = 50;
            this.grdColNameOfDown.MinWidth = 50;
            this.grdColNameOfDown.Name = "grdColNameOfDown";
            this.grdColNameOfDown.OptionsColumn.AllowEdit = false;
            this.grdColNameOfDown.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfDown.OptionsColumn.AllowMove = false;
            this.grdColNameOfDown.OptionsColumn.AllowSize = false;
            this.grdColNameOfDown.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfDown.OptionsColumn.FixedWidth = true;
            this.grdColNameOfDown.OptionsColumn.ReadOnly = true;
            this.grdColNameOfDown.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfDown.Tag = "ID0101089";
            this.grdColNameOfDown.Visible = true;
            this.grdColNameOfDown.VisibleIndex = 1;
            this.grdColNameOfDown.Width = 50;
            // 
            // repositoryItemButtonEditDown
            // 
            this.repositoryItemButtonEditDown.AutoHeight = false;
            this.repositoryItemButtonEditDown.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEditDown.Name = "repositoryItemButtonEditDown";
            this.repositoryItemButtonEditDown.ReadOnly = true;
            this.repositoryItemButtonEditDown.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // grdColNameOfValue
            // 
            this.grdColNameOfValue.AppearanceCell.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdColNameOfValue.AppearanceCell.Options.UseFont = true;
            this.grdColNameOfValue.AppearanceHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdColNameOfValue.AppearanceHeader.Options.UseFont = true;
            this.grdColNameOfValue.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColNameOfValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColNameOfValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.grdColNameOfValue.Caption = "設定値";
            this.grdColNameOfValue.ColumnEdit = this.repositoryItemComboBox;
            this.grdColNameOfValue.FieldName = "Value";
            this.grdColNameOfValue.MinWidth = 70;
            this.grdColNameOfValue.Name = "grdColNameOfValue";
            this.grdColNameOfValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfValue.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfValue.Tag = "ID0101090";
            this.grdColNameOfValue.Visible = true;
            this.grdColNameOfValue.VisibleIndex = 2;
            this.grdColNameOfValue.Width = 161;
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.AutoHeight = false;
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox.Items.AddRange(new object[] {
            "ON",
            "OFF"});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // grdColNameOfUp
            // 
            this.grdColNameOfUp.AppearanceCell.Options.UseTextOptions = true;
            this.grdColNameOfUp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColNameOfUp.AppearanceHeader.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdColNameOfUp.AppearanceHeader.Options.UseFont = true;
            this.grdColNameOfUp.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColNameOfUp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColNameOfUp.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.grdColNameOfUp.Caption = "＋";
            this.grdColNameOfUp.ColumnEdit = this.repositoryItemButtonEditUp;
            this.grdColNameOfUp.FieldName = C_CHART_PARAM_FILELD_NAME_UP;
            this.grdColNameOfUp.MaxWidth = 50;
            this.grdColNameOfUp.MinWidth = 50;
            this.grdColNameOfUp.Name = "grdColNameOfUp";
            this.grdColNameOfUp.OptionsColumn.AllowEdit = false;
            this.grdColNameOfUp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfUp.OptionsColumn.AllowMove = false;
            this.grdColNameOfUp.OptionsColumn.AllowSize = false;
            this.grdColNameOfUp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grdColNameOfUp.OptionsColumn.FixedWidth = true;
            this.grdColNameOfUp.OptionsColumn.ReadOnly = true;
            this.grdColNameOfUp.OptionsFilter.AllowAutoFilter = false;
            this.grdColNameOfUp.Tag = "ID0101091";
            this.grdColNameOfUp.Visible = true;
            this.grdColNameOfUp.VisibleIndex = 3;
            this.grdColNameOfUp.Width = 50;
            // 
            // repositoryItemButtonEditUp
            // 
            this.repositoryItemButtonEditUp.AutoHeight = false;
            editorButtonImageOptions19.EnableTransparency = false;
            this.repositoryItemButtonEditUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions19, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.repositoryItemButtonEditUp.Name = "repositoryItemButtonEditUp";
            this.repositoryItemButtonEditUp.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBoxLineStyle
            // 
            this.repositoryItemImageComboBoxLineStyle.AutoHeight = false;
            this.repositoryItemImageComboBoxLineStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBoxLineStyle.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("実線", "0", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("破線", "1", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("点線", "2", 2)});
            this.repositoryItemImageComboBoxLineStyle.Name = "repositoryItemImageComboBoxLineStyle";
            this.repositoryItemImageComboBoxLineStyle.ReadOnly = true;
            // 
            // repositoryItemImageComboBoxLineWeight
            // 
            this.repositoryItemImageComboBoxLineWeight.AutoHeight = false;
            this.repositoryItemImageComboBoxLineWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBoxLineWeight.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("細", "1", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("中", "2", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("太", "3", 2)});
            this.repositoryItemImageComboBoxLineWeight.Name = "repositoryItemImageComboBoxLineWeight";
            // 
            // repositoryItemColorEditLineColor
            // 
            this.repositoryItemColorEditLineColor.AutoHeight = false;
            this.repositoryItemColorEditLineColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEditLineColor.Name = "repositoryItemColorEditLineColor";
            this.repositoryItemColorEditLineColor.ShowAutomaticButton = false;
            this.repositoryItemColorEditLineColor.ShowColorDialog = false;
            this.repositoryItemColorEditLineColor.ShowMoreColorsButton = false;
            this.repositoryItemColorEditLineColor.ShowNullValuePromptWhenFocused = true;
            this.repositoryItemColorEditLineColor.ShowPopupShadow = false;
            this.repositoryItemColorEditLineColor.ShowSystemColors = false;
            this.repositoryItemColorEditLineColor.ShowWebColors = false;
            // 
            // dockPanelAlarms
            // 
            this.dockPanelAlarms.Controls.Add(this.dockPanel3_Container);
            this.dockPanelAlarms.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelAlarms.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dockPanelAlarms.ID = new System.Guid("b8756920-1754-48a7-a768-12a12bd22cef");
            this.dockPanelAlarms.Location = new System.Drawing.Point(0, 854);
            this.dockPanelAlarms.Name = "dockPanelAlarms";
            this.dockPanelAlarms.OriginalSize = new System.Drawing.Size(C_LEGEND_WIDTH, 116);
            this.dockPanelAlarms.Size = new System.Drawing.Size(1402, 116);
            this.dockPanelAlarms.Tag = "ID0101072";
            this.dockPanelAlarms.Text = "Alerm";
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.grdCtrlAlarm);
            this.dockPanel3_Container.Location = new System.Drawing.Point(4, 24);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(1394, 88);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // grdCtrlAlarm
            // 
            this.grdCtrlAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCtrlAlarm.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grdCtrlAlarm.Location = new System.Drawing.Point(0, 0);
            this.grdCtrlAlarm.MainView = this.grdViewAlarm;
            this.grdCtrlAlarm.MenuManager = ribbonControl;
            this.grdCtrlAlarm.Name = "grdCtrlAlarm";
            this.grdCtrlAlarm.Size = new System.Drawing.Size(1394, 88);
            this.grdCtrlAlarm.TabIndex = 0;
            this.grdCtrlAlarm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewAlarm});
            this.grdCtrlAlarm.SizeChanged += new System.EventHandler(this.grdCtrlAlarm_SizeChanged);
            // 
            // grdViewAlarm
            // 
            this.grdViewAlarm.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColNameOfCriticality,
            this.grdColNameOfCircuit,
            this.grdColNameOfComponent,
            this.grdColNameOfMessage});
            this.grdViewAlarm.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.grdViewAlarm.GridControl = this.grdCtrlAlarm;
            this.grdViewAlarm.Name = "grdViewAlarm";
            this.grdViewAlarm.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewAlarm.OptionsCustomization.AllowFilter = false;
            this.grdViewAlarm.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewAlarm.OptionsView.ShowGroupPanel = false;
            this.grdViewAlarm.OptionsView.ShowIndicator = false;
            this.grdViewAlarm.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.grdViewAlarm_ColumnWidthChanged);
            this.grdViewAlarm.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdView_PopupMenuShowing);
            // 
            // grdColNameOfCriticality
            // 
            this.grdColNameOfCriticality.Caption = "Criticality";
            this.grdColNameOfCriticality.FieldName = "Criticality";
            this.grdColNameOfCriticality.MinWidth = 30;
            this.grdColNameOfCriticality.Name = "grdColNameOfCriticality";
            this.grdColNameOfCriticality.OptionsColumn.AllowEdit = false;
            this.grdColNameOfCriticality.OptionsColumn.AllowSize = false;
            this.grdColNameOfCriticality.Visible = true;
            this.grdColNameOfCriticality.VisibleIndex = 0;
            this.grdColNameOfCriticality.Width = 30;
            // 
            // grdColNameOfCircuit
            // 
            this.grdColNameOfCircuit.Caption = "Module";
            this.grdColNameOfCircuit.FieldName = "Circuit";
            this.grdColNameOfCircuit.MinWidth = 30;
            this.grdColNameOfCircuit.Name = "grdColNameOfCircuit";
            this.grdColNameOfCircuit.OptionsColumn.AllowEdit = false;
            this.grdColNameOfCircuit.OptionsColumn.AllowSize = false;
            this.grdColNameOfCircuit.Visible = true;
            this.grdColNameOfCircuit.VisibleIndex = 1;
            this.grdColNameOfCircuit.Width = 80;
            // 
            // grdColNameOfComponent
            // 
            this.grdColNameOfComponent.Caption = "Component";
            this.grdColNameOfComponent.FieldName = "Component";
            this.grdColNameOfComponent.MinWidth = 30;
            this.grdColNameOfComponent.Name = "grdColNameOfComponent";
            this.grdColNameOfComponent.OptionsColumn.AllowEdit = false;
            this.grdColNameOfComponent.OptionsColumn.AllowSize = false;
            this.grdColNameOfComponent.Visible = true;
            this.grdColNameOfComponent.VisibleIndex = 2;
            this.grdColNameOfComponent.Width = 80;
            // 
            // grdColNameOfMessage
            // 
            this.grdColNameOfMessage.Caption = "Message";
            this.grdColNameOfMessage.FieldName = "Message";
            this.grdColNameOfMessage.MinWidth = 30;
            this.grdColNameOfMessage.Name = "grdColNameOfMessage";
            this.grdColNameOfMessage.OptionsColumn.AllowEdit = false;
            this.grdColNameOfMessage.Visible = true;
            this.grdColNameOfMessage.VisibleIndex = 3;
            this.grdColNameOfMessage.Width = 444;
            // 
            // dockPanelToolbox
            // 
            this.dockPanelToolbox.Controls.Add(this.dockPanel1_Container);
            this.dockPanelToolbox.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelToolbox.FloatSize = new System.Drawing.Size(C_LEGEND_WIDTH, 400);
            this.dockPanelToolbox.ID = new System.Guid("b247eade-9adc-4a0d-bd3c-dba621eca6c9");
            this.dockPanelToolbox.Location = new System.Drawing.Point(0, 147);
            this.dockPanelToolbox.Name = "dockPanelToolbox";
            this.dockPanelToolbox.OriginalSize = new System.Drawing.Size(215, C_LEGEND_WIDTH);
            this.dockPanelToolbox.Size = new System.Drawing.Size(215, 707);
            this.dockPanelToolbox.Tag = "ID0101034";
            this.dockPanelToolbox.Text = "Toolbox";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.accordionControlToolbox);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(206, 680);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // accordionControlToolbox
            // 
            this.accordionControlToolbox.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControlToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControlToolbox.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acElementModuleGroup});
            this.accordionControlToolbox.Location = new System.Drawing.Point(0, 0);
            this.accordionControlToolbox.Name = "accordionControlToolbox";
            this.accordionControlToolbox.Size = new System.Drawing.Size(206, 680);
            this.accordionControlToolbox.TabIndex = 0;
            this.accordionControlToolbox.Text = "accordionControl1";
            // 
            // acElementModuleGroup
            // 
            this.acElementModuleGroup.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acElementModuleMVSupply,
            this.acElementModuleLVTransformer,
            this.acElementModuleGenerator,
            this.acElementModuleConductor,
            this.acElementModuleConductorV,
            this.acElementModuleFeeder,
            this.accordionControlElement1,
            this.acElementModuleFeederV,
            this.acElementModuleCoupling,
            this.acElementModuleMotor,
            this.acElementModuleGeneralLoad,
            this.acElementModuleCapacitorBank});
            this.acElementModuleGroup.Expanded = true;
            this.acElementModuleGroup.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this.acElementModuleGroup.Name = "acElementModuleGroup";
            this.acElementModuleGroup.Tag = "ID0101035";
            this.acElementModuleGroup.Text = "Modules";
            // 
            // acElementModuleMVSupply
            // 
            this.acElementModuleMVSupply.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text)});
            this.acElementModuleMVSupply.Name = "acElementModuleMVSupply";
            this.acElementModuleMVSupply.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem85.Text = "MV Supply";
            toolTipItem171.Appearance.Image = global::TelroVia.Properties.Resources.MV_SUPPLY;
            toolTipItem171.Appearance.Options.UseImage = true;
            toolTipItem171.Image = global::TelroVia.Properties.Resources.MV_SUPPLY;
            toolTipItem171.LeftIndent = 6;
            superToolTip85.Items.Add(toolTipTitleItem85);
            superToolTip85.Items.Add(toolTipItem171);
            this.acElementModuleMVSupply.SuperTip = superToolTip85;
            this.acElementModuleMVSupply.Tag = "ID0101037";
            this.acElementModuleMVSupply.Text = "MV Supply";
            this.acElementModuleMVSupply.Click += new System.EventHandler(this.acElementModuleMVSupply_Click);
            // 
            // acElementModuleLVTransformer
            // 
            this.acElementModuleLVTransformer.Name = "acElementModuleLVTransformer";
            this.acElementModuleLVTransformer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem86.Text = "LV/LV Transformer";
            toolTipItem172.Appearance.Image = global::TelroVia.Properties.Resources.LV_TRANSFORMER;
            toolTipItem172.Appearance.Options.UseImage = true;
            toolTipItem172.Image = global::TelroVia.Properties.Resources.LV_TRANSFORMER;
            toolTipItem172.LeftIndent = 6;
            superToolTip86.Items.Add(toolTipTitleItem86);
            superToolTip86.Items.Add(toolTipItem172);
            this.acElementModuleLVTransformer.SuperTip = superToolTip86;
            this.acElementModuleLVTransformer.Tag = "ID0101040";
            this.acElementModuleLVTransformer.Text = "LV Transformer";
            this.acElementModuleLVTransformer.Click += new System.EventHandler(this.acElementModuleLVTransformer_Click);
            // 
            // acElementModuleGenerator
            // 
            this.acElementModuleGenerator.Name = "acElementModuleGenerator";
            this.acElementModuleGenerator.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem87.Text = "Generator";
            toolTipItem173.Appearance.Image = global::TelroVia.Properties.Resources.GENERATOR;
            toolTipItem173.Appearance.Options.UseImage = true;
            toolTipItem173.Image = global::TelroVia.Properties.Resources.GENERATOR;
            toolTipItem173.LeftIndent = 6;
            superToolTip87.Items.Add(toolTipTitleItem87);
            superToolTip87.Items.Add(toolTipItem173);
            this.acElementModuleGenerator.SuperTip = superToolTip87;
            this.acElementModuleGenerator.Tag = "ID0101038";
            this.acElementModuleGenerator.Text = "Generator";
            this.acElementModuleGenerator.Click += new System.EventHandler(this.acElementModuleGenerator_Click);
            // 
            // acElementModuleConductor
            // 
            this.acElementModuleConductor.Name = "acElementModuleConductor";
            this.acElementModuleConductor.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem88.Text = "Conductor";
            toolTipItem174.Appearance.Image = global::TelroVia.Properties.Resources.CONDUCTOR;
            toolTipItem174.Appearance.Options.UseImage = true;
            toolTipItem174.Image = global::TelroVia.Properties.Resources.CONDUCTOR;
            toolTipItem174.LeftIndent = 6;
            superToolTip88.Items.Add(toolTipTitleItem88);
            superToolTip88.Items.Add(toolTipItem174);
            this.acElementModuleConductor.SuperTip = superToolTip88;
            this.acElementModuleConductor.Tag = "ID0101036";
            this.acElementModuleConductor.Text = "Conductor";
            this.acElementModuleConductor.Click += new System.EventHandler(this.acElementModuleConductor_Click);
            // 
            // acElementModuleConductorV
            // 
            this.acElementModuleConductorV.Name = "acElementModuleConductorV";
            this.acElementModuleConductorV.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem89.Text = "ConductorV";
            toolTipItem175.Appearance.Image = global::TelroVia.Properties.Resources.CONDUCTOR_V;
            toolTipItem175.Appearance.Options.UseImage = true;
            toolTipItem175.Image = global::TelroVia.Properties.Resources.CONDUCTOR_V;
            toolTipItem175.LeftIndent = 6;
            superToolTip89.Items.Add(toolTipTitleItem89);
            superToolTip89.Items.Add(toolTipItem175);
            this.acElementModuleConductorV.SuperTip = superToolTip89;
            this.acElementModuleConductorV.Tag = "ID0101500";
            this.acElementModuleConductorV.Text = "ConductorV";
            this.acElementModuleConductorV.Click += new System.EventHandler(this.acElementModuleConductorV_Click);
            // 
            // acElementModuleFeeder
            // 
            this.acElementModuleFeeder.Name = "acElementModuleFeeder";
            this.acElementModuleFeeder.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem90.Text = "Feeder";
            toolTipItem176.Appearance.Image = global::TelroVia.Properties.Resources.FEEDER;
            toolTipItem176.Appearance.Options.UseImage = true;
            toolTipItem176.Image = global::TelroVia.Properties.Resources.FEEDER;
            toolTipItem176.LeftIndent = 6;
            superToolTip90.Items.Add(toolTipTitleItem90);
            superToolTip90.Items.Add(toolTipItem176);
            this.acElementModuleFeeder.SuperTip = superToolTip90;
            this.acElementModuleFeeder.Tag = "ID0101041";
            this.acElementModuleFeeder.Text = "Feeder";
            this.acElementModuleFeeder.Click += new System.EventHandler(this.acElementModuleFeeder_Click);
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem91.Text = "FeederL";
            toolTipItem177.Appearance.Image = global::TelroVia.Properties.Resources.FEEDER_L;
            toolTipItem177.Appearance.Options.UseImage = true;
            toolTipItem177.Image = global::TelroVia.Properties.Resources.FEEDER_L;
            toolTipItem177.LeftIndent = 6;
            superToolTip91.Items.Add(toolTipTitleItem91);
            superToolTip91.Items.Add(toolTipItem177);
            this.accordionControlElement1.SuperTip = superToolTip91;
            this.accordionControlElement1.Tag = "ID0101501";
            this.accordionControlElement1.Text = "FeederL";
            this.accordionControlElement1.Click += new System.EventHandler(this.acElementModuleFeederL_Click);
            // 
            // acElementModuleFeederV
            // 
            this.acElementModuleFeederV.Name = "acElementModuleFeederV";
            this.acElementModuleFeederV.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem92.Text = "FeederV";
            toolTipItem178.Appearance.Image = global::TelroVia.Properties.Resources.FEEDER_V;
            toolTipItem178.Appearance.Options.UseImage = true;
            toolTipItem178.Image = global::TelroVia.Properties.Resources.FEEDER_V;
            toolTipItem178.LeftIndent = 6;
            superToolTip92.Items.Add(toolTipTitleItem92);
            superToolTip92.Items.Add(toolTipItem178);
            this.acElementModuleFeederV.SuperTip = superToolTip92;
            this.acElementModuleFeederV.Tag = "ID0101502";
            this.acElementModuleFeederV.Text = "FeederV";
            this.acElementModuleFeederV.Click += new System.EventHandler(this.acElementModuleFeederV_Click);
            // 
            // acElementModuleCoupling
            // 
            this.acElementModuleCoupling.Name = "acElementModuleCoupling";
            this.acElementModuleCoupling.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem93.Text = "Coupling";
            toolTipItem179.Appearance.Image = global::TelroVia.Properties.Resources.COUPLING;
            toolTipItem179.Appearance.Options.UseImage = true;
            toolTipItem179.Image = global::TelroVia.Properties.Resources.COUPLING;
            toolTipItem179.LeftIndent = 6;
            superToolTip93.Items.Add(toolTipTitleItem93);
            superToolTip93.Items.Add(toolTipItem179);
            this.acElementModuleCoupling.SuperTip = superToolTip93;
            this.acElementModuleCoupling.Tag = "ID0101071";
            this.acElementModuleCoupling.Text = "Coupling";
            this.acElementModuleCoupling.Click += new System.EventHandler(this.acElementModuleCoupling_Click);
            // 
            // acElementModuleMotor
            // 
            this.acElementModuleMotor.Name = "acElementModuleMotor";
            this.acElementModuleMotor.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem94.Text = "Motor";
            toolTipItem180.Appearance.Image = global::TelroVia.Properties.Resources.MOTOR;
            toolTipItem180.Appearance.Options.UseImage = true;
            toolTipItem180.Image = global::TelroVia.Properties.Resources.MOTOR;
            toolTipItem180.LeftIndent = 6;
            superToolTip94.Items.Add(toolTipTitleItem94);
            superToolTip94.Items.Add(toolTipItem180);
            this.acElementModuleMotor.SuperTip = superToolTip94;
            this.acElementModuleMotor.Tag = "ID0101042";
            this.acElementModuleMotor.Text = "Motor";
            this.acElementModuleMotor.Click += new System.EventHandler(this.acElementModuleMotor_Click);
            // 
            // acElementModuleGeneralLoad
            // 
            this.acElementModuleGeneralLoad.Name = "acElementModuleGeneralLoad";
            this.acElementModuleGeneralLoad.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem95.Text = "General";
            toolTipItem181.Appearance.Image = global::TelroVia.Properties.Resources.GENERAL;
            toolTipItem181.Appearance.Options.UseImage = true;
            toolTipItem181.Image = global::TelroVia.Properties.Resources.GENERAL;
            toolTipItem181.LeftIndent = 6;
            superToolTip95.Items.Add(toolTipTitleItem95);
            superToolTip95.Items.Add(toolTipItem181);
            this.acElementModuleGeneralLoad.SuperTip = superToolTip95;
            this.acElementModuleGeneralLoad.Tag = "ID0101043";
            this.acElementModuleGeneralLoad.Text = "General load";
            this.acElementModuleGeneralLoad.Click += new System.EventHandler(this.acElementModuleGeneralLoad_Click);
            // 
            // acElementModuleCapacitorBank
            // 
            this.acElementModuleCapacitorBank.Name = "acElementModuleCapacitorBank";
            this.acElementModuleCapacitorBank.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            toolTipTitleItem96.Text = "Capacitor bank";
            toolTipItem182.Appearance.Image = global::TelroVia.Properties.Resources.CAPACITOR_BANK;
            toolTipItem182.Appearance.Options.UseImage = true;
            toolTipItem182.Image = global::TelroVia.Properties.Resources.CAPACITOR_BANK;
            toolTipItem182.LeftIndent = 6;
            superToolTip96.Items.Add(toolTipTitleItem96);
            superToolTip96.Items.Add(toolTipItem182);
            this.acElementModuleCapacitorBank.SuperTip = superToolTip96;
            this.acElementModuleCapacitorBank.Tag = "ID0101039";
            this.acElementModuleCapacitorBank.Text = "Capacitor bank";
            this.acElementModuleCapacitorBank.Click += new System.EventHandler(this.acElementModuleCapacitorBank_Click);
            // 
            // dgmCanvas
            // 
            this.dgmCanvas.CustomCursor = null;
            this.dgmCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgmCanvas.Location = new System.Drawing.Point(215, 147);
            this.dgmCanvas.Name = "dgmCanvas";
            this.dgmCanvas.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
            this.dgmCanvas.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
            this.dgmCanvas.OptionsView.MeasureUnit = DevExpress.Diagram.Core.MeasureUnits.Millimeters;
            this.dgmCanvas.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.dgmCanvas.Size = new System.Drawing.Size(1187, 707);
            this.dgmCanvas.TabIndex = 5;
            this.dgmCanvas.CustomItemDrag += new System.EventHandler<DevExpress.XtraDiagram.DiagramCustomItemDragEventArgs>(this.dgmCanvas_CustomItemDrag);
            this.dgmCanvas.CustomItemDragResult += new System.EventHandler<DevExpress.XtraDiagram.DiagramCustomItemDragResultEventArgs>(this.dgmCanvas_CustomItemDragResult);
            this.dgmCanvas.Click += new System.EventHandler(this.dgmCanvas_Click);
            this.dgmCanvas.DoubleClick += new System.EventHandler(this.dgmCanvas_DoubleClick);
            this.dgmCanvas.Enter += new System.EventHandler(this.dgmCanvas_Enter);
            this.dgmCanvas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgmCanvas_KeyDown);
            this.dgmCanvas.Leave += new System.EventHandler(this.dgmCanvas_Leave);
            this.dgmCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgmCanvas_MouseDown);
            this.dgmCanvas.MouseEnter += new System.EventHandler(this.dgmCanvas_MouseEnter);
            this.dgmCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgmCanvas_MouseMove);
            this.dgmCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgmCanvas_MouseUp);
            // 
            // imageCollectionLineWeight
            // 
            this.imageCollectionLineWeight.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionLineWeight.ImageStream")));
            this.imageCollectionLineWeight.Images.SetKeyName(0, "LineWeght1.png");
            this.imageCollectionLineWeight.Images.SetKeyName(1, "LineWeght2.png");
            this.imageCollectionLineWeight.Images.SetKeyName(2, "LineWeght3.png");
            // 
            // imageCollectionLineStyle
            // 
            this.imageCollectionLineStyle.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionLineStyle.ImageStream")));
            this.imageCollectionLineStyle.Images.SetKeyName(0, "LineStyle1.png");
            this.imageCollectionLineStyle.Images.SetKeyName(1, "LineStyle2.png");
            this.imageCollectionLineStyle.Images.SetKeyName(2, "LineStyle3.png");
            // 
            // FrmDiagramDesigner
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1910, 970);
            this.Controls.Add(this.dgmCanvas);
            this.Controls.Add(this.dockPanelToolbox);
            this.Controls.Add(this.dockPanelAlarms);
            this.Controls.Add(this.docTabPanel);
            this.Controls.Add(ribbonControl);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmDiagramDesigner";
            this.Ribbon = ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TELROVIA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDiagramDesigner_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmDiagramDesigner_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.docTabPanel.ResumeLayout(false);
            this.dockProperties.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
            this.dockCharts.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccChartSplitContainer)).EndInit();
            this.sccChartSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtCharacteristicCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaxScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrentVoltage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChartParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxLineWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEditLineColor)).EndInit();
            this.dockPanelAlarms.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCtrlAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewAlarm)).EndInit();
            this.dockPanelToolbox.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgmCanvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLineWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLineStyle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
