/*
 * Serves as the single shared entry point between the controllers and the file and database
 * models. Each call builds or reuses a model, runs a read, write or query, and turns the model's
 * ClsDataModelResult into a ClsResult code plus the model's message. Models are created on first
 * use and cached in fields, so later calls reuse the loaded language, strings, country list,
 * project list, product database and shape templates, while mLock guards the system settings and
 * the parts parameters. LoadPartsParameterVersion and LoadDatabaseVersion publish versions to
 * ClsCommon, and import and export pass those values on, so the two loads are expected to run
 * first. Reports are built by filling one ClsReportModel from a device list through the Add
 * helpers below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Diagram.Core.Shapes;
using TelroVia.Source.Models.DataModel;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// データコントローラ
    /// </summary>
    /// <remarks>
    /// ・コントローラ（案件操作、ダイアグラム、各ルール）とデータモデル（Source/Models/DataModel）の間の窓口となるシングルトンです。<br />
    /// ・各処理はデータモデルに委譲し、データモデルの処理結果（ClsDataModelResult）を処理結果（ClsResult）に変換して返します。<br />
    /// ・ファイルのパスはすべて ClsDeviceUtils から取得します。
    /// </remarks>
    public class ClsDataController
    {
        #region シングルトン

        /// <summary>データコントローラのインスタンス</summary>
        private static readonly ClsDataController _singleInstance = new ClsDataController();

        /// <summary>
        /// データコントローラのインスタンスの取得
        /// </summary>
        /// <returns>データコントローラのインスタンス</returns>
        public static ClsDataController GetInstance()
        {
            // The instance is created by the static field initializer, and the private constructor
            // prevents any second instance, so every caller shares the cached models.
            return _singleInstance;
        }

        #endregion

        #region フィールド

        /// <summary>排他用オブジェクト</summary>
        private readonly object mLock = new object();

        /// <summary>システム設定</summary>
        private ClsSystemSettings mSystemSettings = null;

        /// <summary>言語設定モデル(Language.dat)</summary>
        private ClsLanguageModel mLanguageModel = null;

        /// <summary>表示文字列モデル(Strings.dat)</summary>
        private ClsDisplayStringModel mDisplayStringModel = null;

        /// <summary>部品パラメタモデル(Parameter\*.csv, ParamVer.dat)</summary>
        private ClsPartsParametersModel mPartsParametersModel = new ClsPartsParametersModel();

        /// <summary>国/地域マスタモデル(CountryRegionInfo.csv)</summary>
        private ClsCountryRegionInfoModel mCountryRegionModel = null;

        /// <summary>国/地域別製品群モデル(CountryRegion_&lt;code&gt;.csv)</summary>
        private ClsProductsByRegionModel mProductsByRegionModel = null;

        /// <summary>プロジェクトリストモデル(Projects.lst)</summary>
        private ClsProjectsListModel mProjectsListModel = null;

        /// <summary>製品データベースモデル</summary>
        private ClsProductsModel mProductsModel = null;

        /// <summary>カスタム図形テンプレート(読込済みのもの)</summary>
        private ShapeTemplates mShapeTemplates = null;

        #endregion

        #region 生成処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ClsDataController()
        {
        }

        #endregion

        #region システム設定・言語・文字列・部品パラメタ

        /// <summary>
        /// システム設定（App.config の Project / Calculation セクション）
        /// </summary>
        public ClsSystemSettings SystemSettings
        {
            get
            {
                // LoadSystemInfo の前に参照された場合はその場で読み込む
                if (this.mSystemSettings == null)
                {
                    // Reading on demand lets CheckNewProject and other callers use the limits even
                    // if LoadSystemInfo never ran or has not finished yet.
                    this.ReadSystemSettings();
                }
                return this.mSystemSettings;
            }
        }

        /// <summary>
        /// システム情報の読込
        /// </summary>
        /// <returns>タスク</returns>
        public Task LoadSystemInfo()
        {
            // Reads the settings on a thread-pool thread. Until the task sets the field, the
            // SystemSettings getter may still find it null and read the file itself on the calling
            // thread.
            return Task.Run(() => this.ReadSystemSettings());
        }

        /// <summary>
        /// システム情報を読み込みシステム設定を作成する
        /// </summary>
        private void ReadSystemSettings()
        {
            // The same lock object also guards parts parameter loading and lookups, so a settings
            // read and those operations never run at the same time.
            lock (this.mLock)
            {
                ClsSystemInfoModel systemInfoModel = new ClsSystemInfoModel();
                // 不正な値は既定値に置き換えられるため、読込は失敗しない
                systemInfoModel.ReadFile();
                // All values are passed to the ClsSystemSettings constructor at once, and the
                // field is assigned only after that, so readers see either no settings or a
                // complete set.
                ClsSystemInfo info = systemInfoModel.GetSystemInfo();
                this.mSystemSettings = new ClsSystemSettings(info.MaxCount,
                                                             info.ReferenceCapacity,
                                                             info.RatedSaftyFactorTR,
                                                             info.LoadSaftyFactor,
                                                             info.RatedSaftyFactorCB,
                                                             info.PowerFactor,
                                                             info.Efficiency,
                                                             info.DemandRate);
            }
        }

        /// <summary>
        /// 現在の言語IDの取得（Language.dat）
        /// </summary>
        /// <returns>言語ID（未設定・読込失敗時は空文字）</returns>
        public string GetLanguageLCID()
        {
            // Starts empty so that a failed read still leads to an empty ID being returned.
            string lcid = string.Empty;

            // The language model is created once with the language file path, and SetLanguageLCID
            // reuses the same instance.
            if (this.mLanguageModel == null)
            {
                this.mLanguageModel = new ClsLanguageModel(ClsDeviceUtils.GetLanguageFilePath());
            }

            // ファイルが無い・不正な場合は空の言語IDが返る（言語選択ダイアログを表示させる）
            ClsDataModelResult result = this.mLanguageModel.GetLanguageLCID(out lcid);
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // A failure is only logged at info level and is not reported to the caller, who
                // sees it only as an empty ID.
                ClsLogger.Info(string.Format("[ClsDataController][GetLanguageLCID] {0} {1}", result.Result, result.Message));
            }

            // The model may leave the out value null, so null is turned into an empty string
            // before it is returned.
            return lcid ?? string.Empty;
        }

        /// <summary>
        /// 現在の言語IDの変更（Language.dat に保存）
        /// </summary>
        /// <param name="lcid">言語ID</param>
        /// <returns>処理結果</returns>
        public ClsResult SetLanguageLCID(string lcid)
        {
            // A new ClsResult is returned unchanged on the success path, so its default code is
            // what success reports here and in the other methods.
            ClsResult retVal = new ClsResult();

            if (this.mLanguageModel == null)
            {
                this.mLanguageModel = new ClsLanguageModel(ClsDeviceUtils.GetLanguageFilePath());
            }

            ClsDataModelResult result = this.mLanguageModel.SetLanguageLCID(lcid);
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_LANGUAGE_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            // ClsCommon.Lcid changes only after the file write succeeds, so a failed save leaves
            // both the stored and the in-memory language as they were.
            ClsCommon.Lcid = lcid;
            return retVal;
        }

        /// <summary>
        /// 表示文字列定義ファイル（Language\&lt;LCID&gt;\Strings.dat）の読込
        /// </summary>
        /// <returns>処理結果コード</returns>
        public Task<ClsResult.E_RESULT_CODE> LoadDisplayString()
        {
            // The strings file is read into a fresh model on a background thread. It replaces the
            // current model only when the read succeeds, so a failed reload keeps the strings
            // loaded before.
            return Task.Run(() =>
            {
                ClsDisplayStringModel model = new ClsDisplayStringModel(ClsDeviceUtils.GetStringsFilePath());
                ClsDataModelResult result = model.ReadFile();
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    ClsLogger.Error(string.Format("[ClsDataController][LoadDisplayString] {0} {1}", result.Result, result.Message));
                    return ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_STRINGS_FILE;
                }

                this.mDisplayStringModel = model;
                return ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
            });
        }

        /// <summary>
        /// 指定された文言を取得する
        /// </summary>
        /// <param name="id">文言のキー</param>
        /// <returns>文言（未定義の場合はキー）</returns>
        public string GetStrings(string id)
        {
            // Before any strings file is loaded, or for a null id, the id itself is returned.
            // Callers then show the raw ID instead of failing.
            if (this.mDisplayStringModel == null || id == null)
            {
                return id;
            }
            return this.mDisplayStringModel.GetDispString(id);
        }

        /// <summary>
        /// 部品パラメタ定義ファイル（Language\&lt;LCID&gt;\Parameter\*.csv）の読込
        /// </summary>
        /// <returns>処理結果コード</returns>
        public Task<ClsResult.E_RESULT_CODE> LoadPartsParameter()
        {
            return Task.Run(() =>
            {
                // パラメータフォルダが無い（定義ファイルが1つも無い）場合は起動できない
                if (ClsDeviceUtils.GetParameterDirectories().Count == 0)
                {
                    return ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_PARAMETER_FILE;
                }

                ClsDataModelResult result;
                // Loading holds the shared lock, so a GetPartsParameter call on another thread
                // waits and never reads a model that is still being filled.
                lock (this.mLock)
                {
                    result = this.mPartsParametersModel.LoadPartsParameters();
                }
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    ClsLogger.Error(string.Format("[ClsDataController][LoadPartsParameter] {0} {1}", result.Result, result.Message));
                }
                // Failures are logged here, and the code returned comes from
                // ToPartsParameterResultCode. For example, an invalid format becomes the
                // invalid-format parameter code, and an unlisted failure becomes the read-failure
                // code.
                return ToPartsParameterResultCode(result.Result);
            });
        }

        /// <summary>
        /// 部品パラメタバージョン情報（ParamVer.dat）の読込。ClsCommon.ParameterVersion に設定する。
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadPartsParameterVersion()
        {
            ClsResult retVal = new ClsResult();
            string version = string.Empty;

            // Reading the version file and fetching the value are two steps. The second runs only
            // if the first succeeded, and a failure in either one ends in the same mapping below.
            ClsDataModelResult result = this.mPartsParametersModel.LoadParameterVersion();
            if (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                result = this.mPartsParametersModel.GetParametrVersion(out version);
            }

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // An invalid format counts as an unregistered parts version, and any other model
                // failure counts as a failure to read the version file.
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_NOT_REGISTERED_PARTS_VERSION
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_PARAM_VERSION_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            // プロジェクトの読み書き・インポートでバージョンとして解析されるため、形式を確認する
            Version parsed;
            // Example: 1.2.3 parses and is published, while 1.2a or an empty string fails and is
            // reported as unregistered, with the version text as the message.
            if (!Version.TryParse(version, out parsed))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOT_REGISTERED_PARTS_VERSION;
                retVal.Message = version;
                return retVal;
            }

            // ClsCommon.ParameterVersion keeps its previous value on every failure path above.
            ClsCommon.ParameterVersion = version;
            return retVal;
        }

        /// <summary>
        /// 機器の部品パラメタ定義を取得する
        /// </summary>
        /// <param name="type">機器種別</param>
        /// <param name="subType">機器サブ種別</param>
        /// <param name="partsParameter">部品パラメタ定義</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 定義ファイル名は機器ID（例：BREAKER）。サブ種別は定義ファイルの選択に使わない。
        /// </remarks>
        public ClsResult GetPartsParameter(E_DEVICE_TYPES type, string subType, out ClsPartsParameterModel partsParameter)
        {
            ClsResult retVal = new ClsResult();
            // The out value is set to null first, so every early return leaves a defined result.
            partsParameter = null;

            // A device type without a file mapping gets an empty ID. That returns not-found at
            // once, with the type name as the message.
            string deviceId = GetParameterFileName(type);
            if (string.IsNullOrEmpty(deviceId))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_PARAMETER_FILE;
                retVal.Message = type.ToString();
                return retVal;
            }

            ClsDataModelResult result;
            lock (this.mLock)
            {
                // The lookup shares the lock with LoadPartsParameter, so it waits for a load that
                // is in progress.
                result = this.mPartsParametersModel.GetPartsParameter(deviceId, out partsParameter);
            }

            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ToPartsParameterResultCode(result.Result);
                // When the model gives no message, the device ID is used, so the failure still
                // names the definition file that was involved.
                retVal.Message = string.IsNullOrEmpty(result.Message) ? deviceId : result.Message;
            }
            return retVal;
        }

        /// <summary>
        /// 部品パラメタの項目の形式を取得する
        /// </summary>
        /// <param name="type">機器種別</param>
        /// <param name="subType">機器サブ種別</param>
        /// <param name="mainId">項目ID</param>
        /// <param name="subId">項目サブID</param>
        /// <returns>項目の形式（定義が無い場合は非表示）</returns>
        public E_CONTROL_TYPE GetParameterControlType(E_DEVICE_TYPES type, string subType, string mainId, string subId)
        {
            ClsPartsParameterModel partsParameter;
            // Any failure to get the definitions, or a null model, gives the invisible control
            // type instead of an error, so the item is simply hidden.
            ClsResult res = this.GetPartsParameter(type, subType, out partsParameter);
            if (res.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS || partsParameter == null)
            {
                return E_CONTROL_TYPE.E_TYPE_INVISIBLE;
            }

            // Both Id and SubId have to match, and Find returns the first matching definition. A
            // missing pair also gives the invisible type.
            ClsPartsParamDefInfo info = partsParameter.GetPartsParamDefInfoList()
                .Find(def => def.Id == mainId && def.SubId == subId);
            if (info == null)
            {
                return E_CONTROL_TYPE.E_TYPE_INVISIBLE;
            }
            return info.ControlType;
        }

        /// <summary>
        /// 機器種別から部品パラメタ定義ファイル名（機器ID）を取得する
        /// </summary>
        /// <param name="type">機器種別</param>
        /// <returns>機器ID</returns>
        private static string GetParameterFileName(E_DEVICE_TYPES type)
        {
            // Each listed device type maps to its constant file ID. Any other type returns empty,
            // which GetPartsParameter reports as not found.
            switch (type)
            {
                case E_DEVICE_TYPES.E_BREAKER: return ClsDeviceInfo.C_DEVICE_ID_BREAKER;
                case E_DEVICE_TYPES.E_CAPACITOR_BANK: return ClsDeviceInfo.C_DEVICE_ID_CAPACITOR_BANK;
                case E_DEVICE_TYPES.E_GENERAL_LOAD: return ClsDeviceInfo.C_DEVICE_ID_GENERAL_LOAD;
                case E_DEVICE_TYPES.E_GENERATOR: return ClsDeviceInfo.C_DEVICE_ID_GENERATOR;
                case E_DEVICE_TYPES.E_LV_CABLE: return ClsDeviceInfo.C_DEVICE_ID_LV_CABLE;
                case E_DEVICE_TYPES.E_MOTOR: return ClsDeviceInfo.C_DEVICE_ID_MOTOR;
                case E_DEVICE_TYPES.E_MC: return ClsDeviceInfo.C_DEVICE_ID_MC;
                case E_DEVICE_TYPES.E_MV_CABLE: return ClsDeviceInfo.C_DEVICE_ID_MV_CABLE;
                case E_DEVICE_TYPES.E_MV_COMPONENT: return ClsDeviceInfo.C_DEVICE_ID_MV_COMPONENT;
                case E_DEVICE_TYPES.E_SOURCE: return ClsDeviceInfo.C_DEVICE_ID_SOURCE;
                case E_DEVICE_TYPES.E_TRANSFORMER: return ClsDeviceInfo.C_DEVICE_ID_TRANSFORMER;
                case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR: return ClsDeviceInfo.C_DEVICE_ID_ZERO_IMPEDANCE_CONDUCTOR;
                case E_DEVICE_TYPES.E_COUPLING: return ClsDeviceInfo.C_DEVICE_ID_COUPLING;
                case E_DEVICE_TYPES.E_INV_CABLE: return ClsDeviceInfo.C_DEVICE_ID_INV_CABLE;
                case E_DEVICE_TYPES.E_INVERTER: return ClsDeviceInfo.C_DEVICE_ID_INVERTER;
                default: return string.Empty;
            }
        }

        #endregion

        #region データベース・国/地域

        /// <summary>
        /// 製品データベースモデルを取得する
        /// </summary>
        private ClsProductsModel Products
        {
            get
            {
                // The products model is created on first use with the products file path and then
                // reused by every database query in this class.
                if (this.mProductsModel == null)
                {
                    this.mProductsModel = new ClsProductsModel(ClsDeviceUtils.GetProductsFilePath());
                }
                return this.mProductsModel;
            }
        }

        /// <summary>
        /// データベースバージョン情報の読込。ClsCommon.DatabaseVersion に設定する。
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadDatabaseVersion()
        {
            ClsResult retVal = new ClsResult();
            string version = string.Empty;

            // The mapping matches the parameter version: an invalid format means an invalid
            // database version, and any other failure means the database could not be accessed.
            ClsDataModelResult result = this.Products.GetVersion(out version);
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_INVALID_DATABASE_VERSION
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                retVal.Message = result.Message;
                return retVal;
            }

            Version parsed;
            // The text also has to parse as a Version before it is published. For example, an
            // empty string fails and is reported with itself as the message.
            if (!Version.TryParse(version, out parsed))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_DATABASE_VERSION;
                retVal.Message = version;
                return retVal;
            }

            // Published only on success. Import and export pass this value to the project model
            // together with the parameter version.
            ClsCommon.DatabaseVersion = version;
            return retVal;
        }

        /// <summary>
        /// 国/地域マスタ（Model\CountryRegionInfo.csv）の読込
        /// </summary>
        /// <returns>処理結果</returns>
        public ClsResult LoadCountryRegion()
        {
            ClsResult retVal = new ClsResult();

            // An existing model is read again in place; otherwise a new one is created. The field
            // is set only after a successful read, so a failed first read leaves it null and the
            // next lookup tries again.
            ClsCountryRegionInfoModel model = this.mCountryRegionModel ?? new ClsCountryRegionInfoModel(ClsDeviceUtils.GetCountryRegionFilePath());
            ClsDataModelResult result = model.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_REGION_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            this.mCountryRegionModel = model;
            return retVal;
        }

        /// <summary>
        /// 国/地域マスタテーブルを取得
        /// </summary>
        /// <returns>国/地域コードと国/地域名（読込できない場合は空）</returns>
        public Dictionary<string, string> GetCountryRegionList()
        {
            Dictionary<string, string> retList = new Dictionary<string, string>();

            // Loads the list on demand when nothing is cached, and a failed load gives an empty
            // dictionary. If a code appears twice in the file, the indexer keeps the name read
            // last.
            if (this.mCountryRegionModel == null
                && this.LoadCountryRegion().Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retList;
            }

            foreach (ClsCountryRegionInfoParam info in this.mCountryRegionModel.GetCountryRegionInfoList())
            {
                retList[info.Code] = info.Name;
            }
            return retList;
        }

        /// <summary>
        /// 国/地域名を取得する
        /// </summary>
        /// <param name="countryRegionCode">国/地域コード</param>
        /// <returns>国/地域名（不明の場合はコード）</returns>
        private string GetCountryRegionName(string countryRegionCode)
        {
            // Falls back to the code itself when the list cannot be loaded or has no name for the
            // code. For example, an unknown code XX is shown as XX.
            if (this.mCountryRegionModel == null
                && this.LoadCountryRegion().Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return countryRegionCode;
            }
            string name = this.mCountryRegionModel.GetCountryRegionName(countryRegionCode);
            return string.IsNullOrEmpty(name) ? countryRegionCode : name;
        }

        /// <summary>
        /// 国/地域の製品群（Model\CountryRegion_&lt;code&gt;.csv）の読込
        /// </summary>
        /// <param name="countryRegionCode">国/地域コード</param>
        /// <returns>処理結果</returns>
        public ClsResult LoadProductsModel(string countryRegionCode)
        {
            ClsResult retVal = new ClsResult();

            string filePath = ClsDeviceUtils.GetProductsByRegionFilePath(countryRegionCode);
            // A new model is read on every call. Only a successful read replaces the current
            // product set, so a country whose file fails to read leaves the previous set in place.
            ClsProductsByRegionModel model = new ClsProductsByRegionModel(filePath);
            ClsDataModelResult result = model.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // 製品群ファイルの無い国/地域は未登録とする
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_NOT_REGISTERED_SALES_MODEL_BY_REGION
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_SALES_MODEL_BY_REGION;
                // When the model gives no message, the country code is used. A missing file is
                // treated as a country without registered products, not as a read error.
                retVal.Message = string.IsNullOrEmpty(result.Message) ? countryRegionCode : result.Message;
                return retVal;
            }

            this.mProductsByRegionModel = model;
            return retVal;
        }

        /// <summary>
        /// 読み込んだ国/地域の製品群を取得する
        /// </summary>
        /// <returns>製品群（未読込の場合は空）</returns>
        public List<ClsProductsInfo> GetProductsInfoList()
        {
            // Returns an empty list before any successful LoadProductsModel, so callers never
            // receive null.
            if (this.mProductsByRegionModel == null)
            {
                return new List<ClsProductsInfo>();
            }
            return this.mProductsByRegionModel.GetProductsInfoList();
        }

        /// <summary>
        /// データベース処理結果を処理結果に変換する
        /// </summary>
        /// <param name="result">データモデル処理結果</param>
        /// <returns>処理結果</returns>
        private static ClsResult ToDbResult(ClsDataModelResult result)
        {
            // Database results are reduced to four codes: success, data not found, internal error,
            // and access failure for every other code. The model's message is copied whatever the
            // code.
            ClsResult retVal = new ClsResult();
            retVal.Message = result.Message;
            switch (result.Result)
            {
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                    break;
                default:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_ACCESS_DATABASE;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// 部品パラメタの処理結果コードを変換する
        /// </summary>
        /// <param name="code">データモデル処理結果コード</param>
        /// <returns>処理結果コード</returns>
        private static ClsResult.E_RESULT_CODE ToPartsParameterResultCode(ClsDataModelResult.E_RESULT_CODE code)
        {
            // Parameter file results map in the same way: success, invalid format, file not found,
            // and read failure for every other code.
            switch (code)
            {
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    return ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT:
                    return ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PARAMETER_FILE;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND:
                    return ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_PARAMETER_FILE;
                default:
                    return ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_PARAMETER_FILE;
            }
        }

        #endregion

        #region マスタ一覧

        /// <summary>
        /// 周囲温度マスタ（LVケーブル）を取得
        /// </summary>
        /// <param name="retList">温度（キー、表示とも温度の文字列）</param>
        /// <returns>処理結果</returns>
        public ClsResult GetAmbientTemperatureList(out Dictionary<string, string> retList)
        {
            List<ClsAmbientTempTableInfo> list;
            ClsDataModelResult result = this.Products.GetAmbientTempTableList(out list);
            // On failure the list may be null, so the selector is applied through ?., and
            // ToTemperatureList returns an empty dictionary for a null sequence.
            retList = ToTemperatureList(result, list?.Select(info => info.AmbientTemperature));
            return ToDbResult(result);
        }

        /// <summary>
        /// 周囲温度マスタ（バスバー）を取得
        /// </summary>
        /// <param name="retList">温度（キー、表示とも温度の文字列）</param>
        /// <returns>処理結果</returns>
        public ClsResult GetBusbarTtemperatureList(out Dictionary<string, string> retList)
        {
            List<ClsBusbarAmbientTempTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusbarAmbientTempList(out list);
            retList = ToTemperatureList(result, list?.Select(info => info.AmbientTemp));
            return ToDbResult(result);
        }

        /// <summary>
        /// 周囲温度マスタ（バスダクト）を取得
        /// </summary>
        /// <param name="retList">温度（キー、表示とも温度の文字列）</param>
        /// <returns>処理結果</returns>
        public ClsResult GetBusductTemperatureList(out Dictionary<string, string> retList)
        {
            List<ClsBusductAmbientTempTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusductAmbientTempList(out list);
            retList = ToTemperatureList(result, list?.Select(info => info.AmbientTemp));
            return ToDbResult(result);
        }

        /// <summary>
        /// 温度の一覧(重複なし・昇順、キー・表示とも温度の文字列)を作る
        /// </summary>
        private static Dictionary<string, string> ToTemperatureList(ClsDataModelResult result, IEnumerable<int> temperatures)
        {
            Dictionary<string, string> retList = new Dictionary<string, string>();
            // Only a successful query fills the dictionary. Distinct runs before Add, because Add
            // throws on a repeated key. Example: the temperatures 30, 40, 30 and 25 give the keys
            // 25, 30 and 40, each paired with the same text.
            if (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS && temperatures != null)
            {
                foreach (int temp in temperatures.Distinct().OrderBy(t => t))
                {
                    retList.Add(temp.ToString(), temp.ToString());
                }
            }
            return retList;
        }

        /// <summary>
        /// ケーブル敷設条件マスタを取得
        /// </summary>
        /// <param name="cableInfoList">敷設条件一覧</param>
        /// <returns>処理結果</returns>
        public ClsResult GetInstallationNoTableList(out List<ClsCableInstallationInfo> cableInfoList)
        {
            // The output list is created before the query, so callers get an empty list instead of
            // null when the query fails.
            cableInfoList = new List<ClsCableInstallationInfo>();
            List<ClsCableInstallationTableInfo> list;
            ClsDataModelResult result = this.Products.GetInstallationNoTableList(out list);
            if (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS && list != null)
            {
                foreach (ClsCableInstallationTableInfo info in list)
                {
                    // Each table row is copied field by field into a controller-side
                    // ClsCableInstallationInfo, keeping the order in which the model returned the
                    // rows.
                    cableInfoList.Add(new ClsCableInstallationInfo(info.Core, info.SituationId, info.InstallationId, info.SubInstallationId,
                                                                   info.LayoutId, info.SubLayoutId, info.MaxTray, info.MaxCircuits,
                                                                   info.InstallationNo, info.ItemNo, info.ReferenceNo, info.ImageName));
                }
            }
            return ToDbResult(result);
        }

        /// <summary>
        /// カスタム図形テンプレート（Parts\CustomShapes.xml）を取得
        /// </summary>
        /// <param name="templates">図形テンプレート</param>
        /// <returns>処理結果</returns>
        public ClsResult GetCustomShapeTemplates(out ShapeTemplates templates)
        {
            ClsResult retVal = new ClsResult();
            // Templates are read once. After that the cached instance is returned without reading
            // the file again.
            templates = this.mShapeTemplates;
            if (templates != null)
            {
                return retVal;
            }

            ClsCustomShapeModel model = new ClsCustomShapeModel(ClsDeviceUtils.GetCustomShapeFilePath());
            ClsDataModelResult result = model.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Invalid XML content and other read failures get separate codes. A failed read
                // caches nothing, so the next call tries the file again.
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_SHAPE_FILE
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_SHAPE_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            this.mShapeTemplates = model.GetShapeTemplates();
            templates = this.mShapeTemplates;
            return retVal;
        }

        #endregion

        #region 案件一覧・案件操作

        /// <summary>
        /// プロジェクトリスト（Projects.lst）を読み込む
        /// </summary>
        /// <returns>処理結果</returns>
        private ClsResult ReadProjectsList()
        {
            ClsResult retVal = new ClsResult();

            // The list model is created once and reused. Each call reads the file again, so the
            // in-memory list matches the file before a caller changes it and writes it back.
            if (this.mProjectsListModel == null)
            {
                this.mProjectsListModel = new ClsProjectsListModel(ClsDeviceUtils.GetProjectListFilePath());
            }

            ClsDataModelResult result = this.mProjectsListModel.ReadFile();
            // ファイルが未作成の場合は案件なしとする（最初の保存で作成される）
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS
                && result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_PROJECT_LIST;
                retVal.Message = result.Message;
            }
            return retVal;
        }

        /// <summary>
        /// プロジェクトリストを書き込む
        /// </summary>
        /// <returns>処理結果</returns>
        private ClsResult WriteProjectsList()
        {
            ClsResult retVal = new ClsResult();
            // Writes the in-memory list as it stands. It relies on ReadProjectsList having created
            // mProjectsListModel, and every caller shown here reads the list first and then
            // changes it.
            ClsDataModelResult result = this.mProjectsListModel.WriteFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_LIST;
                retVal.Message = result.Message;
            }
            return retVal;
        }

        /// <summary>
        /// 新しい案件を追加できるか（件数上限・名前の重複）を確認する
        /// </summary>
        /// <param name="projectName">追加する案件名</param>
        /// <returns>処理結果</returns>
        private ClsResult CheckNewProject(string projectName)
        {
            // The list is read first, so the duplicate and count checks below see the stored
            // state, and a read failure is returned before any other check.
            ClsResult retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            // An empty or null name is rejected with an invalid-parameter code only after a
            // successful read.
            if (string.IsNullOrEmpty(projectName))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return retVal;
            }

            // リストにある名前、または既存のフォルダと重なる名前は使えない
            if (this.mProjectsListModel.ExistsProject(projectName)
                || Directory.Exists(ClsDeviceUtils.GetProjectPath(projectName)))
            {
                // The name is rejected whether it is already in the list or only exists as a
                // folder, so a leftover folder with that name also blocks it.
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME;
                retVal.Message = projectName;
                return retVal;
            }

            // The limit comes from the system settings. Example: with a limit of 50 and 50 entries
            // the name is refused, and with 49 it passes. The duplicate check runs first, so a
            // duplicate name at the limit is reported as a duplicate.
            if (this.SystemSettings.ProjectMaxCount <= this.mProjectsListModel.GetProjectsList().Count)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_EXCEED_NUMBER_OF_PROJECT;
                retVal.Message = this.SystemSettings.ProjectMaxCount.ToString();
                return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// 案件一覧の取得
        /// </summary>
        /// <param name="projectList">案件一覧（リストの並び順）</param>
        /// <returns>処理結果</returns>
        public ClsResult GetProjects(out List<ClsProjectRecord> projectList)
        {
            // The out list stays null on failure and is filled only after a successful read.
            projectList = null;

            ClsResult retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            projectList = new List<ClsProjectRecord>();
            foreach (ClsProjectListRecord record in this.mProjectsListModel.GetProjectsList())
            {
                // Country codes are turned into display names here, so a code without a known name
                // is shown as the code itself.
                projectList.Add(new ClsProjectRecord()
                {
                    Name = record.ProjectName,
                    Comment = record.Comment,
                    Country = this.GetCountryRegionName(record.CountryRegionCode),
                    ModifiedDate = record.ModifiedDate
                });
            }
            return retVal;
        }

        /// <summary>
        /// 案件一覧の並び順を保存する
        /// </summary>
        /// <param name="sortedList">並び替えた案件名の一覧</param>
        /// <returns>処理結果</returns>
        public ClsResult SaveProjectOrder(List<string> sortedList)
        {
            ClsResult retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            // The records are reordered and written back into the list returned by GetProjectsList
            // before WriteProjectsList runs.
            List<ClsProjectListRecord> records = this.mProjectsListModel.GetProjectsList();
            List<ClsProjectListRecord> ordered = new List<ClsProjectListRecord>();
            if (sortedList != null)
            {
                foreach (string name in sortedList)
                {
                    // Names are matched exactly, unknown names are skipped, and a repeated name
                    // places its record only once. Example: stored A, B, C with the sorted names
                    // C, X, C gives C, then A and B in their stored order.
                    ClsProjectListRecord record = records.Find(r => r.ProjectName == name);
                    if (record != null && !ordered.Contains(record))
                    {
                        ordered.Add(record);
                    }
                }
            }
            // 一覧に無い案件は元の順で末尾に残す
            ordered.AddRange(records.Where(r => !ordered.Contains(r)).ToList());

            records.Clear();
            records.AddRange(ordered);

            return this.WriteProjectsList();
        }

        /// <summary>
        /// 案件を開く（ダイアグラムを除く）
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="projectInfo">案件情報</param>
        /// <returns>処理結果</returns>
        public ClsResult OpenProject(string projectName, out ClsProject projectInfo)
        {
            ClsProjectModel model;
            ClsResult retVal = this.LoadProjectModel(projectName, false, out model);
            // ProjectInfo is handed out only on success, and a failed load returns null.
            projectInfo = (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) ? model.ProjectInfo : null;
            return retVal;
        }

        /// <summary>
        /// 案件をダイアグラムとともに開く
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="projectInfo">案件情報</param>
        /// <returns>処理結果</returns>
        public ClsResult OpenProjectWithDiagram(string projectName, out ClsProject projectInfo)
        {
            ClsProjectModel model;
            ClsResult retVal = this.LoadProjectModel(projectName, true, out model);
            projectInfo = (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS) ? model.ProjectInfo : null;
            // Callers can then read the diagram stream without checking for null.
            if (projectInfo != null && projectInfo.DiagramData == null)
            {
                // ダイアグラム未保存の案件は空のダイアグラムとする
                projectInfo.DiagramData = new MemoryStream();
            }
            return retVal;
        }

        /// <summary>
        /// 案件ファイル（とダイアグラム）を読み込む
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="withDiagram">ダイアグラムも読み込むか</param>
        /// <param name="model">読み込んだ案件モデル</param>
        /// <returns>処理結果</returns>
        private ClsResult LoadProjectModel(string projectName, bool withDiagram, out ClsProjectModel model)
        {
            ClsResult retVal = new ClsResult();
            // The model is created before the try block, so the out parameter is always assigned,
            // even on the exception path.
            model = new ClsProjectModel(projectName);

            ClsDataModelResult result;
            try
            {
                // Exceptions from LoadProject are logged and reported as an invalid project
                // format, with the exception message.
                result = model.LoadProject();
            }
            catch (Exception ex)
            {
                // 案件内のバージョン文字列が解析できない場合
                ClsLogger.Error(ex);
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT;
                retVal.Message = ex.Message;
                return retVal;
            }

            // A version mismatch, a format error and any other read failure each get their own
            // code, and each of them returns before the diagram is read.
            switch (result.Result)
            {
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT;
                    retVal.Message = result.Message;
                    return retVal;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT;
                    retVal.Message = result.Message;
                    return retVal;
                default:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_PROJECT_FILE;
                    retVal.Message = result.Message;
                    return retVal;
            }

            // The diagram is read only after the project file has loaded, and a diagram failure
            // fails the whole load.
            if (withDiagram)
            {
                result = model.LoadDiagram();
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_DIAGRAM_FILE;
                    retVal.Message = result.Message;
                    return retVal;
                }
            }

            // 一覧の名前と案件ファイルの名前を揃える
            model.ProjectInfo.Name = projectName;
            return retVal;
        }

        /// <summary>
        /// 新しい案件を保存する（フォルダと案件ファイルの作成、一覧への追加）
        /// </summary>
        /// <param name="info">案件情報</param>
        /// <returns>処理結果</returns>
        public ClsResult SaveNewProject(ClsProject info)
        {
            // A null info is passed on as a null name, which CheckNewProject rejects after reading
            // the list, so info is never dereferenced when null.
            ClsResult retVal = this.CheckNewProject(info == null ? null : info.Name);
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            // DateTime.MinValue marks an unset date, which is replaced with the current time
            // before the first save.
            if (info.ModifiedDate == DateTime.MinValue)
            {
                info.ModifiedDate = DateTime.Now;
            }

            ClsProjectModel model = new ClsProjectModel(info.Name);
            model.ProjectInfo = info;
            // The folder, project file and diagram are written together. A folder creation failure
            // gets its own code, and any other failure is reported as a file creation failure.
            ClsDataModelResult result = model.SaveProjectWithDiagram();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_FOLDER)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FOLDER
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            // The list entry is added only after the files have been written.
            return this.AddProjectRecord(info);
        }

        /// <summary>
        /// 案件を保存する（案件ファイルとダイアグラムの更新、一覧の更新）
        /// </summary>
        /// <param name="info">案件情報</param>
        /// <returns>処理結果</returns>
        public ClsResult SaveProject(ClsProject info)
        {
            ClsResult retVal = new ClsResult();
            // Unlike SaveNewProject, no duplicate or count check is made here, because the project
            // is expected to exist already.
            if (info == null || string.IsNullOrEmpty(info.Name))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_PARAMETER;
                return retVal;
            }

            ClsProjectModel model = new ClsProjectModel(info.Name);
            model.ProjectInfo = info;
            // The project file is written first, then the diagram. A failure at either step
            // returns before the list is touched.
            ClsDataModelResult result = model.SaveProjectInfo();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_PROJECT_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            result = model.SaveDiagram();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_WRITE_OF_DIAGRAM_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            // 一覧の記録を更新（無ければ追加）
            retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }
            // When UpdateProject returns false, no entry with that name exists, so the record is
            // appended instead.
            ClsProjectListRecord record = new ClsProjectListRecord(info.Name, info.Comment, info.CountryRegionCode, info.ModifiedDate);
            if (!this.mProjectsListModel.UpdateProject(info.Name, record))
            {
                this.mProjectsListModel.AddProject(record);
            }
            return this.WriteProjectsList();
        }

        /// <summary>
        /// 案件をコピーする
        /// </summary>
        /// <param name="baseProjectName">コピー元の案件名</param>
        /// <param name="newProjectName">コピー先の案件名</param>
        /// <returns>処理結果</returns>
        public ClsResult CopyProject(string baseProjectName, string newProjectName)
        {
            // The new name is checked first, so a duplicate name or a full list is rejected before
            // any source file is read.
            ClsResult retVal = this.CheckNewProject(newProjectName);
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            ClsProjectModel model;
            // The source is loaded together with its diagram, so the copy contains both.
            retVal = this.LoadProjectModel(baseProjectName, true, out model);
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            // The copy gets the current time as its modification date before it is written.
            model.ProjectInfo.ModifiedDate = DateTime.Now;
            // 新しい名前のフォルダに案件ファイルとダイアグラムを書き込む
            ClsDataModelResult result = model.SaveProject(newProjectName);
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Failures map as in SaveNewProject: the folder creation failure has its own code,
                // and everything else is a file creation failure.
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_FOLDER)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FOLDER
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FILE;
                retVal.Message = result.Message;
                return retVal;
            }

            return this.AddProjectRecord(model.ProjectInfo);
        }

        /// <summary>
        /// 案件を削除する（フォルダの削除、一覧からの削除）
        /// </summary>
        /// <param name="targetProjectName">削除対象の案件名</param>
        /// <returns>処理結果</returns>
        public ClsResult RemoveProject(string targetProjectName)
        {
            // The list is read before the folder is removed, so an unreadable list stops the
            // removal before any file is deleted.
            ClsResult retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            ClsProjectModel model = new ClsProjectModel(targetProjectName);
            // The folder is removed before the list changes. A name missing from the list
            // afterwards is also reported as a removal failure, with the project name as the
            // message.
            ClsDataModelResult result = model.RemoveProject();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_REMOVE_PROJECT;
                retVal.Message = result.Message;
                return retVal;
            }

            if (!this.mProjectsListModel.DeleteProject(targetProjectName))
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_REMOVE_PROJECT;
                retVal.Message = targetProjectName;
                return retVal;
            }
            return this.WriteProjectsList();
        }

        /// <summary>
        /// 案件を取り込む（.mel ファイル）
        /// </summary>
        /// <param name="projectName">取り込み後の案件名</param>
        /// <param name="filePath">取り込むファイルのフルパス</param>
        /// <returns>処理結果</returns>
        public ClsResult ImportProject(string projectName, string filePath)
        {
            // The name and the limit are checked first. Then the file is unpacked through the
            // project model, together with the currently published parameter and database
            // versions.
            ClsResult retVal = this.CheckNewProject(projectName);
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            ClsProjectModel model = new ClsProjectModel(projectName);
            ClsDataModelResult result;
            try
            {
                // Exceptions from the import are logged and reported as an invalid project format.
                result = model.ImportProject(filePath, ClsCommon.ParameterVersion, ClsCommon.DatabaseVersion);
            }
            catch (Exception ex)
            {
                // 取込みデータのバージョン文字列が解析できない場合
                ClsLogger.Error(ex);
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT;
                retVal.Message = ex.Message;
                return retVal;
            }

            // Each known model failure maps to its own code, and any code not listed becomes a
            // file creation failure. The model's message is attached only when the result is a
            // failure.
            switch (result.Result)
            {
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_IMPORT_FILE;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_DECOMPRESS_FILE:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_DECOMPRESS_FILE;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT_OF_PROJECT;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION_OF_PROJECT;
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_FOLDER:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FOLDER;
                    break;
                default:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_PROJECT_FILE;
                    break;
            }
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Message = result.Message;
                return retVal;
            }

            // The imported project gets the import time as its modification date before its list
            // entry is made.
            model.ProjectInfo.ModifiedDate = DateTime.Now;
            return this.AddProjectRecord(model.ProjectInfo);
        }

        /// <summary>
        /// 案件を書き出す（.mel ファイル）
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="filePath">書き出し先のフルパス</param>
        /// <returns>処理結果</returns>
        public ClsResult ExportProject(string projectName, string filePath)
        {
            ClsProjectModel model;
            // Export loads the project without its diagram and then passes the published parameter
            // and database versions to the writer.
            ClsResult retVal = this.LoadProjectModel(projectName, false, out model);
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            ClsDataModelResult result = model.ExportProject(filePath, ClsCommon.ParameterVersion, ClsCommon.DatabaseVersion);
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // エクスポート情報ファイルの書込失敗と、書き出しファイルの作成失敗を区別する
                retVal.Result = (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE
                                 || result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND)
                    ? ClsResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_EXPORTINFO
                    : ClsResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_EXPORTFILE;
                // A failure to write the export info file and a missing file both become the
                // export-info code, and any other failure becomes the export-file code.
                retVal.Message = result.Message;
            }
            return retVal;
        }

        /// <summary>
        /// 案件を一覧に追加して保存する
        /// </summary>
        /// <param name="info">案件情報</param>
        /// <returns>処理結果</returns>
        private ClsResult AddProjectRecord(ClsProject info)
        {
            ClsResult retVal = this.ReadProjectsList();
            if (retVal.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return retVal;
            }

            // The record copies the name, comment, country code and modification date from the
            // project information.
            ClsDataModelResult result = this.mProjectsListModel.AddProject(
                new ClsProjectListRecord(info.Name, info.Comment, info.CountryRegionCode, info.ModifiedDate));
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Any failure from AddProject is reported as a duplicate name, with the project
                // name as the message.
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_DUPLICATE_PROJECT_NAME;
                retVal.Message = info.Name;
                return retVal;
            }
            return this.WriteProjectsList();
        }

        #endregion

        #region 選定・計算用のデータベース検索

        /// <summary>変圧器の%インピーダンスとX/Rの取得</summary>
        public ClsResult GetTransformerImpedanceXr(string capacity, out string impedance, out string xr)
        {
            // This query and the ones after it pass their arguments straight to the products model
            // and convert the result through ToDbResult. Each out value is whatever the model set.
            return ToDbResult(this.Products.GetTransformerImpedanceXr(capacity, out impedance, out xr));
        }

        /// <summary>変圧器の第1波波高値の取得</summary>
        public ClsResult GetTransformerFirstWavePeekValue(string capacity, out string peekValue)
        {
            return ToDbResult(this.Products.GetTransformerFirstWavePeekValue(capacity, out peekValue));
        }

        /// <summary>電動機の負荷電流の取得</summary>
        public ClsResult GetMotorLoadCurrent(string voltage, string method, string output, out string current)
        {
            return ToDbResult(this.Products.GetMotorLoadCurrent(voltage, method, output, out current));
        }

        /// <summary>電動機出力の候補の取得</summary>
        public ClsResult GetMotorPowerOutputList(string voltage, string method, out List<string> powerOutputList)
        {
            return ToDbResult(this.Products.GetMotorPowerOutputList(voltage, method, out powerOutputList));
        }

        /// <summary>電動機用遮断器の定格電流の候補の取得</summary>
        public ClsResult GetMotorRatedCurrent(string output, string loadCurrent, string secondaryVoltage, string startingType,
                                              string residualCurrentProtection, List<string> modelList, out List<string> ratedCurrentList)
        {
            return ToDbResult(this.Products.GetMotorRatedCurrent(output, loadCurrent, secondaryVoltage, startingType,
                                                                 residualCurrentProtection, modelList, out ratedCurrentList));
        }

        /// <summary>進相コンデンサの定格電流の取得（容量から）</summary>
        public ClsResult GetCapacitorbankRatedCurrent(string voltage, string capacity, string banks, string reactor, out string ratedCurrent)
        {
            return ToDbResult(this.Products.GetCapacitorbankRatedCurrent(voltage, capacity, banks, reactor, out ratedCurrent));
        }

        /// <summary>進相コンデンサ用遮断器の定格電流の取得</summary>
        public ClsResult GetCapacitorbankRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, string voltage, string numberOfPoles, string availableAdjustment,
                                                      string breakerType, string circuitBreakerType, string residualCurrentProtection, string electronicTripRelay,
                                                      List<string> modelList, string capacity, string banks, string reactor, out string ratedCurrent)
        {
            return ToDbResult(this.Products.GetCapacitorbankRatedCurrent(calcType, voltage, numberOfPoles, availableAdjustment, breakerType,
                                                                         circuitBreakerType, residualCurrentProtection, electronicTripRelay,
                                                                         modelList, capacity, banks, reactor, out ratedCurrent));
        }

        /// <summary>遮断器の定格電流の取得</summary>
        public ClsResult GetBreakerRatedCurrent(E_MODEL_SELCTION_CALC_TYPES calcType, string loadCurrent, string circuitVoltage, string numberOfPoles,
                                                string availableAdjustment, string breakerType, string circuitBreakerType, string residualCurrentProtection,
                                                string electronicTripRelay, List<string> modelList, out string ratedCurrent)
        {
            return ToDbResult(this.Products.GetBreakerRatedCurrent(calcType, loadCurrent, circuitVoltage, numberOfPoles, availableAdjustment,
                                                                   breakerType, circuitBreakerType, residualCurrentProtection, electronicTripRelay,
                                                                   modelList, out ratedCurrent));
        }

        /// <summary>ケーブルの敷設条件による低減係数の取得</summary>
        public ClsResult GetCableReductionFactor(string installationNo, string trayNum, string circuitNum, out string reductionFactor)
        {
            return ToDbResult(this.Products.GetCableReductionFactor(installationNo, trayNum, circuitNum, out reductionFactor));
        }

        /// <summary>ケーブルの絶縁材料・温度による低減係数の取得</summary>
        public ClsResult GetMaterialReductionFactor(string temperature, string material, out string reductionFactor)
        {
            return ToDbResult(this.Products.GetMaterialReductionFactor(temperature, material, out reductionFactor));
        }

        /// <summary>ケーブル断面積の候補の取得</summary>
        public ClsResult GetCableSectionalArea(string installationNo, string conductorMaterial, string insulatingMaterial, string core,
                                               string circuitType, string layoutId, string subLayoutId, string capacity, out List<string> sectionalAreaList)
        {
            return ToDbResult(this.Products.GetCableSectionalArea(installationNo, conductorMaterial, insulatingMaterial, core, circuitType,
                                                                  layoutId, subLayoutId, capacity, out sectionalAreaList));
        }

        /// <summary>ケーブルの許容電流の取得</summary>
        public ClsResult GetCableCarryingCapacity(string installationNo, string conductorMaterial, string insulatingMaterial, string core,
                                                  string circuitType, string layoutId, string subLayoutId, string sectionalArea, out string capacity)
        {
            return ToDbResult(this.Products.GetCableCarryingCapacity(installationNo, conductorMaterial, insulatingMaterial, core, circuitType,
                                                                     layoutId, subLayoutId, sectionalArea, out capacity));
        }

        /// <summary>ケーブルの抵抗・リアクタンスの取得</summary>
        public ClsResult GetCableResistanceReactance(string core, string frequency, string sectionalArea, string conductorMaterial, string layoutId,
                                                     out string resistance, out string reactance)
        {
            return ToDbResult(this.Products.GetCableResistanceReactance(core, frequency, sectionalArea, conductorMaterial, layoutId,
                                                                        out resistance, out reactance));
        }

        /// <summary>中性線ケーブル断面積の候補の取得</summary>
        public ClsResult GetCableSectionalAreaOfNeutralCable(string core, string frequency, string sectionalArea, string conductorMaterial,
                                                             string layoutId, out List<string> sectionalAreaList)
        {
            return ToDbResult(this.Products.GetCableSectionalAreaOfNeutralCable(core, frequency, sectionalArea, conductorMaterial, layoutId,
                                                                                out sectionalAreaList));
        }

        /// <summary>遮断器の温度補正係数の取得</summary>
        public ClsResult GetBreakerTemperatureReductionFactor(string temperature, out string reductionFactor)
        {
            return ToDbResult(this.Products.GetBreakerTemperatureReductionFactor(temperature, out reductionFactor));
        }

        /// <summary>遮断器の選定候補の取得</summary>
        public ClsResult GetBreakerSelectionList(E_MODEL_SELCTION_CALC_TYPES calcType, string loadCurrent, string shortCurrent, string secondaryVoltage,
                                                 string numberOfPoles, string availableAdjustment, string modelType, string breakerType,
                                                 string residualCurrentProtection, string electronicTripRelay, List<string> modelList,
                                                 out List<ClsBreakerSelectionTableInfo> breakerSelectionTableList)
        {
            return ToDbResult(this.Products.GetBreakerSelectionList(calcType, loadCurrent, shortCurrent, secondaryVoltage, numberOfPoles,
                                                                    availableAdjustment, modelType, breakerType, residualCurrentProtection,
                                                                    electronicTripRelay, modelList, out breakerSelectionTableList));
        }

        /// <summary>カスケード遮断の遮断器選定候補の取得</summary>
        public ClsResult GetCascadeBreakerSelectionList(E_MODEL_SELCTION_CALC_TYPES calcType, string mainModel, string mainCapacity, string branchCapacity,
                                                        string loadCurrent, string circuitVoltage, string numberOfPoles, string availableAdjustment,
                                                        string modelType, string breakerType, string residualCurrentProtection, string electronicTripRelay,
                                                        List<string> modelList, out List<ClsBreakerSelectionTableInfo> breakerSelectionTableList)
        {
            return ToDbResult(this.Products.GetCascadeBreakerSelectionList(calcType, mainModel, mainCapacity, branchCapacity, loadCurrent,
                                                                           circuitVoltage, numberOfPoles, availableAdjustment, modelType,
                                                                           breakerType, residualCurrentProtection, electronicTripRelay,
                                                                           modelList, out breakerSelectionTableList));
        }

        /// <summary>遮断器の引外し方式（電子式のリレー名）の取得</summary>
        public ClsResult GetBreakerElectronicTripRelay(string modelType, E_MODEL_SELCTION_CALC_TYPES calcType, out string electronicTripRelay)
        {
            return ToDbResult(this.Products.GetBreakerElectronicTripRelay(modelType, calcType, out electronicTripRelay));
        }

        /// <summary>電動機用遮断器の引外し方式の取得</summary>
        public ClsResult GetMotorBreakerElectronicTripRelay(string modelType, out string electronicTripRelay)
        {
            return ToDbResult(this.Products.GetMotorBreakerElectronicTripRelay(modelType, out electronicTripRelay));
        }

        /// <summary>遮断器の種類（電子式／機械式）の取得</summary>
        public ClsResult GetBreakerKind(string modelType, E_MODEL_SELCTION_CALC_TYPES calcType, out string kind)
        {
            return ToDbResult(this.Products.GetBreakerKind(modelType, calcType, out kind));
        }

        /// <summary>電動機用遮断器の種類の取得</summary>
        public ClsResult GetMotorBreakerKind(string modelType, out string kind)
        {
            return ToDbResult(this.Products.GetMotorBreakerKind(modelType, out kind));
        }

        /// <summary>電動機用遮断器の選定候補の取得</summary>
        public ClsResult GetMotorBreakerSelectionList(string voltage, string method, string output, string loadCurrent, string shortCurrent,
                                                      string residualCurrentProtection, List<string> modelList,
                                                      out List<ClsBreakerBranchTableInfo> breakerBranchTableList)
        {
            return ToDbResult(this.Products.GetMotorBreakerSelectionList(voltage, method, output, loadCurrent, shortCurrent,
                                                                         residualCurrentProtection, modelList, out breakerBranchTableList));
        }

        /// <summary>カスケード遮断の電動機用遮断器選定候補の取得</summary>
        public ClsResult GetMotorCascadeBreakerSelectionList(string mainModel, string mainCapacity, string branchCapacity, string voltage,
                                                             string method, string output, string loadCurrent, string residualCurrentProtection,
                                                             List<string> modelList, out List<ClsBreakerBranchTableInfo> breakerBranchTableList)
        {
            return ToDbResult(this.Products.GetMotorCascadeBreakerSelectionList(mainModel, mainCapacity, branchCapacity, voltage, method,
                                                                                output, loadCurrent, residualCurrentProtection, modelList,
                                                                                out breakerBranchTableList));
        }

        /// <summary>電磁接触器の選定</summary>
        public ClsResult GetMcSelection(string voltage, string method, string output, out string model1, out string model2)
        {
            return ToDbResult(this.Products.GetMcSelection(voltage, method, output, out model1, out model2));
        }

        /// <summary>選択遮断の遮断容量の取得</summary>
        public ClsResult GetSelecviteBreakingCapacity(string circuitVoltage, string mainModel, string mainCapacity, string branchModel,
                                                      string branchCapacity, out string breakingCapacity, out string mcrBeakingCapacity)
        {
            return ToDbResult(this.Products.GetSelecviteBreakingCapacity(circuitVoltage, mainModel, mainCapacity, branchModel, branchCapacity,
                                                                         out breakingCapacity, out mcrBeakingCapacity));
        }

        /// <summary>インバータ型式の候補の取得</summary>
        public ClsResult GetInverterModelList(string motorVoltage, string motorOutput, string motorRatedCurrent, string acReactor,
                                              string dcReactor, out List<string> modelList)
        {
            return ToDbResult(this.Products.GetInverterModelList(motorVoltage, motorOutput, motorRatedCurrent, acReactor, dcReactor, out modelList));
        }

        /// <summary>インバータ選定情報の取得</summary>
        public ClsResult GetInverterInfo(string motorVoltage, string motorOutput, string motorRatedCurrent, string inverterModel,
                                         string acReactor, string dcReactor, string breakerType, out ClsInverterSelectionTableInfo inverterInfo)
        {
            return ToDbResult(this.Products.GetInverterInfo(motorVoltage, motorOutput, motorRatedCurrent, inverterModel, acReactor,
                                                            dcReactor, breakerType, out inverterInfo));
        }

        /// <summary>バスバーの温度低減係数の取得</summary>
        public ClsResult GetBusbarReductionFactor(string ambientTemperature, out string reductionFactor)
        {
            return ToDbResult(this.Products.GetBusbarReductionFactor(ambientTemperature, out reductionFactor));
        }

        /// <summary>許容電流を満たすバスバーサイズの取得</summary>
        public ClsResult GetBusbarSize(string currentCarrying, string conductorMaterial, out List<DataController.ClsBusbarSizeInfo> busbarSize)
        {
            List<ClsBusbarSizeTableInfo> list;
            // Rows are converted even after a failed query, and ToBusbarSizeInfo turns a null list
            // into an empty one, so the out list is never null.
            ClsDataModelResult result = this.Products.GetBusbarSize(currentCarrying, conductorMaterial, out list);
            busbarSize = ToBusbarSizeInfo(list);
            return ToDbResult(result);
        }

        /// <summary>中性線用バスバーサイズの取得</summary>
        public ClsResult GetBusbarSizeOfNeutralCable(string baseSectionalArea, string conductorMaterial, out List<DataController.ClsBusbarSizeInfo> busbarSize)
        {
            List<ClsBusbarSizeTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusbarSizeOfNeutralCable(baseSectionalArea, conductorMaterial, out list);
            busbarSize = ToBusbarSizeInfo(list);
            return ToDbResult(result);
        }

        /// <summary>バスバーサイズの断面積の取得</summary>
        public ClsResult GetBusbarSizeOfSectionalArea(string busbarSize, string conductorMaterial, out List<DataController.ClsBusbarSizeInfo> busbarSizeList)
        {
            List<ClsBusbarSizeTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusbarSizeOfSectionalArea(busbarSize, conductorMaterial, out list);
            busbarSizeList = ToBusbarSizeInfo(list);
            return ToDbResult(result);
        }

        /// <summary>バスバーの抵抗・リアクタンスの取得</summary>
        public ClsResult GetBusbarImpedance(string frequency, string busbarSize, string conductorMaterial, out string resistance, out string reactance)
        {
            return ToDbResult(this.Products.GetBusbarImpedance(frequency, busbarSize, conductorMaterial, out resistance, out reactance));
        }

        /// <summary>バスダクトの温度低減係数の取得</summary>
        public ClsResult GetBusductReductionFactor(string ambientTemperature, out string reductionFactor)
        {
            return ToDbResult(this.Products.GetBusductReductionFactor(ambientTemperature, out reductionFactor));
        }

        /// <summary>定格電流を満たすバスダクトサイズの取得</summary>
        public ClsResult GetBusductSize(string current, string conductorMaterial, out List<DataController.ClsBusductSizeInfo> busductSizeInfo)
        {
            // Handled like the busbar queries: the table rows are converted whatever the result,
            // and the code comes from ToDbResult.
            List<ClsBusductSizeTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusductSize(current, conductorMaterial, out list);
            busductSizeInfo = ToBusductSizeInfo(list);
            return ToDbResult(result);
        }

        /// <summary>バスダクトサイズの断面積の取得</summary>
        public ClsResult GetBusductSizeOfSectionalArea(string busductSize, string conductorMaterial, out List<DataController.ClsBusductSizeInfo> busductSizeInfo)
        {
            List<ClsBusductSizeTableInfo> list;
            ClsDataModelResult result = this.Products.GetBusductSizeOfSectionalArea(busductSize, conductorMaterial, out list);
            busductSizeInfo = ToBusductSizeInfo(list);
            return ToDbResult(result);
        }

        /// <summary>バスダクトの抵抗・リアクタンスの取得</summary>
        public ClsResult GetBusductImpedance(string frequency, string busductSize, string conductorMaterial, out string resistance, out string reactance)
        {
            return ToDbResult(this.Products.GetBusductImpedance(frequency, busductSize, conductorMaterial, out resistance, out reactance));
        }

        /// <summary>
        /// バスバーサイズのテーブル行をコントローラ用に変換する
        /// </summary>
        private static List<DataController.ClsBusbarSizeInfo> ToBusbarSizeInfo(List<ClsBusbarSizeTableInfo> list)
        {
            List<DataController.ClsBusbarSizeInfo> retList = new List<DataController.ClsBusbarSizeInfo>();
            if (list != null)
            {
                foreach (ClsBusbarSizeTableInfo info in list)
                {
                    // The current-carrying value is first formatted with the invariant culture and
                    // then passed to ClsCalculation.ToDecimalStringInCulture, so the text follows
                    // that helper's culture handling and not the thread's default.
                    retList.Add(new DataController.ClsBusbarSizeInfo(ClsCalculation.ToDecimalStringInCulture(info.CurrentCarrying.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                                                                     info.BusbarSize, info.SectionalArea));
                }
            }
            return retList;
        }

        /// <summary>
        /// バスダクトサイズのテーブル行をコントローラ用に変換する
        /// </summary>
        private static List<DataController.ClsBusductSizeInfo> ToBusductSizeInfo(List<ClsBusductSizeTableInfo> list)
        {
            List<DataController.ClsBusductSizeInfo> retList = new List<DataController.ClsBusductSizeInfo>();
            if (list != null)
            {
                foreach (ClsBusductSizeTableInfo info in list)
                {
                    // The rated current is formatted with ToString under the current culture, and
                    // size and sectional area are passed through as they are.
                    retList.Add(new DataController.ClsBusductSizeInfo(info.RatedCurrent.ToString(), info.BusductSize, info.SectionalArea));
                }
            }
            return retList;
        }

        #endregion

        #region 特性曲線

        /// <summary>
        /// 電子式遮断器の特性曲線パラメータの取得
        /// </summary>
        /// <param name="modelType">型式</param>
        /// <param name="tearOffRelay">引外しリレー（機械式は空）</param>
        /// <param name="curveParamInfo">特性曲線パラメータ</param>
        /// <returns>処理結果</returns>
        public ClsResult GetCurveParam(string modelType, string tearOffRelay, out ClsCurveParameterInfo curveParamInfo)
        {
            curveParamInfo = null;
            List<ClsCurveParamTableInfo> list;
            // Only the first row of a successful query is used. A null or empty list is turned
            // into data-not-found.
            ClsDataModelResult result = this.Products.GetCurveParam(modelType, tearOffRelay, out list);
            if (result.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                ClsCurveParamTableInfo t = (list == null) ? null : list.FirstOrDefault();
                if (t == null)
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_DATA_NOTFOUND;
                }
                else
                {
                    curveParamInfo = new ClsCurveParameterInfo(
                        t.ModelType, t.TearOffRelay, t.RatedCurrentInCandidate, t.RatedCurrentInInitial,
                        t.RatedCurrentSettingIrCandidate, t.RatedCurrentSettingIrInitial, t.RatedCurrentSettingIrMin, t.RatedCurrentSettingIrMax,
                        t.RatedCurrentSettingIrVariation, t.RatedCurrentSettingIrVariationMinAccuracy, t.RatedCurrentSettingIrVariationCenterAccuracy,
                        t.RatedCurrentSettingIrVariationMaxAccuracy,
                        t.ContinuousEnergizingCurrentIuCandidate, t.ContinuousEnergizingCurrentIuInitial, t.ContinuousEnergizingCurrentIuMinAccuracy,
                        t.ContinuousEnergizingCurrentIuCenterAccuracy, t.ContinuousEnergizingCurrentIuMaxAccuracy,
                        t.LongtermCurrentILCandidate, t.LongtermCurrentILInitial, t.LongtermCurrentILMinAccuracy, t.LongtermCurrentILCenterAccuracy,
                        t.LongtermCurrentILMaxAccuracy,
                        t.LonglimitTimeTLCandidate, t.Operating125pTimeTL2, t.LonglimitTimeTLInitial, t.LonglimitTimeTLMinAccuracy,
                        t.LonglimitTimeTLCenterAccuracy, t.LonglimitTimeTLMaxAccuracy,
                        t.LongtimeCurveSettingaCandidate, t.LongtimeCurveSettingaInitial,
                        t.ShorttimeCurrentISDCandidate, t.ShorttimeCurrentISDInitial, t.ShorttimeCurrentISDMinAccuracy, t.ShorttimeCurrentISDCenterAccuracy,
                        t.ShorttimeCurrentISDMaxAccuracy, t.InitialValueOfI2TSetting,
                        t.ShorttimelimitTSDI2tOnCandidate, t.ShorttimelimitTSDI2tOffCandidate, t.ShorttimelimitTSDInitial, t.ShorttimelimitTSDMinAccuracy,
                        t.ShorttimelimitTSDCenterAccuracy, t.ShorttimelimitTSDMaxAccuracy, t.INSTMCRInitial,
                        t.InstantaneousCurrentIiINSTCandidate, t.InstantaneousCurrentIiMCRCandidate, t.InstantaneousCurrentIiInitial,
                        t.InstantaneousCurrentIiMinAccuracy, t.InstantaneousCurrentIiCenterAccuracy, t.InstantaneousCurrentIiMaxAccuracy,
                        t.MaxInterruptionTime, t.InitialvalueOfI6TSetting);
                }
            }

            // A database not-found, including the empty-list case above, is reported with the more
            // specific curve-parameter not-found code.
            ClsResult retVal = ToDbResult(result);
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER;
            }
            return retVal;
        }

        /// <summary>
        /// 機械式遮断器の特性曲線データ（Curves\*.csv）の取得
        /// </summary>
        /// <param name="modelName">型式</param>
        /// <param name="ratedCurrent">定格電流</param>
        /// <param name="mechanicalAdjustableType">瞬時引外し調整の有無（0：調整なし）</param>
        /// <param name="ii">瞬時引外し電流の設定</param>
        /// <param name="curveData">曲線データ</param>
        /// <returns>処理結果</returns>
        public ClsResult GetCurveFileData(string modelName, string ratedCurrent, int mechanicalAdjustableType, string ii, out List<ClsMcbCurveData> curveData)
        {
            ClsResult retVal = new ClsResult();
            // curveData starts as an empty list, so callers get an empty list and not null when
            // the file cannot be read.
            curveData = new List<ClsMcbCurveData>();

            // 瞬時引外しが調整できる型式は設定値ごとのファイルを使う
            string filePath = (mechanicalAdjustableType != 0 && !string.IsNullOrEmpty(ii))
                ? ClsDeviceUtils.GetCurveFilePath(modelName, ratedCurrent, ii)
                : ClsDeviceUtils.GetCurveFilePath(modelName, ratedCurrent);

            // Example: with an adjustable type of 1 and a non-empty ii, the file for that setting
            // is read. With 0, or with an empty ii, the file chosen by model and rated current
            // alone is used.
            ClsCurvesModel model = new ClsCurvesModel(filePath);
            ClsDataModelResult result = model.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_READ_OF_CURVE_FILE;
                // When the model gives no message, the file path is used, so the failure names the
                // file that was tried.
                retVal.Message = string.IsNullOrEmpty(result.Message) ? filePath : result.Message;
                return retVal;
            }

            foreach (ClsSeries series in model.GetCurvesDataList())
            {
                // Each series in the file becomes one curve point, with its current and its
                // center, minimum and maximum times.
                curveData.Add(new ClsMcbCurveData(series.Current, series.CenterTime, series.MinTime, series.MaxTime));
            }
            return retVal;
        }

        /// <summary>MELPRO-D リレーの特性曲線パラメータの取得</summary>
        public ClsResult GetMelproDCurveParam(string mvProtectiveDevice, out ClsMelproDCurveParamTableInfo curveParamTableInfo)
        {
            // As in GetCurveParam, a database not-found becomes the curve-parameter not-found
            // code, and other codes pass through unchanged.
            ClsResult retVal = ToDbResult(this.Products.GetCurveParamMelproD(mvProtectiveDevice, out curveParamTableInfo));
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER;
            }
            return retVal;
        }

        /// <summary>MELPRO-S リレーの特性曲線パラメータの取得</summary>
        public ClsResult GetMelproSCurveParam(string mvProtectiveDevice, out ClsMelproSCurveParamTableInfo curveParamTableInfo)
        {
            ClsResult retVal = ToDbResult(this.Products.GetCurveParamMelproS(mvProtectiveDevice, out curveParamTableInfo));
            if (retVal.Result == ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE)
            {
                retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_CURVE_PARAMETER;
            }
            return retVal;
        }

        /// <summary>MELPRO-D リレーの時間特性の表示名の取得</summary>
        /// <param name="timeCurveType">時間特性（例：NI01）</param>
        /// <returns>表示名</returns>
        public string GetMelproDTimeCurveTypeName(string timeCurveType)
        {
            // Both relay families use the same code format, so both public methods share
            // GetTimeCurveTypeName.
            return GetTimeCurveTypeName(timeCurveType);
        }

        /// <summary>MELPRO-S リレーの時間特性の表示名の取得</summary>
        /// <param name="timeCurveType">時間特性（例：VI01）</param>
        /// <returns>表示名</returns>
        public string GetMelproSTimeCurveTypeName(string timeCurveType)
        {
            return GetTimeCurveTypeName(timeCurveType);
        }

        /// <summary>
        /// 時間特性コード（種別2文字＋番号2桁）から表示名を作る
        /// </summary>
        /// <param name="timeCurveType">時間特性コード</param>
        /// <returns>表示名（例：「NI01 (Normal inverse)」）。種別が不明な場合はコードのまま</returns>
        private string GetTimeCurveTypeName(string timeCurveType)
        {
            // A null or empty code, or one shorter than two characters, is returned unchanged.
            if (string.IsNullOrEmpty(timeCurveType) || timeCurveType.Length < 2)
            {
                return timeCurveType;
            }

            string id;
            // The first two characters choose the text, ignoring case, and the result keeps the
            // original code. For example, ni01 becomes ni01 followed by the text for ID0102101 in
            // parentheses, and an unknown prefix returns the code alone.
            switch (timeCurveType.Substring(0, 2).ToUpperInvariant())
            {
                case "NI": id = "ID0102101"; break;
                case "VI": id = "ID0102102"; break;
                case "EI": id = "ID0102103"; break;
                case "LI": id = "ID0102104"; break;
                case "DT": id = "ID0102105"; break;
                default: return timeCurveType;
            }
            return string.Format("{0} ({1})", timeCurveType, this.GetStrings(id));
        }

        #endregion

        #region 報告書

        /// <summary>
        /// 詳細報告書を作成する
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="projectComment">案件コメント</param>
        /// <param name="countryRegionCode">国/地域コード</param>
        /// <param name="projectParam">案件パラメータ</param>
        /// <param name="reportParam">報告書パラメータ</param>
        /// <param name="calcType">選定計算の種類</param>
        /// <param name="deviceInfos">機器一覧</param>
        /// <param name="keyCircuitVoltages">機器キーごとの回路電圧</param>
        /// <returns>処理結果</returns>
        public ClsResult CreateFullReport(string projectName, string projectComment, string countryRegionCode,
                                          ClsProjectParameter projectParam, ClsReportParameter reportParam,
                                          E_MODEL_SELCTION_CALC_TYPES calcType, List<ClsDeviceInfo> deviceInfos,
                                          Dictionary<string, string> keyCircuitVoltages)
        {
            ClsDataModelResult result;
            // Any exception while filling or writing the report is logged and turned into an
            // internal error, which ToReportResult reports as a failed report creation.
            try
            {
                ClsReportModel report = new ClsReportModel();

                // Null texts become empty strings, so the report model never receives null in
                // these fields.
                report.ProjectName = projectName ?? string.Empty;
                report.ProjectComment = projectComment ?? string.Empty;
                report.CountryRegionName = GetCountryRegionName(countryRegionCode) ?? string.Empty;
                // A missing project or report parameter block simply leaves those report fields
                // unset.
                if (projectParam != null)
                {
                    report.NetworkFrequency = projectParam.NetworkFrequency ?? string.Empty;
                    report.VoltageDrop = projectParam.VoltageDrop ?? string.Empty;
                    report.SelectPriorityTypeName = GetSelectPriorityTypeName(projectParam.SelectPriorityType);
                    report.LVcableSectionalArea = projectParam.LVcableSectionalArea ?? string.Empty;
                    report.LVcableTemperature = projectParam.LVcableTemperature ?? string.Empty;
                    report.LVcableVoltageDrop = projectParam.LVcableVoltageDrop ?? string.Empty;
                    report.BusbarTtemperature = projectParam.BusbarTtemperature ?? string.Empty;
                    report.BusbarVoltageDrop = projectParam.BusbarVoltageDrop ?? string.Empty;
                    report.BusductTemperature = projectParam.BusductTemperature ?? string.Empty;
                    report.BusductVoltageDrop = projectParam.BusductVoltageDrop ?? string.Empty;
                    report.RatedSaftyFactorCB = projectParam.RatedSaftyFactorCB ?? string.Empty;
                }
                if (reportParam != null)
                {
                    report.ReportCompanyName = reportParam.CompanyName ?? string.Empty;
                    report.ReportCompanyPhone = reportParam.CompanyPhone ?? string.Empty;
                    report.ReportCompanyStreet = reportParam.CompanyStreet ?? string.Empty;
                    report.ReportCompanyCity = reportParam.CompanyCity ?? string.Empty;
                    report.ReportCompanyZipCode = reportParam.CompanyZipCode ?? string.Empty;
                    report.ReportCompanyState = reportParam.CompanyState ?? string.Empty;
                    report.ReportCompanyCountry = reportParam.CompanyCountry ?? string.Empty;
                    report.ReportCompanyWebSite = reportParam.CompanyWebSite ?? string.Empty;
                    report.ReportProjectName = reportParam.ProjectName ?? string.Empty;
                    report.ReportProjectPlace = reportParam.ProjectPlace ?? string.Empty;
                    report.ReportProjectCustomer = reportParam.ProjectCustomer ?? string.Empty;
                    report.ReportProjectRevision = reportParam.ProjectRevision ?? string.Empty;
                }

                // Circuit data, device data and calculation results are added in this order. The
                // report file is then written from its template to the project's report path.
                this.AddCircuitInformation(report, deviceInfos, keyCircuitVoltages);
                this.AddDeviceInformation(report, deviceInfos);
                this.AddCalculationResults(report, calcType, deviceInfos, keyCircuitVoltages);

                result = report.CreateFullReport(ClsDeviceUtils.GetFullReportFilePath(projectName),
                                                 ClsDeviceUtils.GetFullReportTemplateFilePath());
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
                result = new ClsDataModelResult();
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                result.Message = ex.Message;
            }
            return ToReportResult(result);
        }

        /// <summary>
        /// 短絡電流計算書を作成する
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="busbarTemperature">バスバー周囲温度</param>
        /// <param name="calcType">選定計算の種類</param>
        /// <param name="deviceInfos">機器一覧</param>
        /// <param name="keyCircuitVoltages">機器キーごとの回路電圧</param>
        /// <returns>処理結果</returns>
        public ClsResult CreateShortCircuitReport(string projectName, string busbarTemperature, E_MODEL_SELCTION_CALC_TYPES calcType,
                                                  List<ClsDeviceInfo> deviceInfos, Dictionary<string, string> keyCircuitVoltages)
        {
            ClsDataModelResult result;
            try
            {
                ClsReportModel report = new ClsReportModel();
                report.ProjectName = projectName ?? string.Empty;
                report.BusbarTtemperature = busbarTemperature ?? string.Empty;

                // The short-circuit report carries only circuit data and calculation results, with
                // no device information section.
                this.AddCircuitInformation(report, deviceInfos, keyCircuitVoltages);
                this.AddCalculationResults(report, calcType, deviceInfos, keyCircuitVoltages);

                result = report.CreateShortCircuitReport(ClsDeviceUtils.GetShortCircuitReportFilePath(projectName),
                                                         ClsDeviceUtils.GetShortCircuitReportTemplateFilePath());
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
                result = new ClsDataModelResult();
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                result.Message = ex.Message;
            }
            return ToReportResult(result);
        }

        /// <summary>
        /// 特性曲線報告書を作成する
        /// </summary>
        /// <param name="projectName">案件名</param>
        /// <param name="projectComment">案件コメント</param>
        /// <param name="curveImage">特性曲線の画像</param>
        /// <param name="deviceInfos">特性曲線に表示した機器</param>
        /// <returns>処理結果</returns>
        public ClsResult CreateCharacteristicCurveReport(string projectName, string projectComment, Image curveImage, List<ClsDeviceInfo> deviceInfos)
        {
            ClsDataModelResult result;
            try
            {
                ClsReportModel report = new ClsReportModel();
                report.ProjectName = projectName ?? string.Empty;
                report.ProjectComment = projectComment ?? string.Empty;

                // 画像は Temp に保存し、報告書に貼り付ける
                if (curveImage != null)
                {
                    // The folder for the image is created first, because FileStream does not
                    // create folders.
                    string imagePath = ClsDeviceUtils.GetCharacteristicCurveImageFilePath(projectName);
                    Directory.CreateDirectory(Path.GetDirectoryName(imagePath));
                    // ファイルストリーム経由で保存する（パスの解決をファイル API に揃える。Image.Save(string) は
                    // パスをそのまま GDI+ に渡すので、Mono では \ 区切りの Temp\... が別名のファイルになる）
                    using (FileStream stream = new FileStream(imagePath, FileMode.Create))
                    {
                        curveImage.Save(stream, ImageFormat.Bmp);
                    }
                    report.CurveImage = imagePath;
                }

                // A null device list is treated as empty. The first device's display name goes
                // into the output file name, and with no devices an empty name is used.
                List<ClsDeviceInfo> devices = deviceInfos ?? new List<ClsDeviceInfo>();
                foreach (ClsDeviceInfo device in devices)
                {
                    this.AddCurveParameter(report, device);
                }

                string breakerName = devices.Count > 0 ? devices[0].DispName : string.Empty;
                result = report.CreateCurveReport(ClsDeviceUtils.GetCharacteristicCurveReportFilePath(projectName, breakerName),
                                                  ClsDeviceUtils.GetCharacteristicCurveReportTemplateFilePath());
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
                result = new ClsDataModelResult();
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                result.Message = ex.Message;
            }
            return ToReportResult(result);
        }

        /// <summary>
        /// 報告書作成の処理結果を変換する
        /// </summary>
        private static ClsResult ToReportResult(ClsDataModelResult result)
        {
            ClsResult retVal = new ClsResult();
            retVal.Message = result.Message;
            // A missing file is reported as a missing report template, and any other failure as a
            // failed report creation.
            switch (result.Result)
            {
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS:
                    break;
                case ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE;
                    break;
                default:
                    retVal.Result = ClsResult.E_RESULT_CODE.E_RESULT_FAILED_TO_CREATE_REPORT_FILE;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// 機種選定に関する優先事項の表示名
        /// </summary>
        private string GetSelectPriorityTypeName(string selectPriorityType)
        {
            // The values 0 and 1 map to looked-up texts. Any other value is shown as given, and
            // null becomes an empty string.
            switch (selectPriorityType)
            {
                case "0": return this.GetStrings("ID1001032");
                case "1": return this.GetStrings("ID1001033");
                default: return selectPriorityType ?? string.Empty;
            }
        }

        /// <summary>
        /// 機器の項目の値を表示文字列で取得する（コンボ項目は選択肢の表示名）
        /// </summary>
        /// <param name="device">機器</param>
        /// <param name="id">項目ID</param>
        /// <returns>表示文字列</returns>
        private string GetDispValue(ClsDeviceInfo device, string id)
        {
            // A missing property or value gives empty text, so the report cell stays blank.
            ClsPropertyInfo property = device.GetProperty(id);
            if (property == null || property.Value == null)
            {
                return string.Empty;
            }

            ClsPartsParameterModel partsParameter;
            if (this.GetPartsParameter(device.Type, device.SubType, out partsParameter).Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS
                && partsParameter != null)
            {
                // For a combo item, the definition whose stored value equals the property value is
                // found, and its SelectCandidates text is looked up. Any other control type, or no
                // matching definition, falls through to the raw value.
                ClsPartsParamDefInfo info = partsParameter.GetPartsParamDefInfoList().Find(
                    def => def.Id == property.ID && def.SubId == property.SubID && def.SetValue == property.Value);
                if (info != null && info.ControlType == E_CONTROL_TYPE.E_TYPE_COMBO && !string.IsNullOrEmpty(info.SelectCandidates))
                {
                    return this.GetStrings(info.SelectCandidates);
                }
            }
            return property.Value;
        }

        /// <summary>
        /// 回路電圧を取得する
        /// </summary>
        private static string GetVoltage(Dictionary<string, string> keyCircuitVoltages, ClsDeviceInfo device)
        {
            string voltage;
            // Returns empty text when the map is null or has no entry for the device's key, and
            // also when the entry holds null.
            if (keyCircuitVoltages != null && keyCircuitVoltages.TryGetValue(device.DeviceKey, out voltage))
            {
                return voltage ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 回路情報（電源・変圧器・発電機・負荷・電動機・コンデンサ）を報告書に追加する
        /// </summary>
        private void AddCircuitInformation(ClsReportModel report, List<ClsDeviceInfo> deviceInfos, Dictionary<string, string> keyCircuitVoltages)
        {
            if (deviceInfos == null)
            {
                return;
            }

            // Only the circuit device types listed below add rows, and other types are skipped.
            // Each as-cast guards against a device whose Type does not match its class.
            foreach (ClsDeviceInfo device in deviceInfos)
            {
                string refNo = device.DispName;
                switch (device.Type)
                {
                    case E_DEVICE_TYPES.E_SOURCE:
                        ClsSourceInfo source = device as ClsSourceInfo;
                        if (source != null)
                        {
                            report.AddSourceData(refNo, source.Voltage, source.Capacity, source.PercentZ, source.ReactanceResistance);
                        }
                        break;
                    case E_DEVICE_TYPES.E_TRANSFORMER:
                        ClsTransformerInfo trans = device as ClsTransformerInfo;
                        if (trans != null)
                        {
                            string earthing = this.GetDispValue(trans, "TYPEOFSYSTEMEARTHING");
                            // 低圧トランス回路の変圧器は LV/LV、それ以外（受電回路）は MV/LV
                            if (trans.ParentModule != null && trans.ParentModule.Type == E_MODULE_TYPES.E_LV_TRANSFORMER)
                            {
                                // The parent module decides which transformer table the row goes
                                // to. Both tables receive the same values.
                                report.AddLvLvTransData(refNo, trans.Capacity, trans.PrimaryVoltage, trans.SecondaryVoltage, earthing,
                                                        trans.SecondaryRatedCurrent, trans.SelfImpedance, trans.ReactanceResistance);
                            }
                            else
                            {
                                report.AddMvLvTransData(refNo, trans.Capacity, trans.PrimaryVoltage, trans.SecondaryVoltage, earthing,
                                                        trans.SecondaryRatedCurrent, trans.SelfImpedance, trans.ReactanceResistance);
                            }
                        }
                        break;
                    case E_DEVICE_TYPES.E_GENERATOR:
                        ClsGeneratorInfo gen = device as ClsGeneratorInfo;
                        if (gen != null)
                        {
                            report.AddGeneratorData(refNo, gen.Capacity, gen.Voltage, this.GetDispValue(gen, "TYPEOFSYSTEMEARTHING"),
                                                    gen.RatedCurrent, gen.TransientReactance, gen.InitialTransientReactance,
                                                    gen.DCConstant, gen.InitialTransientTimeConstant, gen.StatorResistance);
                        }
                        break;
                    case E_DEVICE_TYPES.E_GENERAL_LOAD:
                        ClsGeneralLoadInfo load = device as ClsGeneralLoadInfo;
                        if (load != null)
                        {
                            report.AddGeneralLoadData(refNo, load.SelfLoadCurrent, load.Capacity, load.Output, load.PowerFactor);
                        }
                        break;
                    case E_DEVICE_TYPES.E_MOTOR:
                        ClsMotorInfo motor = device as ClsMotorInfo;
                        if (motor != null)
                        {
                            report.AddMotorData(refNo, motor.SecondaryVoltage, this.GetDispValue(motor, "TYPEOFSTARTING"),
                                                motor.PowerOutput, motor.SelfLoadCurrent);
                        }
                        break;
                    case E_DEVICE_TYPES.E_CAPACITOR_BANK:
                        ClsCapacitorBankInfo capacitor = device as ClsCapacitorBankInfo;
                        if (capacitor != null)
                        {
                            // When the capacitor has no voltage of its own, the voltage from the
                            // circuit voltage map is used.
                            string voltage = string.IsNullOrEmpty(capacitor.Voltage) ? GetVoltage(keyCircuitVoltages, capacitor) : capacitor.Voltage;
                            report.AddCapacitorbankData(refNo, voltage, capacitor.Capacity, this.GetDispValue(capacitor, "REACTOR"));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 機器情報（遮断器・電磁接触器・高圧部品・インバータ）を報告書に追加する
        /// </summary>
        private void AddDeviceInformation(ClsReportModel report, List<ClsDeviceInfo> deviceInfos)
        {
            if (deviceInfos == null)
            {
                return;
            }

            foreach (ClsDeviceInfo device in deviceInfos)
            {
                string refNo = device.DispName;
                switch (device.Type)
                {
                    case E_DEVICE_TYPES.E_BREAKER:
                    case E_DEVICE_TYPES.E_COUPLING:
                        ClsBreakerInfo breaker = device as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            // Main breakers are looked up by key in the same device list. Their
                            // names and models are reported only when the matching breaking mode
                            // is on and the main breaker was found, while the breaking capacity
                            // needs only the mode flag.
                            ClsBreakerInfo selectiveMain = FindDevice(deviceInfos, breaker.SelectiveMainBreakerDeviceKey) as ClsBreakerInfo;
                            ClsBreakerInfo cascadeMain = FindDevice(deviceInfos, breaker.CascadeMainBreakerDeviceKey) as ClsBreakerInfo;
                            report.AddBreakerInfoData(refNo,
                                                      breaker.ModelName,
                                                      breaker.RatedCurrent,
                                                      this.GetDispValue(breaker, "NUMBEROFPOLES"),
                                                      this.GetDispValue(breaker, "TYPE"),
                                                      breaker.BreakingCapacity,
                                                      this.GetDispValue(breaker, "RESIDUALCURRENTPROTECTION"),
                                                      breaker.IsSelectiveBreaking && selectiveMain != null ? selectiveMain.DispName : string.Empty,
                                                      breaker.IsSelectiveBreaking && selectiveMain != null ? selectiveMain.ModelName : string.Empty,
                                                      breaker.IsSelectiveBreaking ? breaker.SelectiveBreakingCapacity : string.Empty,
                                                      breaker.IsCascadeBreaking && cascadeMain != null ? cascadeMain.DispName : string.Empty,
                                                      breaker.IsCascadeBreaking && cascadeMain != null ? cascadeMain.ModelName : string.Empty,
                                                      breaker.IsCascadeBreaking ? breaker.CascadeBreakingCapacity : string.Empty);
                        }
                        break;
                    case E_DEVICE_TYPES.E_MC:
                        ClsMCInfo mc = device as ClsMCInfo;
                        if (mc != null)
                        {
                            report.AddMcInfoData(refNo, mc.ModelName, mc.ThermalRelay);
                        }
                        break;
                    case E_DEVICE_TYPES.E_MV_COMPONENT:
                        ClsMVComponent mv = device as ClsMVComponent;
                        if (mv != null)
                        {
                            report.AddMvComponentInfoData(refNo, this.GetDispValue(mv, "MVPROTECTIVEDEVICE"));
                        }
                        break;
                    case E_DEVICE_TYPES.E_INVERTER:
                        ClsInverterInfo inverter = device as ClsInverterInfo;
                        if (inverter != null)
                        {
                            report.AddInverterInfoData(refNo, inverter.ModelName, this.GetDispValue(inverter, "ACREACTOR"),
                                                       this.GetDispValue(inverter, "DCREACTOR"), inverter.MultipleRatings);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 計算結果（遮断器・電磁接触器・ケーブル・バスバー・バスダクト・中性線）を報告書に追加する
        /// </summary>
        private void AddCalculationResults(ClsReportModel report, E_MODEL_SELCTION_CALC_TYPES calcType,
                                           List<ClsDeviceInfo> deviceInfos, Dictionary<string, string> keyCircuitVoltages)
        {
            if (deviceInfos == null)
            {
                return;
            }

            string calcTypeName;
            // Only the two listed calculation types have a label, and any other type leaves the
            // label empty.
            switch (calcType)
            {
                case E_MODEL_SELCTION_CALC_TYPES.E_ICU: calcTypeName = "Icu"; break;
                case E_MODEL_SELCTION_CALC_TYPES.E_ICS: calcTypeName = "Ics"; break;
                default: calcTypeName = string.Empty; break;
            }

            foreach (ClsDeviceInfo device in deviceInfos)
            {
                string refNo = device.DispName;
                // The voltage is looked up once per device, and only breakers, contactors and
                // cables use it.
                string voltage = GetVoltage(keyCircuitVoltages, device);
                switch (device.Type)
                {
                    case E_DEVICE_TYPES.E_BREAKER:
                    case E_DEVICE_TYPES.E_COUPLING:
                        ClsBreakerInfo breaker = device as ClsBreakerInfo;
                        if (breaker != null)
                        {
                            // Each short-circuit value is reported only when its Has flag is set,
                            // otherwise the cell is left empty.
                            report.AddBreakerResultData(refNo, breaker.ModelName, this.GetDispValue(breaker, "NUMBEROFPOLES"),
                                                        breaker.RatedCurrent, voltage, calcTypeName, breaker.BreakingCapacity,
                                                        breaker.HasIk3 ? breaker.ShortCircuit : string.Empty,
                                                        breaker.HasIk2 ? breaker.ShortCircuitWithLine : string.Empty,
                                                        breaker.HasIk1 ? breaker.ShortCircuitWithNeutral : string.Empty,
                                                        breaker.HasIk1PE ? breaker.GroundFault : string.Empty);
                        }
                        break;
                    case E_DEVICE_TYPES.E_MC:
                        ClsMCInfo mc = device as ClsMCInfo;
                        if (mc != null)
                        {
                            report.AddMcResultData(refNo, mc.ModelName, mc.ThermalRelay, voltage);
                        }
                        break;
                    case E_DEVICE_TYPES.E_LV_CABLE:
                        ClsLVCableInfo cable = device as ClsLVCableInfo;
                        if (cable != null)
                        {
                            this.AddCableResult(report, cable, refNo, voltage);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// LVケーブル（ケーブル・バスバー・バスダクト）と中性線の計算結果を報告書に追加する
        /// </summary>
        private void AddCableResult(ClsReportModel report, ClsLVCableInfo cable, string refNo, string voltage)
        {
            // Each short-circuit value is included only when its Has flag is set, so an unset
            // value appears as an empty cell.
            string ik3 = cable.HasIk3 ? cable.ShortCircuit : string.Empty;
            string ik2 = cable.HasIk2 ? cable.ShortCircuitWithLine : string.Empty;
            string ik1 = cable.HasIk1 ? cable.ShortCircuitWithNeutral : string.Empty;
            string ik1pe = cable.HasIk1PE ? cable.GroundFault : string.Empty;
            string conductor = this.GetDispValue(cable, "CONDUCTORMATERIALOFPHASE");

            // A cable is reported as a busbar, a busduct or a plain cable, checked in that order.
            // The busduct row carries no voltage or impedance values.
            if (cable.IsBusbar)
            {
                report.AddBusbarResultData(refNo, conductor, cable.BusbarSize, cable.RatedCurrent, cable.Length,
                                           ik3, ik2, ik1, ik1pe, voltage,
                                           cable.ResistancePerMeterOfPhaseCable, cable.ReactancePerMeterOfPhaseCable,
                                           cable.DispDroppedVoltage, cable.DispRouteVoltageDropPercentage);
            }
            else if (cable.IsBusduct)
            {
                report.AddBusductResultData(refNo, cable.RatedCurrent, conductor, cable.BusductSize, cable.Length, ik3, ik2, ik1, ik1pe);
            }
            else
            {
                report.AddCableResultData(refNo, conductor,
                                          this.GetDispValue(cable, "INSULATION"),
                                          this.GetDispValue(cable, "LIVECONDUCTORS"),
                                          this.GetDispValue(cable, "INSTALLATIONMETHOD"),
                                          cable.SectionArea, cable.NumberOfWires, cable.RatedCurrent, cable.Length,
                                          ik3, ik2, ik1, ik1pe, voltage,
                                          cable.ResistancePerMeterOfPhaseCable, cable.ReactancePerMeterOfPhaseCable,
                                          cable.DispDroppedVoltage, cable.DispRouteVoltageDropPercentage);
            }

            // A cable without a neutral conductor adds only the phase row.
            if (!cable.HasNeutralCable)
            {
                return;
            }

            // 中性線（相線の種類 × 中性線の種類）
            string nConductor = this.GetDispValue(cable, "CONDUCTORMATERIALOFN");
            // The phase type and the neutral type together choose one of six rows. Example: a
            // busduct phase with a cable neutral uses AddBusductNCableResultData, with the
            // neutral's section area and wire count.
            if (cable.IsBusbarOfNeutralCable)
            {
                if (cable.IsBusbar)
                {
                    report.AddBusbarNBusbarResultData(refNo, nConductor, cable.BusbarSizeOfNeutralCable, cable.Length,
                                                      cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
                else if (cable.IsBusduct)
                {
                    report.AddBusductNBusbarResultData(refNo, nConductor, cable.BusbarSizeOfNeutralCable, cable.Length,
                                                       cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
                else
                {
                    report.AddCableNBusbarResultData(refNo, nConductor, cable.BusbarSizeOfNeutralCable, cable.Length,
                                                     cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
            }
            else
            {
                if (cable.IsBusbar)
                {
                    report.AddBusbarNCableResultData(refNo, nConductor, cable.SectionAreaOfNeutralCable, cable.NumberOfWiresOfNeutralCable,
                                                     cable.Length, cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
                else if (cable.IsBusduct)
                {
                    report.AddBusductNCableResultData(refNo, nConductor, cable.SectionAreaOfNeutralCable, cable.NumberOfWiresOfNeutralCable,
                                                      cable.Length, cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
                else
                {
                    report.AddCableNCableResultData(refNo, nConductor, cable.SectionAreaOfNeutralCable, cable.NumberOfWiresOfNeutralCable,
                                                    cable.Length, cable.ResistancePerMeterOfNeutralCable, cable.ReactancePerMeterOfNeutralCable);
                }
            }
        }

        /// <summary>
        /// 機器の特性曲線パラメータを報告書に追加する
        /// </summary>
        private void AddCurveParameter(ClsReportModel report, ClsDeviceInfo device)
        {
            string refNo = device.DispName;

            ClsBreakerInfo breaker = device as ClsBreakerInfo;
            // The relay info types are tested in order, and only the first match adds a row. A
            // breaker with no recognised relay info adds nothing and still returns before the
            // component check.
            if (breaker != null)
            {
                string model = breaker.ModelName;
                string relay = breaker.TrippingRelay;
                string rated = breaker.RatedCurrent;
                ClsRelayInfo info = breaker.RelayInfo;

                if (info is ClsRelayInfoForWS)
                {
                    ClsRelayInfoForWS r = (ClsRelayInfoForWS)info;
                    report.AddCurveParamAcbWSData(refNo, model, relay, rated, r.In, r.Ir, r.Iu, r.Tl, r.Isd, r.I2t, r.Tsd, r.Ii);
                }
                else if (info is ClsRelayInfoForVS1)
                {
                    ClsRelayInfoForVS1 r = (ClsRelayInfoForVS1)info;
                    report.AddCurveParamAcbVS1Data(refNo, model, relay, rated, r.In, r.Ir, r.Iu, r.Tl, r.Isd, r.I2t, r.Tsd, r.Ii);
                }
                else if (info is ClsRelayInfoForWM)
                {
                    ClsRelayInfoForWM r = (ClsRelayInfoForWM)info;
                    report.AddCurveParamAcbWMData(refNo, model, relay, rated, r.In, r.Il, r.Tl, r.Isd, r.I2t, r.Tsd, r.Ii);
                }
                else if (info is ClsRelayInfoForWB)
                {
                    ClsRelayInfoForWB r = (ClsRelayInfoForWB)info;
                    report.AddCurveParamAcbWBData(refNo, model, relay, rated, r.In, r.Ir, r.Ii);
                }
                else if (info is ClsRelayInfoForWF)
                {
                    ClsRelayInfoForWF r = (ClsRelayInfoForWF)info;
                    report.AddCurveParamAcbWFData(refNo, model, relay, rated, r.In, r.Ir, r.Al, r.Tl, r.Isd, r.I2t, r.Tsd, r.Ii);
                }
                else if (info is ClsRelayInfoForWSV)
                {
                    ClsRelayInfoForWSV r = (ClsRelayInfoForWSV)info;
                    report.AddCurveParamMccbWSVData(refNo, model, rated, r.In, r.I6t, r.Tl, r.Isd, r.I2t, r.Tsd, r.Ii, r.InstIr14);
                }
                else if (info is ClsRelayInfoForWWS)
                {
                    ClsRelayInfoForWWS r = (ClsRelayInfoForWWS)info;
                    report.AddCurveParamMccbWWSData(refNo, model, rated, r.In, r.Tl, r.Isd, r.Tsd, r.Ii);
                }
                else if (info is ClsRelayInfoForMechanical)
                {
                    ClsRelayInfoForMechanical r = (ClsRelayInfoForMechanical)info;
                    // When In is empty, the breaker's rated current is used in its place.
                    report.AddCurveParamMcbData(refNo, model, string.IsNullOrEmpty(r.In) ? rated : r.In, r.Ii);
                }
                return;
            }

            ClsMVComponent mv = device as ClsMVComponent;
            if (mv != null)
            {
                // The component's protective device text is used as the model name, and the time
                // curve code is shown through GetTimeCurveTypeName.
                string model = this.GetDispValue(mv, "MVPROTECTIVEDEVICE");
                if (mv.RelayInfo is ClsRelayInfoForMelproD)
                {
                    ClsRelayInfoForMelproD r = (ClsRelayInfoForMelproD)mv.RelayInfo;
                    report.AddCurveParamMelproDData(refNo, model, r.CTPrimaryCurrent, r.CTSecondaryCurrent,
                                                    r.OC4PicupSetting, r.OC4PicupCurrent, r.OperationTimeMultiplier,
                                                    GetTimeCurveTypeName(r.TimeCurveType),
                                                    r.OC3InstSetting, r.OC3InstCurrent, r.OC3InstTime,
                                                    r.OC2InstSetting, r.OC2InstCurrent, r.OC2InstTime,
                                                    r.OC1InstSetting, r.OC1InstCurrent, r.OC1InstTime);
                }
                else if (mv.RelayInfo is ClsRelayInfoForMelproS)
                {
                    ClsRelayInfoForMelproS r = (ClsRelayInfoForMelproS)mv.RelayInfo;
                    report.AddCurveParamMelproSData(refNo, model, r.CTPrimaryCurrent, r.CTSecondaryCurrent, r.LongtermCurrent,
                                                    r.OperationTimeMultiplier, GetTimeCurveTypeName(r.TimeCurveType), r.InstCurrent);
                }
            }
        }

        /// <summary>
        /// 機器キーで機器を探す
        /// </summary>
        private static ClsDeviceInfo FindDevice(List<ClsDeviceInfo> deviceInfos, string deviceKey)
        {
            // An empty key returns null without searching, and otherwise the first device with
            // that key is returned.
            if (string.IsNullOrEmpty(deviceKey))
            {
                return null;
            }
            return deviceInfos.Find(d => d.DeviceKey == deviceKey);
        }

        #endregion
    }
}
