/*
 * Connects the project being edited to the view models for the ribbon, diagram, parameter panel,
 * chart and alert list. It holds two copies of the project. mNewProjectInfo is the working copy
 * that every edit, calculation and save goes through. mOldProjectInfo is a clone taken after a
 * successful load or save, and CheckUpdateProject compares the two to tell whether anything needs
 * saving. Edits to modules and parameters are written into the working project's module map and
 * then pushed out to the diagram, parameter and alert view models, and most of them end by
 * switching the views to the uncalculated state. LoadProjectData must succeed before the other
 * members are used, because most of them dereference the working project without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using TelroVia.Source.Models;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.Controller {
	public partial class ClsDiagramController {
		/// <summary>
		/// Comes from the data controller's shared instance, not from a constructor argument. It is
		/// the only route to project files, parameter definitions, string tables and report output.
		/// </summary>
		private ClsDataController mDataController = null;
		private ClsRibbonViewModel mRibbonViewModel = null;
		private ClsDiagramViewModel mDiagramViewModel = null;
		private ClsPartsParameterViewModel mPartsParameterViewModel = null;
		private ClsChartViewModel mChartViewModel = null;
		private ClsAlertViewModel mAlertViewModel = null;
		/// <summary>
		/// The baseline clone for change detection. It stays null until LoadProjectData finishes
		/// every step, and it is refreshed only by a successful load or save.
		/// </summary>
		private ClsProject mOldProjectInfo = null;
		/// <summary>
		/// The working project. Every edit in this class writes into it, including the module map,
		/// the diagram settings and the LV cable fields.
		/// </summary>
		private ClsProject mNewProjectInfo = null;
		/// <summary>
		/// Wraps the working module map and is rebuilt on each LoadProjectData.
		/// </summary>
		private ClsModuleMapEx mModelMapEx = null;
		/// <summary>
		/// ChangePartsParameter clears this flag before it updates parameters and reads it
		/// afterwards to decide whether the diagram needs a refresh. SaveCableInstData reads it
		/// without clearing it first, so it sees whatever value earlier calls left.
		/// </summary>
		private bool isDiagramUpdateRequest = false;

		/// <summary>
		/// Cleared at the start of each ChangePartsParameter, so whatever it collects covers only
		/// one parameter change.
		/// </summary>
		private List<ClsTargetDeviceParameter> TreatedList = new List<ClsTargetDeviceParameter>();
		/// <summary>
		/// The defaults are held as strings to match the string Value held by property records.
		/// </summary>
		private const string C_DEFALUT_BUSBAR_REDUCTION_FACTOR = "1"; // バスバー・配線ダクトの温度低減係数のデフォルト値
		private const string C_DEFALUT_CABLE_REDUCTION_FACTOR = "1"; // LVケーブルの温度低減係数の初期値
		private const string C_DEFALUT_MATERIAL_REDUCTION_FACTOR = "1"; // LVケーブルの材質低減係数の初期値
		private const string C_DEFALUT_CABLE_SECTIONAL_AREA = "0";// 断面積の初期値
		private const string C_DEFALUT_BREAKER_RATED_CURRENT = "0";// ブレーカ定格電流の初期値
		private const string C_DEFALUT_CAPACITORBANK_RATED_CURRENT = "0";// 進相コンデンサ定格電流
		private const string C_DEFALUT_MOTOR_RATED_CURRENT = "0"; // 負荷機器定格電流
		private const string C_DEFALUT_CONTRIBUTION_COEFFICIENT = "1"; // '短絡寄与率(%)の初期値
		private const string C_DEFAULT_BREAKER_TEMPERATURE_FACTOR = "1";// 温度補正係数の初期値
		private const string C_DEFAULT_BREAKING_CAPACITY = "0";// 遮断容量の初期値
		private const string C_CAPACITORBANK_GET_RATEDCURRENT_BANK = "1";	// 進相コンデンサの定格電流は「バンク」の定格電流で取得する
		/// <summary>
		/// Together with the maximum below, this bounds the LV cable wire count to the range 1
		/// through 12.
		/// </summary>
		private const int C_CABLE_MIN_WIRES_NUMBER = 1;  // LVケーブルの本数の最小値
		private const int C_CABLE_MAX_WIRES_NUMBER = 12; // LVケーブルの本数の最大値
		private const string C_BUSBAR_CALC_WIRES_NUMBER = "1";	// バスバーの常時通電導体本数初期値(導体本数は1で計算するが、最終的に報告書には本数の'2N'を出力しなければならない)

		private const int C_CAPACITOR_BANK_SAME_LEVEL_COUNT_MAX = 13;	// コンデンサバンクの同一レイヤの接続点数最大値

		private const string C_BUSDUCT_CALC_WIRES_NUMBER = "1";			// 配線ダクトの極数の初期値(極数は1で計算するが、最終的に報告書には極数（２Ｎ)を出力しなければならない)


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ribbonViewModel"></param>
		/// <param name="diagramViewModel"></param>
		/// <param name="propertiesViewModel"></param>
		/// <param name="alertViewModel"></param>
		/// <param name="chartViewModel"></param>
		public ClsDiagramController(ClsRibbonViewModel ribbonViewModel, ClsDiagramViewModel diagramViewModel, ClsPartsParameterViewModel propertiesViewModel, ClsAlertViewModel alertViewModel, ClsChartViewModel chartViewModel) {
			// Both project fields stay null here; they are filled in only by LoadProjectData.
			mDataController = ClsDataController.GetInstance();
			mRibbonViewModel = ribbonViewModel;
			mDiagramViewModel = diagramViewModel;
			mPartsParameterViewModel = propertiesViewModel;
			mAlertViewModel = alertViewModel;
			mChartViewModel = chartViewModel;
		}


		/// <summary>
		/// プロジェクトデータを読み込みます。
		/// </summary>
		/// <param name="projectName"></param>
		/// <returns></returns>
		public ClsResult LoadProjectData(string projectName) {
			ClsResult res = new ClsResult();

			ClsLogger.Info(projectName);

			// The out argument assigns mNewProjectInfo before the result is checked, so a failed
			// open still replaces the working project while the baseline stays as it was.
			res = mDataController.OpenProjectWithDiagram(projectName, out mNewProjectInfo);
			if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				return res;
			}
			// Product models are loaded for the project's own country or region code, so they must
			// be in place before the parameter files are checked below.
			res = mDataController.LoadProductsModel(mNewProjectInfo.CountryRegionCode);
			if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				return res;
			}

			mModelMapEx = new ClsModuleMapEx(mNewProjectInfo.ModuleMap);

			ClsResult aResult = new ClsResult();
			//プロジェクトのパラメータファイルの整合性チェック
			foreach (ClsDeviceInfo deviceInfo in mNewProjectInfo.ModuleMap.GetDevices()) {
				ClsPartsParameterModel partsParamModel;
				res = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParamModel);
				if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
					res.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_PARAMETER_FILE;
					res.Message = deviceInfo.DeviceID;
					return res;
				}
			}

			// The order is: display info first, then the ribbon, then a full diagram rebuild with
			// shape templates and stationery, then a cleared parameter panel and refreshed alerts.
			UpdateAllDispInfo();

			UpdateRibbonVIewFromProject();
			// A failure here, such as shape templates not loading, returns before the baseline
			// clone, so CheckUpdateProject keeps comparing against the earlier baseline.
			res = UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_ALL);
			if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				return res;
			}

			mPartsParameterViewModel.ClearPropertyInfo();
			mPartsParameterViewModel.UpdateProgress();
			UpdateAlertViewData();

			// The baseline is cloned last, so right after a complete load CheckUpdateProject
			// compares identical settings and module maps.
			mOldProjectInfo = mNewProjectInfo.Clone();

			return res;
		}

		/// <summary>
		/// 文字列情報を取得します。
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string GetStrings(string id) {
			String countryRegion = string.Empty;
			// Without a data controller the result is an empty string, not null.
			if (mDataController == null) {
				//ここには来ないはず。
				return countryRegion;
			}
			countryRegion = mDataController.GetStrings(id);
			return countryRegion;
		}

		/// <summary>
		/// 編集中のプロジェクトに保存が必要が確認します。
		/// </summary>
		/// <returns></returns>
		public bool CheckUpdateProject() {
			// Only the report parameters, diagram settings and module map are compared.
			// DiagramData, ModifiedDate and view-model flags such as the pan tool never make the
			// project count as changed. This method needs both copies, that is, a completed
			// LoadProjectData.
			if (!mOldProjectInfo.ReportParam.Equals(mNewProjectInfo.ReportParam)) {
				return true;
			}
			if (!mOldProjectInfo.DiagramSetting.Equals(mNewProjectInfo.DiagramSetting)) {
				return true;
			}
			if (!mOldProjectInfo.ModuleMap.Equals(mNewProjectInfo.ModuleMap)) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// プロジェクトパラメータファイルを読み込みます
		/// </summary>
		/// <param name="projectName"></param>
		/// <returns></returns>
		public ClsResult LoadProjectParam(string projectName) {
			ClsResult res = new ClsResult();

			return res;
		}

		/// <summary>
		/// プロジェクトを保存します。
		/// </summary>
		/// <param name="diagram"></param>
		/// <returns></returns>
		public ClsResult SaveProject(System.IO.MemoryStream diagram) {
			ClsResult resultCode = new ClsResult();

			// The drawn diagram arrives only as a stream at save time, which is why it is not part
			// of the comparison in CheckUpdateProject.
			mNewProjectInfo.DiagramData = diagram;
			mNewProjectInfo.ModifiedDate = DateTime.Now;
			// The modified time is stamped before the save, so a failed save still leaves the new
			// timestamp on the working project.
			resultCode = mDataController.SaveProject(mNewProjectInfo);
			if (resultCode.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				// The baseline is refreshed only when the save succeeds, so after a failed save
				// CheckUpdateProject keeps reporting unsaved changes.
				mOldProjectInfo = mNewProjectInfo.Clone();
			}

			return resultCode;
		}
		/// <summary>
		/// ダイアグラムの用紙方向および用紙サイズを設定します。
		/// </summary>
		/// <param name="IsLaundscape"></param>
		/// <param name="kind"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public void SetPageOptions(bool IsLaundscape, E_PAPERKIND kind, int width, int height) {
			mNewProjectInfo.DiagramSetting.Landscape = IsLaundscape;
			mNewProjectInfo.DiagramSetting.PaperKind = kind;
			// Width and height are stored only for a custom paper kind. For standard kinds the
			// previously stored custom size is kept as it is.
			if (kind == E_PAPERKIND.E_Custom) {
				mNewProjectInfo.DiagramSetting.PaperWidth = width;
				mNewProjectInfo.DiagramSetting.PaperHeight = height;
			}
			UpdateRibbonVIewFromProject();
		}
		/// <summary>
		/// ダイアグラムキャンバス設定を行います。
		/// </summary>
		/// <param name="IsShowGrid"></param>
		/// <param name="IsShowRulers"></param>
		/// <param name="IsShowPageBreaks"></param>
		/// <param name="IsPanTool"></param>
		public void SetCanvasOptions(bool IsShowGrid, bool IsShowRulers, bool IsShowPageBreaks, bool IsPanTool) {
			mNewProjectInfo.DiagramSetting.IsShowGrid = IsShowGrid;
			mNewProjectInfo.DiagramSetting.IsShowRulers = IsShowRulers;
			mNewProjectInfo.DiagramSetting.IsShowPageBreaks = IsShowPageBreaks;
			// The pan tool state lives in the ribbon view model, not in the project settings, so
			// it is never saved and never affects CheckUpdateProject.
			mRibbonViewModel.IsPanTool = IsPanTool;

			UpdateRibbonVIewFromProject();
		}
		/// <summary>
		/// 選定計算処理を実行します(遮断容量計算)。
		/// </summary>
		/// <returns>true=成功、false=失敗</returns>
		public bool CalculateWithIcu() {
			bool res = false;

			// The mode and the "model selected" result are written before the calculation runs,
			// and the ribbon is refreshed straight away so it shows ICU mode while the calculation
			// runs.
			mNewProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_ICU;
			mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED;
			UpdateRibbonVIewFromProject();

			// Three outcomes are handled. Success switches the diagram to selection results and
			// rebuilds the chart. An incomplete selection keeps the partial results shown as
			// ICU-calculated. Any other code returns the views to the uncalculated state.
			ClsResult aResult = CalculationModelSelection(E_MODEL_SELCTION_CALC_TYPES.E_ICU);
			if (aResult.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				//成功
				UpdateAllDispInfo();
				mNewProjectInfo.DiagramSetting.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT;
				RebuildChartView();
				res = true;
			} else if (aResult.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_SELECTION_INCOMPLETE) {
				//選定不完全
				UpdateAllDispInfo();
				UpdateViewWithCalculated(E_MODEL_SELCTION_CALC_TYPES.E_ICU);
				res = false;
			} else {
				//致命的なエラー
				UpdateViewWithUncalculated();
				res = false;
			}
			// These refreshes run for all three outcomes: the ribbon, the parameter panel of the
			// selected device, the alerts and the device info on the diagram.
			UpdateRibbonVIewFromProject();
			ReloadDeviceProperty();
			mAlertViewModel.UpdateProgress();

			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			return res;
		}

		/// <summary>
		/// 選定計算処理を実行します(安全率計算)。
		/// </summary>
		/// <returns>true=成功、false=失敗</returns>
		public bool CalculateWithIcs() {
			bool res = false;

			// Follows the same sequence as CalculateWithIcu with ICS in place of ICU, including
			// the three-way handling of the result.
			mNewProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_ICS;
			mNewProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_ICS_MODEL_SELECTED;
			UpdateRibbonVIewFromProject();

			ClsResult aResult = CalculationModelSelection(E_MODEL_SELCTION_CALC_TYPES.E_ICS);
			if (aResult.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				//成功
				UpdateAllDispInfo();
				mNewProjectInfo.DiagramSetting.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SELECTION_RESULT;
				RebuildChartView();
				res = true;
			} else if (aResult.Result == ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_SELECTION_INCOMPLETE) {
				//選定不完全
				UpdateAllDispInfo();
				UpdateViewWithCalculated(E_MODEL_SELCTION_CALC_TYPES.E_ICS);
				res = false;
			} else {
				//致命的なエラー
				UpdateViewWithUncalculated();
				res = false;
			}
			UpdateRibbonVIewFromProject();
			ReloadDeviceProperty();
			mAlertViewModel.UpdateProgress();

			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			return res;
		}

		/// <summary>
		/// ダイアグラムの表示結果を変更します。
		/// </summary>
		/// <param name="calcType"></param>
		public void ChangeDispType(E_DIAGRAM_DISP_TYPES calcType) {
			// Only device info is refreshed on the diagram, because a change of display type does
			// not add or remove modules.
			mNewProjectInfo.DiagramSetting.DiagramDispType = calcType;
			UpdateRibbonVIewFromProject();
			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
		}

		/// <summary>
		/// 特性曲線を作成します。
		/// </summary>
		/// <returns></returns>
		public ClsResult CreateChart(List<string> deviceKeys) {

			ClsResult res = new ClsResult();
			if (mNewProjectInfo == null) {
				res.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
				return res;
			}
			// The chart model is reset before the chosen devices are loaded. The chart panel is
			// activated and refreshed even when UpdateChartView returns a failure.
			mChartViewModel.Init();
			res = UpdateChartView(deviceKeys);

			mChartViewModel.ActivePanel = ClsChartViewModel.E_ACTIVE_PANEL.PANEL_OF_CHART;
			mChartViewModel.UpdateProgress();

			return res;
		}
		/// <summary>
		/// 報告書出力アイテムのフルレポート、短絡計算書選択有無を設定します。
		/// </summary>
		public void SetReportOptions(bool IsFullReport, bool IsReportShortCircuit) {
			// Like the pan tool, these report choices live on the ribbon view model, not in the
			// project, so they are not saved.
			mRibbonViewModel.IsFullReport = IsFullReport;
			mRibbonViewModel.IsReportShortCircuit = IsReportShortCircuit;
			UpdateRibbonVIewFromProject();
		}

		/// <summary>
		/// 報告書を作成します。
		/// </summary>
		/// <param name="reportType"></param>
		public ClsResult CreateReport(E_REPORT_TYPES reportType) {

			ClsResult res = new ClsResult();
			if (mNewProjectInfo == null) {
				res.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
				return res;
			}

			// The circuit voltage of every device is worked out up front and keyed by DeviceKey.
			// Dictionary.Add throws on a repeated key, so device keys must be unique within the
			// module map.
			List<ClsDeviceInfo> deviceInfos = mNewProjectInfo.ModuleMap.GetDevices();
			string circuitVolatage = string.Empty;
			//createreportが作成
			Dictionary<string, string> key_circuitVoltages = new Dictionary<string, string>();
			foreach (ClsDeviceInfo deviceInfo in deviceInfos) {
				circuitVolatage = GetCircuitVoltage(deviceInfo);
				key_circuitVoltages.Add(deviceInfo.DeviceKey, circuitVolatage);
			}



			switch (reportType) {
				case E_REPORT_TYPES.E_FULL:
					//選択性協調検討の詳細報告書
					res = UpdateAllSelectiveBreaking();
					if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
						return res;
					}
					res = mDataController.CreateFullReport(
						mNewProjectInfo.Name,
						mNewProjectInfo.Comment,
						mNewProjectInfo.CountryRegionCode,
						mNewProjectInfo.ProjectParam,
						mNewProjectInfo.ReportParam,
						mNewProjectInfo.DiagramSetting.ModelSelectionType,
						deviceInfos,
						key_circuitVoltages);
					break;
				case E_REPORT_TYPES.E_SHORT_CIRCUIT:
				// Any report type other than E_FULL produces the short-circuit report.
				default:
					//短絡計算書
					E_MODEL_SELCTION_CALC_TYPES calcType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
					// The report's calculation type comes from the last selection result. For
					// example, E_ICS_CALCULATED and E_ICS_MODEL_SELECTED both give E_ICS, and any
					// other result leaves E_NONE.
					switch (mNewProjectInfo.DiagramSetting.ModelSelectionResult) {
						case E_MODEL_SELCTION_RESULT.E_ICU_CALCULATED:
						case E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED:
							calcType = E_MODEL_SELCTION_CALC_TYPES.E_ICU;
							break;
						case E_MODEL_SELCTION_RESULT.E_ICS_CALCULATED:
						case E_MODEL_SELCTION_RESULT.E_ICS_MODEL_SELECTED:
							calcType = E_MODEL_SELCTION_CALC_TYPES.E_ICS;
							break;
					}
					res = mDataController.CreateShortCircuitReport(
						mNewProjectInfo.Name,
						mNewProjectInfo.ProjectParam.BusbarTtemperature,
						calcType,
						deviceInfos,
						key_circuitVoltages);
					break;
			}

			return res;
		}

		/// <summary>
		/// 特性曲線データを作成します。
		/// </summary>
		/// <param name="curveImage"></param>
		/// <returns></returns>
		public ClsResult CreateCharacteristicCurveReport(Image curveImage) {
			ClsResult res = new ClsResult();
			if (mNewProjectInfo == null) {
				res.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
				return res;
			}
			List<ClsDeviceInfo> deviceInfos = new List<ClsDeviceInfo>();
			// Devices follow the order of the chart's records and are looked up again in the
			// current module map. A record whose device has since been removed is skipped, so the
			// report can list fewer devices than the chart.
			foreach (ClsChartViewRecord viewRecord in mChartViewModel.GetViewRecords()) {
				ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(viewRecord.DeviceInfo.DeviceKey);
				if (deviceInfo != null) {
					deviceInfos.Add(deviceInfo);
				}
			}

			res = mDataController.CreateCharacteristicCurveReport(
				mNewProjectInfo.Name,
				mNewProjectInfo.Comment,
				curveImage,
				deviceInfos);

			return res;
		}

		/// <summary>
		/// 遮断器を回路情報に追加します。
		/// </summary>
		/// <param name="moduleInfo"></param>
		public void AddModuleInfo(ClsModuleInfo moduleInfo) {

			// A module whose key is already in the map is ignored without any error and without
			// touching the views.
			if (mNewProjectInfo.ModuleMap.GetModule(moduleInfo.ModuleKey) != null) {
				//同じKeyを持つ回路はありえないので、ここには来ないはず。
				return;
			}

			//選択性の相手を初期化
			DiagramController.ClsDiagramActionRule.InitializeCombinationBreaking(moduleInfo);

			// The module is added only after its selective-breaking partner has been initialised,
			// so the map never holds it with a stale partner.
			mNewProjectInfo.ModuleMap.AddModule(moduleInfo);

			UpdateAllDispInfoWithModule(moduleInfo);

			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			// Any structural change invalidates earlier selection results, so the views fall back
			// to the uncalculated state.
			UpdateViewWithUncalculated();
		}

		/// <summary>
		/// 指定された遮断器情報を更新します。
		/// </summary>
		public void UpdateModuleInfo(List<ClsModuleInfo> modules) {

			if (modules == null || modules.Count == 0) {
				return;
			}

			// There are two passes. Every module is written into the map first, and only then are
			// relationships updated, so each relationship update sees all the new values and not a
			// half-updated map.
			foreach (ClsModuleInfo moduleInfo in modules) {
				mNewProjectInfo.ModuleMap.UpdateModule(moduleInfo);
			}

			foreach (ClsModuleInfo moduleInfo in modules) {
				// The module is read back from the map instead of using the passed object, so the
				// relationship step works on what the map actually holds.
				ClsModuleInfo aModule = mNewProjectInfo.ModuleMap.GetModule(moduleInfo.ModuleKey);
				UpdateRelationshipWithOtherModules(aModule);
			}

			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			UpdateAlertViewData();
			UpdateViewWithUncalculated();
		}

		/// <summary>
		/// 指定された遮断器を回路情報から削除します。
		/// </summary>
		/// <param name="key"></param>
		public void RemoveModuleInfo(string key) {
			ClsModuleInfo moduleInfo = mNewProjectInfo.ModuleMap.GetModule(key);
			if (moduleInfo == null) {
				return;
			}

			// The display name is captured before removal, because alerts are matched by name.
			// Alerts of any other module with the same display name are removed as well.
			string moduleName = moduleInfo.DispName;
			mNewProjectInfo.ModuleMap.RemoveModule(key);

			RemoveAlertViewData(moduleName);


			UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			UpdateViewWithUncalculated();
		}

		/// <summary>
		/// 設備を選択します。
		/// </summary>
		/// <returns></returns>
		/// <param name="deviceKey"></param>
		public ClsResult SelectDevice(string deviceKey = null) {
			// deviceKey defaults to null, so a call with no argument clears the selection.
			ClsResult res = new ClsResult();
			if (mNewProjectInfo == null) {
				res.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
				return res;
			}

			// The panel is cleared first. An unknown or null key leaves it empty and refreshed,
			// and the method still returns a success result.
			mPartsParameterViewModel.ClearPropertyInfo();
			ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
			if (deviceInfo == null) {
				mPartsParameterViewModel.UpdateProgress();
				return res;
			}
			//描画制御
			res = LoadDeviceProperty(deviceInfo.DeviceKey);
			return res;
		}

		/// <summary>
		/// 図面描画に使用するViewModelにデータを設定します。
		/// </summary>
		/// <returns></returns>
		public ClsResult UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE type) {
			ClsResult res = new ClsResult();
			switch (type) {
				case ClsDiagramViewModel.E_UPDATE_TYPE.E_ALL:
					// E_ALL replaces the module list and the diagram data, then loads the custom
					// shape templates. The stationery and the full refresh happen only when the
					// templates load. Otherwise the failed result is returned and the diagram view
					// is not refreshed.
					mDiagramViewModel.ModuleInfoList = mNewProjectInfo.ModuleMap.Modules;
					mDiagramViewModel.DiagramData = mNewProjectInfo.DiagramData;
					DevExpress.Diagram.Core.Shapes.ShapeTemplates templates = null;
					res = mDataController.GetCustomShapeTemplates(out templates);
					if (res.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
						mDiagramViewModel.ShapeTemplates = templates;
						// Twelve stationery entries are added: each module type with an empty
						// subtype, plus three more feeder variants picked by subtype string.
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_CAPACITOR_BANK, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_CONDUCTOR, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_COUPLING, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_FEEDER, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_GENERAL_LOAD, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_GENERATOR, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_LV_TRANSFORMER, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_MOTOR, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_MV_SUPPLY, ""));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_FEEDER, "VERTICAL_CONDUCTOR"));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_FEEDER, "VERTICAL"));
						mDiagramViewModel.AddModuleInfoStationery(CreateModuleInfo(E_MODULE_TYPES.E_FEEDER, "LONG"));
						mDiagramViewModel.UpdateProgress(ClsDiagramViewModel.E_UPDATE_TYPE.E_ALL);
				}	//if配置可能な回路情報ゲット
					break;

				// Any update type other than the two handled here does nothing and returns
				// success.
				case ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO:
					mDiagramViewModel.ModuleInfoList = mNewProjectInfo.ModuleMap.Modules;
					mDiagramViewModel.UpdateProgress(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
					break;
			}
			return res;
		}

		private void RemoveAlertViewData(string moduleName) {
			// A null name means the module had no display name, so there are no alerts to remove.
			if (moduleName == null) {
				return;
			}

			mAlertViewModel.Alerts.RemoveAll(value => value.ModuleName == moduleName);
			mAlertViewModel.UpdateProgress();
		}
		/// <summary>
		/// パラメータを変更します。
		/// </summary>
		/// <param name="deviceKey"></param>
		/// <param name="mainId"></param>
		/// <param name="subId"></param>
		/// <param name="value"></param>
		public void ChangePartsParameter(string deviceKey, string mainId, string subId, string value) {
			ClsResult res = new ClsResult();

			// The flag and TreatedList are reset before the update chain, so both reflect only
			// this change.
			isDiagramUpdateRequest = false;
			TreatedList.Clear();
			//変更対象パラメータ更新
			res = UpdateDeviceProperty(deviceKey, mainId, subId, value, true);
			// A failed update only refreshes the panel. Processing carries on, and the conditions
			// below still run with the new value.
			if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				mPartsParameterViewModel.UpdateProgress();
			}

			//パラメータ間に定義されたconditionのチェック・処理
			ExecuteAllConditions(deviceKey, mainId, subId, value);

			ReloadDeviceProperty();
			if (isDiagramUpdateRequest) {
				UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			}
			UpdateAlertViewData();

			UpdateViewWithUncalculated();
		}

		/// <summary>
		/// 項目のロック情報を変更します。
		/// </summary>
		/// <param name="deviceKey"></param>
		/// <param name="mainId"></param>
		/// <param name="subId"></param>
		/// <param name="value"></param>
		public void ChangePartsParameterLock(string deviceKey, string mainId, string subId, bool value) {
			// The panel is reloaded right away so the lock state shows, without running conditions
			// or invalidating calculations.
			UpdateDevicePropertyLock(deviceKey, mainId, subId, value);
			LoadDeviceProperty(deviceKey);
		}

		/// <summary>
		/// ケーブル敷設点の条件取得
		/// </summary>
		/// <returns></returns>
		public ClsResult GetCableInstDataTable(out List<ClsCableInstallationInfo> cableInfoList) {
			cableInfoList = new List<ClsCableInstallationInfo>();
			return mDataController.GetInstallationNoTableList(out cableInfoList);

		}

		/// <summary>
		/// 周囲温度条件の条件取得
		/// </summary>
		/// <returns></returns>
		public ClsResult GetAmbientTemperatureList(out Dictionary<string, string> temperatureList) {
			temperatureList = new Dictionary<string, string>();
			return mDataController.GetAmbientTemperatureList(out temperatureList);
		}

		/// <summary>
		/// ケーブル敷設条件の設定情報を取得します。
		/// </summary>
		/// <param name="deviceKey"></param>
		/// <param name="cableInstSettingInfo"></param>
		public void GetCableInstSettingData(string deviceKey, out ClsCableInstSettingInfo cableInstSettingInfo) {
			// A non-null info object is always returned. For an unknown key or a device that is
			// not an LV cable it keeps its default values.
			cableInstSettingInfo = new ClsCableInstSettingInfo();
			ClsLVCableInfo lvCable = mNewProjectInfo.ModuleMap.GetDevice(deviceKey) as ClsLVCableInfo;
			if (lvCable == null) {
				//モジュールキー指定エラー
				return;
			}
			if (lvCable.Type != E_DEVICE_TYPES.E_LV_CABLE) {
				//ここには来ないはず。
				return;
			}

			cableInstSettingInfo.CoreCount = lvCable.LiveConductors;        // 常時通電芯線数 
			cableInstSettingInfo.SituationId = lvCable.FacilityCondition;       // 施設条件:そのIDを保持
			cableInstSettingInfo.InstallationId = lvCable.InstallationCondition1;      // 敷設条件:そのIDを保持
			cableInstSettingInfo.SubInstallationId = lvCable.InstallationCondition2;     // 敷設条件（補足） : そのIDを保持
			cableInstSettingInfo.LayoutId = lvCable.PlacementCondition1;          // 敷設状況:そのIDを保持
			cableInstSettingInfo.SubLayoutId = lvCable.PlacementCondition2;        // 敷設状況（補足） : そのIDを保持
			cableInstSettingInfo.TrayCount = lvCable.NumberOfTrays;           // ケーブルトレイ段数:単一の値を保持
			cableInstSettingInfo.Circuits = lvCable.NumberOfCircuits;            // 回線数:単一の値を保持
			cableInstSettingInfo.ImageName = lvCable.ImageName;           // Ｃ点図ファイル名:単一の値を保持
			cableInstSettingInfo.ItemNo = lvCable.ItemNumber;                // 絶縁体料目:単一の値を保持
			cableInstSettingInfo.ReferenceNo = lvCable.ReferenceNumber;          // 絶縁体説明:単一の値を保持
			cableInstSettingInfo.InstallationNo = lvCable.InstallationNumber;        // 敷設条件番号:単一の値を保持
			// An empty per-cable ambient temperature falls back to the project-wide LV cable
			// temperature.
			if (string.IsNullOrEmpty(lvCable.AmbientTemperature)) {
				cableInstSettingInfo.Temperature = mNewProjectInfo.ProjectParam.LVcableTemperature;
			} else {
				cableInstSettingInfo.Temperature = lvCable.AmbientTemperature;
			}

		}

		/// <summary>
		/// ケーブル敷設条件の設定情報を保存します。
		/// </summary>
		/// <param name="deviceKey"></param>
		/// <param name="cableInstSettingInfo"></param>
		public void SaveCableInstData(string deviceKey, ClsCableInstSettingInfo cableInstSettingInfo) {
			ClsLVCableInfo lvCable = mNewProjectInfo.ModuleMap.GetDevice(deviceKey) as ClsLVCableInfo;
			if (lvCable != null && lvCable.Type == E_DEVICE_TYPES.E_LV_CABLE) {
				lvCable.LiveConductors = cableInstSettingInfo.CoreCount;           // 常時通電芯線数 
				lvCable.FacilityCondition = cableInstSettingInfo.SituationId;          // 施設条件:設置環境
				lvCable.InstallationCondition1 = cableInstSettingInfo.InstallationId;         // 敷設条件:敷設条件１
				lvCable.InstallationCondition2 = cableInstSettingInfo.SubInstallationId;        // 敷設条件（補足） : 敷設条件２
				lvCable.PlacementCondition1 = cableInstSettingInfo.LayoutId;             // 敷設状況:敷設状況１
				lvCable.PlacementCondition2 = cableInstSettingInfo.SubLayoutId;           // 敷設状況（補足） : 敷設状況２
				lvCable.NumberOfTrays = cableInstSettingInfo.TrayCount;              // ケーブルトレイ段数
				lvCable.NumberOfCircuits = cableInstSettingInfo.Circuits;                // 回線数
				lvCable.ImageName = cableInstSettingInfo.ImageName;              // Ｃ点図ファイル名
				lvCable.ItemNumber = cableInstSettingInfo.ItemNo;                   // 絶縁体料目
				lvCable.ReferenceNumber = cableInstSettingInfo.ReferenceNo;            // 絶縁体説明
				lvCable.InstallationNumber = cableInstSettingInfo.InstallationNo;          // 敷設条件番号
				lvCable.AmbientTemperature = cableInstSettingInfo.Temperature;            // 周囲温度
																		  // lv自動演算
				lvCable.InstallationMethod = cableInstSettingInfo.ItemNo + cableInstSettingInfo.ReferenceNo;	// LV敷設条件設定

				// Each installation-related property is run through the parameter conditions as if
				// the user had edited it, so dependent parameters follow. Properties the cable
				// lacks are skipped.
				foreach (string targetName in ClsCommon.C_CABLE_INSTALLATION_ID_LIST) {
					ClsPropertyInfo propInfo = lvCable.GetProperty(targetName);
					if (propInfo != null) {
						ExecuteAllConditions(deviceKey, propInfo.ID, propInfo.SubID, propInfo.Value);
					}
				}
			}

			// The panel is reloaded even when the key did not name an LV cable, in which case
			// LoadDeviceProperty returns an error result and the panel keeps its content.
			LoadDeviceProperty(deviceKey);
			if (isDiagramUpdateRequest) {
				UpdateDiagramViewData(ClsDiagramViewModel.E_UPDATE_TYPE.E_DEVICE_INFO);
			}
			UpdateViewWithUncalculated();
			mAlertViewModel.UpdateProgress();
		}

		/// <summary>
		/// パラメータビュー用の情報を作成します。
		/// </summary>
		/// <param name="deviceType"></param>
		/// <param name="subType"></param>
		/// <returns></returns>
		private List<ClsPropertyInfo> CreatePropertyInfoList(E_DEVICE_TYPES deviceType, string subType) {
			// Builds default property records for a device type from its parameter definitions,
			// not from a device's stored values.
			List<ClsPropertyInfo> viewRecords = new List<ClsPropertyInfo>();
			ClsPartsParameterModel partsParamModel = null;
			ClsResult res = mDataController.GetPartsParameter(deviceType, subType, out partsParamModel);
			if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				mPartsParameterViewModel.UpdateProgress();
				return viewRecords;
			}

			ClsPartsParameterTree partsParameterTree = partsParamModel.GetPartsParameterTree();
			List<ClsPartsParamDefInfo> paramConfList = partsParamModel.GetPartsParamDefInfoList();

			List<ClsPartsParameterInfo> parameterList = partsParameterTree.PartsParameterList;

			// First pass: for each parameter whose matching definition carries interlock
			// conditions, the interlocked display item is forced to its option's default.
			foreach (ClsPartsParameterInfo parameterInfo in parameterList) {
				//パラメータ定義一覧から該当データを取得
				ClsPartsParamDefInfo targetParam;
				// Typed parameters match on Id and SubId only. Combo (choice) parameters must also match
				// the current value, because each choice has its own definition entry.
				if (parameterInfo.Type != E_CONTROL_TYPE.E_TYPE_COMBO) {
					targetParam = paramConfList.Find(s => s.Id == parameterInfo.Id && s.SubId == parameterInfo.SubId);

				} else {
					targetParam = paramConfList.Find(s => s.Id == parameterInfo.Id && s.SubId == parameterInfo.SubId && s.SetValue == parameterInfo.Value);
				}
				if (targetParam != null) {
					foreach (ClsPartConditionItems interLockItems in targetParam.GetInterLockConditions()) {
						ClsParamInterlockCondition aCondition = interLockItems as ClsParamInterlockCondition;
						if (aCondition != null) {
							ClsPartConditionItem targetItem = aCondition.DispItem;
							// The target is found by Id alone, and its SubId is switched to the
							// interlock's SubId. Every interlock display item must name an Id in
							// this list and an option with that SubId.
							int index = parameterList.FindIndex(s => s.Id == targetItem.Id);
							ClsPartsParameterOption option = parameterList[index].Options.Find(s => s.Subid == targetItem.SubId);
							parameterList[index].SubId = targetItem.SubId;
							if (parameterList[index].Type != E_CONTROL_TYPE.E_TYPE_COMBO) {
								// Typed parameters take DefaultValue directly. Combo (choice)
								// parameters take the candidate at Defaultidx, so Defaultidx must
								// be within Candidates.
								parameterList[index].Value = option.DefaultValue;
							} else {
								parameterList[index].Value = option.Candidates[option.Defaultidx].Value;
							}
						}
					}
				}
			}

			// Second pass: copies the adjusted tree into unlocked records, including the interlock
			// changes made above.
			foreach (ClsPartsParameterInfo info in partsParameterTree.PartsParameterList) {
				ClsPropertyInfo aRecord = new ClsPropertyInfo();
				aRecord.ID = info.Id;
				aRecord.SubID = info.SubId;
				aRecord.Value = info.Value;
				aRecord.Locked = false;
				viewRecords.Add(aRecord);
			}

			// For LV cables the ambient temperature record always starts from the project-wide LV
			// cable temperature.
			if (deviceType == E_DEVICE_TYPES.E_LV_CABLE) {
				// 左側の「読み取り専用」ライン値を、行単位でプロジェクトの設定値の値を設定するように変更
				ClsPropertyInfo lvCableInfo = viewRecords.Find(info => info.ID == "AMBIENTTEMPERATURE");
				if (lvCableInfo != null) {
					lvCableInfo.Value = mNewProjectInfo.ProjectParam.LVcableTemperature;
				}
			}

			return viewRecords;
		}

		/// <summary>
		/// パラメータビュー用の情報を読み込みます。
		/// </summary>
		/// <param name="deviceKey">設備のキー</param>
		/// <returns></returns>
		private ClsResult LoadDeviceProperty(string deviceKey) {
			ClsResult res = new ClsResult();
			// An unknown key is reported as an internal error, and the panel is left untouched.
			ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
			if (deviceInfo == null) {
				res.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
				return res;
			}
			ClsPartsParameterModel partsParamModel = null;
			ClsResult paramRes = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParamModel);
			// When the parameter file is missing, the panel is only refreshed as it stands, and
			// the method returns the unchanged success result.
			if (paramRes.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) {
				mPartsParameterViewModel.UpdateProgress();
				return res;
			}

			ClsPartsParameterTree partsParameterTree = partsParamModel.GetPartsParameterTree();
			List<ClsPartsParamDefInfo> paramConfList = partsParamModel.GetPartsParamDefInfoList();

			// The records combine the device's stored values with the parameter tree of its type
			// and subtype.
			List<ClsPartsParameterViewRecord> viewRecords = CreatePartsParamViewRecordList(deviceInfo, partsParameterTree);

			// The panel is cleared before the new records go in, so no rows from a previous device
			// remain.
			mPartsParameterViewModel.ClearPropertyInfo();
			mPartsParameterViewModel.UpdateDiagramInfo(deviceKey, viewRecords);
			mPartsParameterViewModel.UpdateProgress();
			return res;
		}

		/// <summary>
		/// パラメータビュー用の情報を再読み込みします。
		/// </summary>
		/// <returns></returns>
		private ClsResult ReloadDeviceProperty() {
			ClsResult res = new ClsResult();

			string deviceKey = null;
			// The device shown in the panel is the one reloaded. An empty key means no device is
			// shown, and nothing is done.
			deviceKey = mPartsParameterViewModel.GetDeviceKey();
			if (string.IsNullOrEmpty(deviceKey)) {
				return res;
			}

			ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
			// If the shown device has been removed from the map, the panel keeps its old records.
			if (deviceInfo == null) {
				return res;
			}
			res = LoadDeviceProperty(deviceInfo.DeviceKey);
			return res;
		}
	}
}
