/*
 * Holds one project's settings (name, comment, country/region code, the project, report,
 * module-map and diagram-setting objects, version strings, culture and last-modified date) and
 * controls how they are written to and read from a serialized stream. GetObjectData writes each
 * value under a fixed key, and the deserialization constructor reads the same keys back. The
 * version, culture and date keys are treated as optional there, so streams that lack them still
 * load. The version and culture getters replace empty values with "1.0.0" or "en-US". Clone builds
 * a copy in which the nested parameter objects and the module map come from their own Clone
 * methods and the diagram stream bytes are copied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace TelroVia
{
    /// <summary>
    /// プロジェクトクラス
    /// </summary>
    [Serializable]
    public class ClsProject : ISerializable
    {
        /// <summary>アプリケーションバージョンのデフォルト値</summary>
        private const string C_DEFAULT_APPLICATION_VERSION = "1.0.0";

        /// <summary>パラーメータバージョンのデフォルト値</summary>
        private const string C_DEFAULT_PARAMETER_VERSION = "1.0.0";

        /// <summary>データベースバージョンのデフォルト値</summary>
        private const string C_DEFAULT_DATABASE_VERSION = "1.0.0";

        /// <summary>カルチャのデフォルト値</summary>
        private const string C_DEFAULT_CULTURE = "en-US";

        #region メンバ定義
        /// <summary>アプリバージョン</summary>
        private string mAppVersion = String.Empty;

        /// <summary>パラメータバージョン</summary>
        private string mParameterVersion = String.Empty;

        /// <summary>データベースバージョン</summary>
        private string mDatabaseVersion = String.Empty;

        /// <summary>カルチャ</summary>
        private string mCulture = String.Empty;

        /// <summary>最終更新日</summary>
        [OptionalField]
        private DateTime mModifiedDate = DateTime.MinValue;
        #endregion

        #region シリアライザ
        #region ClsProject(SerializationInfo info, StreamingContext context)
        /// <summary>
        /// デシリアライズコンストラクタ
        /// </summary>
        public ClsProject(SerializationInfo info, StreamingContext context)
        {
            // Any exception while reading, such as a required key missing from the stream, is
            // caught below and only logged. The object is still created, with the properties set
            // before the failure kept and the later reference-type properties left null.
            try
            {
                //info に存在するキー一覧を取得
                //（キーは、ISerializable.GetObjectData() の info.AddValue の第1パラメータの項目名）
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // SerializationInfo has no method to test whether a key exists, so every entry
                // name is first copied into a dictionary. Only its keys are used later, to decide
                // which optional values to read.
                SerializationInfoEnumerator k = info.GetEnumerator();
                while (k.MoveNext())
                {
                    SerializationEntry ent = k.Current;
                    // If a name appears more than once, only the first entry is kept, which avoids
                    // the exception Dictionary.Add throws on a duplicate key.
                    if (!dic.ContainsKey(ent.Name))
                    {
                        dic.Add(ent.Name, ent.Value);
                    }
                }

                // 1つずつ値を取り出して、適切な型に変換して、プロパティに設定していく。
                Name = info.GetString("Name");
                Comment = info.GetString("Comment");
                CountryRegionCode = info.GetString("CountryRegionCode");
                // GetValue is asked for the expected type and returns object, hence the cast; a
                // stored value that cannot be converted to that type throws and lands in the
                // catch.
                ProjectParam = (ClsProjectParameter)info.GetValue("ProjectParam", typeof(ClsProjectParameter));
                ReportParam = (ClsReportParameter)info.GetValue("ReportParam", typeof(ClsReportParameter));
                ModuleMap = (ClsModuleMap)info.GetValue("ModuleMap", typeof(ClsModuleMap));
                DiagramSetting = (ClsDiagramSettingInfo)info.GetValue("DiagramSetting", typeof(ClsDiagramSettingInfo));
                // The diagram stream is not among the values GetObjectData writes, so a
                // deserialized project has a null DiagramData rather than the empty stream the
                // parameterless constructor creates.
                DiagramData = null;

                //バージョン情報が設定されている場合はバージョンを設定
                //（プロジェクトファイルに書き込まれる情報）
                if (dic.ContainsKey("AppVersion"))
                {
                    // When one of these four keys is missing, its field keeps the empty string
                    // from its initializer and the getter reports the default, e.g. no "Culture"
                    // key gives Culture = "en-US".
                    AppVersion = info.GetString("AppVersion");
                }
                if (dic.ContainsKey("ParameterVersion"))
                {
                    ParameterVersion = info.GetString("ParameterVersion");
                }
                if (dic.ContainsKey("DatabaseVersion"))
                {
                    DatabaseVersion = info.GetString("DatabaseVersion");
                }
                if (dic.ContainsKey("Culture"))
                {
                    Culture = info.GetString("Culture");
                }

                //最終更新日設定
                if (dic.ContainsKey("ModifiedDate"))
                {
                    // A stream without this key leaves ModifiedDate at DateTime.MinValue, the same
                    // value a newly constructed project has.
                    mModifiedDate = info.GetDateTime("ModifiedDate");
                }
                //最終更新日が存在しない場合は最小値
                else
                {
                    mModifiedDate = DateTime.MinValue;
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }
        #endregion

        #region GetObjectData(SerializationInfo info, StreamingContext context)
        /// <summary>
        /// シリアライズインターフェイスメソッド
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key strings here must match those read in the deserialization constructor
            // exactly; a key written under another name is not found when reading, and for the
            // required keys the read throws. An exception while adding values is logged and not
            // rethrown.
            try
            {
                //※AddValue の第1パラメータ(項目名) は、一度決めると変更できないので注意
                info.AddValue("Name", Name);
                info.AddValue("Comment", Comment);
                info.AddValue("CountryRegionCode", CountryRegionCode);
                // The nested objects are added as object graphs, so their types must themselves be
                // serializable by the formatter in use.
                info.AddValue("ProjectParam", ProjectParam);
                info.AddValue("ReportParam", ReportParam);
                info.AddValue("ModuleMap", ModuleMap);
                info.AddValue("DiagramSetting", DiagramSetting);
                // Versions and culture are written through their getters, so an empty field is
                // saved as its default ("1.0.0" or "en-US") rather than as an empty string.
                info.AddValue("AppVersion", AppVersion);
                info.AddValue("ParameterVersion", ParameterVersion);
                info.AddValue("DatabaseVersion", DatabaseVersion);
                info.AddValue("Culture", Culture);
                info.AddValue("ModifiedDate", ModifiedDate);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }
        #endregion
        #endregion

        #region ClsProject()
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsProject()
        {
            //初期化
            Name = String.Empty;
            Comment = String.Empty;
            CountryRegionCode = String.Empty;
            ProjectParam = new ClsProjectParameter();
            ReportParam = new ClsReportParameter();
            DiagramSetting = new ClsDiagramSettingInfo();
            DiagramData = new System.IO.MemoryStream();
            ModuleMap = new ClsModuleMap();
            // A new project takes its versions and culture from the running application; a loaded
            // project takes them from its stream instead.
            AppVersion = ClsCommonUtils.GetAppVersion();
            ParameterVersion = ClsCommon.ParameterVersion;
            DatabaseVersion = ClsCommon.DatabaseVersion;
            Culture = ClsCommonUtils.GetCurrentCulture();
            mModifiedDate = DateTime.MinValue;
        }
        #endregion

        /// <summary>
        /// プロジェクト名を取得/設定するプロパティ
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// プロジェクトのコメントを取得/設定するプロパティ
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// アプライゾーン地区コードを取得/設定するプロパティ
        /// </summary>
        public string CountryRegionCode { get; set; }

        /// <summary>
        /// プロジェクトパラメータを取得/設定するプロパティ
        /// </summary>
        public ClsProjectParameter ProjectParam { get; set; }

        /// <summary>
        /// 帳票パラメータを取得/設定するプロパティ
        /// </summary>
        public ClsReportParameter ReportParam { get; set; }

        /// <summary>
        /// モデルマップを取得/設定するプロパティ
        /// </summary>
        public ClsModuleMap ModuleMap { get; set; }

        /// <summary>
        /// ダイアグラム情報を取得/設定するプロパティ
        /// </summary>
        public ClsDiagramSettingInfo DiagramSetting { get; set; }

        /// <summary>
        /// ダイアグラムデータを取得/設定するプロパティ
        /// </summary>
        public System.IO.MemoryStream DiagramData { get; set; }

        /// <summary>
        /// アプリケーションバージョンを取得/設定するプロパティ
        /// </summary>
        public string AppVersion
        {
            get
            {
                // Unlike the other version getters, this one returns the default without storing
                // it, so mAppVersion stays empty until set, while a null or empty value reads as
                // "1.0.0".
                string appVersion = C_DEFAULT_APPLICATION_VERSION;
                if (!String.IsNullOrEmpty(mAppVersion))
                {
                    //保存された値を表示
                    appVersion = mAppVersion;
                }

                return appVersion;
            }
            set
            {
                mAppVersion = value;
            }
        }

        /// <summary>
        /// パラメータバージョンを取得/設定するプロパティ
        /// </summary>
        public string ParameterVersion
        {
            get
            {
                //※値がない場合は、1.0.0
                if (String.IsNullOrEmpty(mParameterVersion))
                {
                    // The default is written back into the field, so after the first read of an
                    // empty value the field itself holds "1.0.0", and later reads and
                    // serialization see that value.
                    mParameterVersion = C_DEFAULT_PARAMETER_VERSION;
                }

                return mParameterVersion;
            }
            set
            {
                mParameterVersion = value;
            }
        }

        /// <summary>
        /// データベース番号を取得/設定するプロパティ
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                //※値がない場合は、1.0.0
                if (String.IsNullOrEmpty(mDatabaseVersion))
                {
                    // Same fallback-and-store behavior as ParameterVersion: setting null or empty
                    // makes the next read return and store "1.0.0" again.
                    mDatabaseVersion = C_DEFAULT_DATABASE_VERSION;
                }

                return mDatabaseVersion;
            }
            set
            {
                mDatabaseVersion = value;
            }
        }

        /// <summary>
        /// カルチャを取得/設定するプロパティ
        /// </summary>
        public string Culture
        {
            get
            {
                //※値がない場合は、en-US
                if (String.IsNullOrEmpty(mCulture))
                {
                    // Setting an empty culture lasts only until the next read, which returns and
                    // stores "en-US".
                    mCulture = C_DEFAULT_CULTURE;
                }

                return mCulture;
            }
            set
            {
                mCulture = value;
            }
        }

        /// <summary>
        /// 最終更新日を取得/設定するプロパティ
        /// </summary>
        public DateTime ModifiedDate
        {
            get
            {
                return mModifiedDate;
            }
            set
            {
                mModifiedDate = value;
            }
        }

        /// <summary>
        /// プロジェクトを複製する
        /// </summary>
        public ClsProject Clone()
        {
            // MemberwiseClone copies strings, the date and all references as they are; the
            // reference-type members are then replaced below, so the copy does not hold the
            // original's parameter, setting, map or stream instances.
            ClsProject project = (ClsProject)this.MemberwiseClone();
            project.ProjectParam = ProjectParam.Clone();
            project.ReportParam = ReportParam.Clone();
            project.DiagramSetting = DiagramSetting.Clone();
            if (null != DiagramData)
            {
                // ToArray copies the whole stream regardless of its Position, and the new stream
                // starts at position 0. A null DiagramData, as after deserialization, stays null
                // in the copy through MemberwiseClone.
                project.DiagramData = new MemoryStream(DiagramData.ToArray());
            }
            project.ModuleMap = ModuleMap.Clone();

            return project;
        }
    }
}
