/*
 * Loads, saves, deletes, imports and exports one project, stored as a project file plus an
 * optional diagram file in a folder chosen by the project name; the in-memory ClsProject in
 * mProjectInfo is the state every method reads or replaces. LoadProject, LoadProjectWithDiagram
 * and ImportProject each read the project file, then use CompareVersionToBase to reject data newer
 * than the running application. For older data they reset the diagram selection and run
 * ExecuteMigration, which upgrades the data one release step at a time. Saving stamps the current
 * versions before writing. Import unpacks a zip into a temp folder and deletes it in a finally
 * block; export writes export info and then zips the project folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.DataModel.ProjectModel;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// Project Modelクラス
    /// </summary>
    public class ClsProjectModel
    {
        #region フィールド
        /// <summary>
        /// Only used to resolve the project folder, project file and diagram file paths through
        /// ClsDeviceUtils; set by the constructor and replaced by SaveProject, so after a
        /// SaveProject every later path points at the new name's folder.
        /// </summary>
        private string mProjectName;

        //TelroViaで使用する情報
        private ClsProject mProjectInfo;

        //エクスポート/インポート時に使用するプロジェクト情報
        private ProjectModel.ClsExportInfoParam mExportProjectInfo;
        #endregion

        #region プロパティ
        /// <summary>
        /// プロジェクト情報
        /// </summary>
        public ClsProject ProjectInfo
        {
            get { return mProjectInfo; }
            // Every save and migration method works on whatever instance is stored here, so
            // assigning a new ClsProject changes what the next SaveProjectInfo or
            // SaveProjectWithDiagram writes.
            set { mProjectInfo = value; }
        }
        /// <summary>
        /// プロジェクトのエクスポート情報
        /// </summary>
        public ProjectModel.ClsExportInfoParam ExportProjectInfo
        {
            // There is no setter: ImportProject replaces the backing field with what the export
            // file yielded, and ExportProject fills this same object before writing it out.
            get { return mExportProjectInfo; }
        }
        #endregion

        #region 生成処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name"></param>
        public ClsProjectModel(string name)
        {
            // Only the name is recorded here and no file is touched; the empty project and export
            // info let save and export run without a prior load.
            mProjectName = name;
            mProjectInfo = new ClsProject();
            mExportProjectInfo = new ProjectModel.ClsExportInfoParam();
        }
        #endregion

        #region プロジェクトの読み書き
        /// <summary>
        /// プロジェクトを読み込む
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult LoadProject()
        {
            // The untouched result object is what the method hands back when no step reports a
            // failure.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクトファイルの読み込み
            string sReadFilePath = ClsDeviceUtils.GetProjectFile(mProjectName);
            // On a read failure GetProjectinfo is never reached, so mProjectInfo keeps its
            // previous contents and the reader's result is returned as is.
            crResult = ReadProjectFile(sReadFilePath);
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            // CompareVersionToBase checks the app, parameter and database versions: 1 if any is
            // newer than the running one, -1 if none is newer and at least one is older, 0 if all
            // match. For example, a project at 1.3.0/1.3.0 against a running 1.5.0/1.5.0 with
            // equal database versions yields -1 and goes to migration.
            int nRet = CompareVersionToBase();
            // A positive value rejects the project; crResult is still the object returned by
            // ReadProjectFile, so only its Result code changes here.
            if (0 < nRet)
            {
                //バージョン範囲外
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                return crResult;
            }
            else if (nRet < 0)
            {
                //バージョン範囲内
                //ダイアグラム情報を破棄
                mProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
                // These resets apply whenever any version is older, even if every migration step
                // then finds nothing to change, and they happen before migration, so they stay in
                // effect whether or not migration succeeds.
                mProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
                mProjectInfo.DiagramSetting.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;

                //マイグレーション実施
                if (!ExecuteMigration())
                {
                    // ExecuteMigration stops at the first failing step and skips stamping the
                    // versions, so mProjectInfo is left partly migrated while the caller sees an
                    // invalid-version result.
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                    return crResult;
                }
            }

            // A comparison result of 0 skips both the resets and the migration and returns the
            // read result unchanged.
            return crResult;
        }

        /// <summary>
        /// プロジェクトとダイアグラムを読み込む
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult LoadProjectWithDiagram()
        {
            // Performs the same read, version check and migration as LoadProject, then reads the
            // diagram only if all of that succeeded.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクト/ダイアグラムファイルの読み込み
            string sReadFilePath = ClsDeviceUtils.GetProjectFile(mProjectName);
            crResult = ReadProjectFile(sReadFilePath);
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            int nRet = CompareVersionToBase();
            if (0 < nRet)
            {
                //バージョン範囲外
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                return crResult;
            }
            else if (nRet < 0)
            {
                //バージョン範囲内
                //ダイアグラム情報を破棄
                mProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
                mProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
                mProjectInfo.DiagramSetting.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;

                //マイグレーション実施
                if (!ExecuteMigration())
                {
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                    return crResult;
                }
            }

            // The diagram result replaces the project result. A missing diagram file still gives
            // the fresh result, while a failing diagram read is reported even though the project
            // data is already loaded into mProjectInfo.
            crResult = LoadDiagram();

            return crResult;
        }

        /// <summary>
        /// ダイアグラムのみを読み込む
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult LoadDiagram()
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // A missing diagram file is not treated as an error; DiagramData keeps whatever it
            // held before.
            string sDiagramFilePath = ClsDeviceUtils.GetDiagramFile(mProjectName);
            if (File.Exists(sDiagramFilePath))
            {
                // ReadDiagramFile checks for the file again on its own, which lets LoadTempProject
                // call it without a prior check.
                crResult = ReadDiagramFile(sDiagramFilePath);
            }

            return crResult;
        }

        /// <summary>
        /// プロジェクトとダイアグラムを保存する
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult SaveProjectWithDiagram()
        {
            // The folder is created first, then the project file is written, then the diagram;
            // each stage runs only if the previous one succeeded.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクトフォルダが存在しなければ作成する
            crResult = CreateProjectFolder();
            // Both writers target files inside the project folder, so a folder failure returns
            // before anything is written.
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            //プロジェクトファイルの書き込み
            crResult = WriteProjectFile();
            // If the project file cannot be written, no diagram write is attempted.
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }
            //ダイアグラムファイルの書き込み
            crResult = WriteDiagramFile();

            // This is the diagram write's result; with null or empty DiagramData nothing is
            // written, any diagram file already on disk stays, and the fresh result comes back.
            return crResult;
        }

        /// <summary>
        /// プロジェクトを保存する
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult SaveProjectInfo()
        {
            // Writes only the project file. Unlike SaveProjectWithDiagram it does not call
            // CreateProjectFolder first, and it leaves the diagram file untouched.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクトファイルの書き込み
            crResult = WriteProjectFile();

            return crResult;
        }

        /// <summary>
        /// ダイアグラムを保存する
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult SaveDiagram()
        {
            // Writes only the diagram file without creating the folder; nothing is written when
            // DiagramData is null or empty.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //ダイアグラムの書き込み
            crResult = WriteDiagramFile();

            return crResult;
        }

        /// <summary>
        /// プロジェクトの保存
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult SaveProject(string name)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // The name changes before the save, so the files go into the folder for the new name;
            // the folder of the old name is neither moved nor removed by this method.
            mProjectName = name;
            // The stored project name is set equal to the folder name it is saved under.
            mProjectInfo.Name = name;

            // The result is exactly SaveProjectWithDiagram's, including its folder-creation
            // failure code.
            crResult = SaveProjectWithDiagram();

            return crResult;
        }

        /// <summary>
        /// プロジェクトの削除。
        /// </summary>
        /// <returns></returns>
        public ClsDataModelResult RemoveProject()
        {
            // Deletes the whole folder of the current project name, both project and diagram
            // files.
            ClsDataModelResult crResult = new ClsDataModelResult();

            try
            {
                string sProjectPath = ClsDeviceUtils.GetProjectPath(mProjectName);
                // A folder that does not exist counts as success.
                if (Directory.Exists(sProjectPath))
                {
                    // The recursive flag removes every file and subfolder together with the folder
                    // itself.
                    Directory.Delete(sProjectPath, true);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a file still in use, is logged and returned as
                // E_RESULT_FAILED_REMOVE_FOLDER carrying the exception message.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_REMOVE_FOLDER;
                crResult.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return crResult;
        }

        /// <summary>
        /// プロジェクトをインポートする。
        /// </summary>
        public ClsDataModelResult ImportProject(string srcPath, string paramVersion, string dbVersion)
        {
            // The steps run in order: check the archive, unpack it to a temp folder, read the
            // export info, load the project, check versions, migrate, take over name and region
            // from the export info, then save under this model's name.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //ファイルの存在チェック
            if (!File.Exists(srcPath))
            {
                // A missing archive is reported before any temp path is used, so the cleanup in
                // the finally block below does not run in this case.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                return crResult;
            }

            // The temp folder is named after the archive file name without extension; for example,
            // an archive named Plant.zip unpacks to the temp path for Plant.
            string folderName = Path.GetFileNameWithoutExtension(srcPath);
            string tempPath = ClsDeviceUtils.GetTempProjectPath(folderName);

            // Everything from here runs inside try/finally, so the temp folder is removed on every
            // later exit path, including each early return below.
            try
            {
                //取込みデータを展開する。
                try
                {
                    // A leftover temp folder with the same name is deleted first, because
                    // ZipFile.ExtractToDirectory throws when a file it would extract already
                    // exists.
                    if (Directory.Exists(tempPath)) { Directory.Delete(tempPath, true); }
                    ZipFile.ExtractToDirectory(srcPath, tempPath);
                }
                catch (Exception ex)
                {
                    // Extraction errors such as a corrupt archive or an IO failure become
                    // E_RESULT_FAILED_DECOMPRESS_FILE; the finally block still deletes whatever
                    // was already extracted.
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_DECOMPRESS_FILE;
                    crResult.Message = ex.Message;
                    ClsLogger.Error(ex);
                    return crResult;
                }

                //エクスポート情報を取得
                ClsExportInfoModel exportInfoModel = new ClsExportInfoModel(ClsDeviceUtils.GetTempExportFile(folderName));
                // The export info is read from the unpacked folder, so an archive without it fails
                // here.
                crResult = exportInfoModel.ReadFile();
                if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // Only the Result code is overwritten, so any Message the reader set is kept
                    // while every read failure reports as E_RESULT_INVALID_FORMAT.
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return crResult;
                }
                // The export info is kept in the field, because CheckImportData and the later
                // renaming read it through ExportProjectInfo.
                mExportProjectInfo = exportInfoModel.GetExportInfo();

                //プロジェクト情報を取り込む
                string projectName = ExportProjectInfo.ProjectName;
                // The project and diagram files inside the temp folder are located by the project
                // name recorded in the export info, not by the archive name.
                crResult = LoadTempProject(folderName, projectName);
                if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return crResult;
                }

                //取込みデータのバージョンチェック
                crResult = CheckImportData(paramVersion, dbVersion);
                // CheckImportData compares the versions recorded in the export info with the
                // caller's arguments, while CompareVersionToBase below compares the versions
                // stored in the project file with the running application's; both must pass.
                if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                    return crResult;
                }

                //バージョン範囲チェック
                int nRet = CompareVersionToBase();
                // The same newer-is-rejected, older-is-migrated rule as LoadProject, applied to
                // the project read from the temp folder.
                if (0 < nRet)
                {
                    //バージョン範囲外
                    crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                    return crResult;
                }
                else if (nRet < 0)
                {
                    //バージョン範囲内
                    //ダイアグラム情報を破棄
                    mProjectInfo.DiagramSetting.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
                    // The diagram selection is reset as in LoadProject before migrating the
                    // imported data.
                    mProjectInfo.DiagramSetting.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
                    mProjectInfo.DiagramSetting.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;

                    //マイグレーション実施
                    if (!ExecuteMigration())
                    {
                        // A failed migration returns here and the finally block discards the temp
                        // data; nothing has been saved yet.
                        crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                        return crResult;
                    }
                }

                //プロジェクト情報を更新
                mProjectInfo.Name = ExportProjectInfo.ProjectName;
                // The name and country/region code from the export info override the values read
                // from the project file.
                mProjectInfo.CountryRegionCode = ExportProjectInfo.CountryRegionCode;

                // The save uses mProjectName, the name this model was constructed or last saved
                // with, and SaveProject assigns that name to mProjectInfo.Name again, so the Name
                // taken from the export info is replaced before writing.
                crResult = SaveProject(mProjectName);
                if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    // A save failure is returned unchanged, with its own code such as a
                    // folder-creation failure.
                    return crResult;
                }
            }
            finally
            {
                //取込みデータを削除
                RemoveProject(tempPath);
            }

            // Reached only after a successful save, so this is SaveProject's result; the finally
            // block has already run the temp-folder cleanup, whose result is not used.
            return crResult;
        }

        /// <summary>
        /// プロジェクトをエクスポートする。
        /// </summary>
        public ClsDataModelResult ExportProject(string dstPath, string paramVersion, string dbVersion)
        {
            // Writes the export info file, deletes any file already at the destination, then zips
            // the project folder; each step runs only if the previous one succeeded.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //エクスポート情報ファイルを更新
            ClsExportInfoModel exportInfoModel = new ClsExportInfoModel(ClsDeviceUtils.GetExportFile(mProjectName));
            // The export info is refreshed from the current project and the caller's version
            // strings on every export. The import side reads these ParamaterVersion and
            // DatabaseVersion values in CheckImportData.
            ExportProjectInfo.ProjectName = mProjectInfo.Name;
            ExportProjectInfo.Comment = mProjectInfo.Comment;
            ExportProjectInfo.CountryRegionCode = mProjectInfo.CountryRegionCode;
            ExportProjectInfo.ParamaterVersion = paramVersion;
            ExportProjectInfo.DatabaseVersion = dbVersion;
            exportInfoModel.SetExportInfo(ExportProjectInfo);
            // The export info is written before compression; a write failure stops the export
            // before the destination is touched.
            crResult = exportInfoModel.WriteFile();
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            //プロジェクトデータを圧縮して保存する。
            string projectPath = ClsDeviceUtils.GetProjectPath(mProjectName);
            //保存するファイルが存在する場合は削除
            crResult = RemoveFile(dstPath);
            // An existing destination file has to be removed first, because
            // ZipFile.CreateFromDirectory throws if the destination file already exists.
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }
            //圧縮
            crResult = CompressionFiles(projectPath, dstPath);
            // The project folder is zipped as it is on disk, so unsaved changes in mProjectInfo
            // are not part of the archive.
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            // Both this line and the failure branch above return the compression result.
            return crResult;
        }


        /// <summary>
        /// プロジェクトフォルダを作成する
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult CreateProjectFolder()
        {
            // Called before writing so that the project and diagram writers have a folder to write
            // into.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクトフォルダが存在しなければ作成する
            try
            {
                string dir = ClsDeviceUtils.GetProjectPath(mProjectName);
                // An existing folder is left as it is, along with its contents.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception ex)
            {
                // Creation errors, such as an invalid path or missing permissions, are logged and
                // returned as E_RESULT_FAILED_CREATE_FOLDER with the exception message.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_CREATE_FOLDER;
                crResult.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return crResult;
        }

        /// <summary>
        /// プロジェクトフォルダを削除する
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult RemoveProject(string targetPath)
        {
            // Deletes an arbitrary folder given by full path; ImportProject uses it for the temp
            // folder and ignores the result.
            ClsDataModelResult crResult = new ClsDataModelResult();

            //指定フォルダを削除する
            try
            {
                // There is no existence check here, unlike the public RemoveProject, so a missing
                // folder makes Directory.Delete throw, and that exception is logged and returned
                // as a failure.
                Directory.Delete(targetPath, true);
            }
            catch (Exception ex)
            {
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_REMOVE_FOLDER;
                crResult.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return crResult;
        }

        /// <summary>
        /// プロジェクトファイルを読み込む。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult ReadProjectFile(string filePath)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // Used for both the saved project file and the unpacked temp copy during import.
            ClsProjectInfoModel infoModel = new ClsProjectInfoModel(filePath);

            // Reading and parsing happen in ClsProjectInfoModel; this method only passes its
            // result through.
            crResult = infoModel.ReadFile();
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            // The parsed project replaces mProjectInfo through the out parameter, and
            // GetProjectinfo's result becomes this method's result.
            crResult = infoModel.GetProjectinfo(out mProjectInfo);
            return crResult;
        }

        /// <summary>
        /// プロジェクトファイルを書き込む。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult WriteProjectFile()
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            ClsProjectInfoModel infoModel;

            //プロジェクトファイル
            infoModel = new ClsProjectInfoModel(ClsDeviceUtils.GetProjectFile(mProjectName));
            // The stored versions are stamped with the running application, parameter and database
            // versions on every write, so reloading the project in the same application yields 0
            // from CompareVersionToBase and skips migration. The stamp stays in mProjectInfo even
            // if WriteFile then fails.
            mProjectInfo.AppVersion = ClsCommonUtils.GetAppVersion();
            mProjectInfo.ParameterVersion = ClsCommon.ParameterVersion;
            mProjectInfo.DatabaseVersion = ClsCommon.DatabaseVersion;
            infoModel.SetProjectInfo(mProjectInfo);

            crResult = infoModel.WriteFile();

            return crResult;
        }

        /// <summary>
        /// ダイアグラムファイルを読み込む。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult ReadDiagramFile(string filePath)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // A missing file returns the fresh result, which lets LoadTempProject import archives
            // that contain no diagram.
            if (!File.Exists(filePath)) { return crResult; }

            ClsDiagramDataModel diagramModel = new ClsDiagramDataModel(filePath);

            crResult = diagramModel.ReadFile();
            // DiagramData is replaced only when the file was read successfully.
            if (crResult.Result == ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                MemoryStream diaglam; ;
                crResult = diagramModel.GetDiagram(out diaglam);
                // The stream is assigned whatever GetDiagram put into the out parameter, even when
                // GetDiagram itself reports a failure.
                mProjectInfo.DiagramData = diaglam;
            }

            return crResult;
        }

        /// <summary>
        /// ダイアグラムファイルを書き込む。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult WriteDiagramFile()
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // A null or zero-length stream skips writing entirely, so saving an empty diagram does
            // not clear an existing diagram file.
            if ((mProjectInfo.DiagramData != null) && (0 < mProjectInfo.DiagramData.Length))
            {
                ClsDiagramDataModel diagramModel = new ClsDiagramDataModel(ClsDeviceUtils.GetDiagramFile(mProjectName));
                diagramModel.SetDiagram(mProjectInfo.DiagramData);
                crResult = diagramModel.WriteFile();
            }

            return crResult;
        }

        /// <summary>
        /// 取込みしたプロジェクトを読み込む。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult LoadTempProject(string folderName, string projectName)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            //プロジェクト情報を取得
            string sReadFilePath = ClsDeviceUtils.GetTempProjectFile(folderName, projectName);
            // The project file is read from the temp folder by the project name recorded in the
            // export info.
            crResult = ReadProjectFile(sReadFilePath);
            if (crResult.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return crResult;
            }

            //ダイアグラムを取得
            string sDiagramFilePath = ClsDeviceUtils.GetTempDiagramFile(folderName, projectName);
            // The diagram is optional: a missing temp diagram file returns the fresh result, and
            // the diagram result becomes the method's result.
            crResult = ReadDiagramFile(sDiagramFilePath);

            return crResult;
        }

        /// <summary>
        /// 取込みデータのバージョンをチェックする。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult CheckImportData(string paramVersion, string dbVersion)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            // System.Version needs two to four numeric parts, so a null, empty or single-number
            // string throws here; the exception leaves ImportProject through its finally, which
            // still removes the temp folder.
            System.Version srcParamVersion = new System.Version(ExportProjectInfo.ParamaterVersion);
            System.Version dstParamVersion = new System.Version(paramVersion);
            System.Version srcDbVersion = new System.Version(ExportProjectInfo.DatabaseVersion);
            System.Version dstDbVersion = new System.Version(dbVersion);

            //取込みデータのバージョンがアプリケーションのバージョンより新しければエラー
            if (dstParamVersion.CompareTo(srcParamVersion) < 0)
            {
                // Rejects the archive when the caller's parameter version is lower than the
                // recorded one; for example, a recorded 1.4.0 against 1.3.0 gives CompareTo less
                // than 0. Equal or older recorded versions pass.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                return crResult;
            }
            if (dstDbVersion.CompareTo(srcDbVersion) < 0)
            {
                // The database version follows the same rule independently, so both checks must
                // pass.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_VERSION;
                return crResult;
            }

            // Reaching this line means neither recorded version is newer than the caller's.
            return crResult;
        }

        /// <summary>
        /// プロジェクトがロード可能なバージョン内かを比較する。
        /// </summary>
        /// <returns></returns>
        private int CompareVersionToBase()
        {
            // ret records whether any part is older; a newer part returns 1 at once and skips the
            // remaining comparisons.
            int ret = 0;

            // Comparison uses System.Version, where missing parts count lower: "1.2" compares less
            // than "1.2.0", so that difference alone would give -1 and trigger migration.
            System.Version projectVersion = new System.Version(mProjectInfo.AppVersion);
            System.Version compVersion = new System.Version(ClsCommonUtils.GetAppVersion());

            System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
            System.Version compMasterVersion = new System.Version(ClsCommon.ParameterVersion);

            System.Version projectDbVersion = new System.Version(mProjectInfo.DatabaseVersion);
            System.Version compDbVersion = new System.Version(ClsCommon.DatabaseVersion);

            // Example: a project app version of 1.2.0 against a running 1.5.0 gives tmp below 0
            // and sets ret to -1; if the parameter version is then 1.6.0 against 1.5.0, the method
            // still returns 1.
            int tmp = projectVersion.CompareTo(compVersion);
            if (0 < tmp)
            {
                //現状のアプリケーションバージョンより新しい場合はエラー
                return 1;
            }
            else if (tmp < 0)
            {
                ret = -1;
            }

            // The parameter version is compared with the value ClsCommon exposes, the same value
            // WriteProjectFile stamps on save.
            tmp = projectMasterVersion.CompareTo(compMasterVersion);
            if (0 < tmp)
            {
                //現状のマスタバージョンより新しい場合はエラー
                return 1;
            }
            else if (tmp < 0)
            {
                ret = -1;
            }

            // The database version is handled last by the same rule; no migration step checks it,
            // and ExecuteMigration stamps it once all steps succeed.
            tmp = projectDbVersion.CompareTo(compDbVersion);
            if (0 < tmp)
            {
                //現状のデータベースバージョンより新しい場合はエラー
                return 1;
            }
            else if (tmp < 0)
            {
                ret = -1;
            }

            // 0 only when all three versions are equal.
            return ret;
        }

        /// <summary>
        /// ファイルを削除する。
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult RemoveFile(string filePath)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            try
            {
                // A missing file counts as success, which ExportProject relies on when the
                // destination is new.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                // Delete errors, such as a read-only or locked file, are logged and returned as
                // E_RESULT_FAILED_REMOVE_FILE.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_REMOVE_FILE;
                crResult.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return crResult;
        }

        /// <summary>
        /// 圧縮する
        /// </summary>
        /// <returns></returns>
        private ClsDataModelResult CompressionFiles(string srcPath, string dstPath)
        {
            ClsDataModelResult crResult = new ClsDataModelResult();

            try
            {
                // This overload stores the folder's contents without the folder itself as the root
                // entry, so extracting into the temp folder recreates the project's files directly
                // inside it.
                ZipFile.CreateFromDirectory(srcPath, dstPath);
            }
            catch (Exception ex)
            {
                // Errors while compressing, including a missing source folder, are logged and
                // returned as E_RESULT_FAILED_COMPRESS_FILE.
                crResult.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_COMPRESS_FILE;
                crResult.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return crResult;
        }

        /// <summary>
        /// マスタのバージョン種別に合わせてマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigration()
        {
            // 1.1.0版への移行
            if (!ExecuteMigrationTo_1_1_0())
            {
                // The steps run in ascending release order, and each one checks the versions
                // itself and skips what is already current. For example, a project at parameter
                // 1.3.0 runs only the parameter parts of the 1.4.0 and 1.5.0 steps. The first
                // failing step ends the chain.
                return false;
            }

            // 1.2.0版への移行
            if (!ExecuteMigrationTo_1_2_0())
            {
                return false;
            }

            // 1.3.0版への移行
            if (!ExecuteMigrationTo_1_3_0())
            {
                return false;
            }

            // 1.4.0版への移行
            if (!ExecuteMigrationTo_1_4_0())
            {
                return false;
            }

            // 1.5.0版への移行
            if (!ExecuteMigrationTo_1_5_0())
            {
                return false;
            }

            // Only when every step has succeeded are the three versions stamped with the running
            // application's. This raises anything the steps leave below current, such as the
            // database version or an app version beyond 1.5.0.
            mProjectInfo.AppVersion = ClsCommonUtils.GetAppVersion();
            mProjectInfo.ParameterVersion = ClsCommon.ParameterVersion;
            mProjectInfo.DatabaseVersion = ClsCommon.DatabaseVersion;

            return true;
        }

        /// <summary>
        ///  1.1.0版への変更部分のみマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigrationTo_1_1_0()
        {
            // This step checks only the parameter version; the app version is not looked at.
            bool isSuccess = true;
            try
            {
                System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
                System.Version targetMasterVersion = new System.Version("1.1.0");

                // Runs only for parameter versions below 1.1.0, including versions with missing
                // parts such as "1.0".
                if (projectMasterVersion.CompareTo(targetMasterVersion) < 0)
                {
                    // 現在のマスタデータが1.1.0未満の場合

                    if (mProjectInfo.ModuleMap == null) { return isSuccess; }
                    // A missing module map or device list ends the step as success without raising
                    // ParameterVersion; later steps still compare against the old value.
                    List<ClsDeviceInfo> devs = mProjectInfo.ModuleMap.GetDevices();
                    if (devs == null) { return isSuccess; }

                    // 遮断器or結合器の場合。TYPEOFSTANDARD属性を削除し、TYPEOFBREAKERを編集
                    foreach (ClsDeviceInfo dev in devs)
                    {
                        // Breakers and couplings are handled alike: TYPEOFSTANDARD is removed and
                        // the existing TYPEOFBREAKER entry gets SubID "1".
                        if ((dev.Type == E_DEVICE_TYPES.E_BREAKER) || (dev.Type == E_DEVICE_TYPES.E_COUPLING))
                        {
                            dev.RemoveProperty("TYPEOFSTANDARD");
                            ClsPropertyInfo typeofBreaker = dev.GetProperty("TYPEOFBREAKER");
                            // Devices without a TYPEOFBREAKER property only lose TYPEOFSTANDARD.
                            if (typeofBreaker != null)
                            {
                                typeofBreaker.SubID = "1";
                                dev.UpdateProperty(typeofBreaker);
                            }
                        }
                    }

                    // マスタバージョン更新
                    mProjectInfo.ParameterVersion = "1.1.0";
                }
            }
            catch (Exception ex)
            {
                // Any exception makes the step return false, which stops ExecuteMigration; changes
                // already made to devices stay in memory.
                isSuccess = false;
                ClsLogger.Error(ex);
            }

            return isSuccess;
        }

        /// <summary>
        ///  1.2.0版への変更部分のみマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigrationTo_1_2_0()
        {
            bool isSuccess = true;
            try
            {
                // The app-version part and the parameter-version part of this step run
                // independently, and both can apply in one call.
                System.Version projectAppVersion = new System.Version(mProjectInfo.AppVersion);
                System.Version targetAppVersion = new System.Version("1.2.0");

                if (projectAppVersion.CompareTo(targetAppVersion) < 0)
                {
                    // 現在のデータが1.2.0未満の場合

                    // 母線ダクト温度：40
                    mProjectInfo.ProjectParam.BusductTemperature = "40";
                    // 母線ダクトの最大電圧降下率：2%
                    mProjectInfo.ProjectParam.BusductVoltageDrop = "2";
                    // 最大電圧降下率：5%
                    mProjectInfo.ProjectParam.VoltageDrop = "5";
                    // LVケーブル電圧降下率：0～10%
                    if (ClsCalculation.ToDecimal(mProjectInfo.ProjectParam.LVcableVoltageDrop) < 0)
                    {
                        // The LV cable drop is clamped into 0 to 10 by numeric comparison: "12.5"
                        // becomes "10", "-1" becomes "0", and "7" is kept as it is.
                        mProjectInfo.ProjectParam.LVcableVoltageDrop = "0";
                    }
                    else if (10 < ClsCalculation.ToDecimal(mProjectInfo.ProjectParam.LVcableVoltageDrop))
                    {
                        mProjectInfo.ProjectParam.LVcableVoltageDrop = "10";
                    }
                    // 母線電圧降下率：0～10%
                    if (ClsCalculation.ToDecimal(mProjectInfo.ProjectParam.BusbarVoltageDrop) < 0)
                    {
                        // The busbar drop is clamped into the same 0 to 10 range in the same way.
                        mProjectInfo.ProjectParam.BusbarVoltageDrop = "0";
                    }
                    else if (10 < ClsCalculation.ToDecimal(mProjectInfo.ProjectParam.BusbarVoltageDrop))
                    {
                        mProjectInfo.ProjectParam.BusbarVoltageDrop = "10";
                    }

                    // アプリケーションバージョン更新
                    mProjectInfo.AppVersion = "1.2.0";
                }

                // Re-parsed here because the 1.1.0 step may have just raised ParameterVersion.
                System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
                System.Version targetMasterVersion = new System.Version("1.2.0");

                if (projectMasterVersion.CompareTo(targetMasterVersion) < 0)
                {
                    // 現在のマスタデータが1.2.0未満の場合

                    if (mProjectInfo.ModuleMap == null) { return isSuccess; }
                    // The same null guards as the 1.1.0 step; an early return here also skips
                    // raising ParameterVersion to 1.2.0.
                    List<ClsDeviceInfo> devs = mProjectInfo.ModuleMap.GetDevices();
                    if (devs == null) { return isSuccess; }

                    // 機器毎に作成
                    foreach (ClsDeviceInfo dev in devs)
                    {
                        // The displayed voltage-drop results are cleared on every device, whatever
                        // its type.
                        dev.DispVoltageDropResult = string.Empty;
                        dev.DispDroppedVoltage = string.Empty;
                        dev.DispRouteVoltageDropPercentage = string.Empty;

                        switch (dev.Type)
                        {
                            case E_DEVICE_TYPES.E_LV_CABLE:
                                // 低圧ケーブル
                                ClsLVCableInfo lvcableDevice = dev as ClsLVCableInfo;
                                if (lvcableDevice != null)
                                {
                                    // CableType "1" gets CABLESUBPARAMETER with SubID "2", and any
                                    // other cable type gets SubID "1"; both get Priority 2.
                                    if (lvcableDevice.CableType == "1")
                                    {
                                        // 母線の場合
                                        ClsPropertyInfo cableVisNumber = new ClsPropertyInfo();
                                        cableVisNumber.ID = "CABLESUBPARAMETER";
                                        cableVisNumber.SubID = "2";
                                        cableVisNumber.Priority = 2;
                                        lvcableDevice.InsertProperty(cableVisNumber);
                                    }
                                    else
                                    {
                                        // ケーブルの場合
                                        ClsPropertyInfo cableVisNumber = new ClsPropertyInfo();
                                        cableVisNumber.ID = "CABLESUBPARAMETER";
                                        cableVisNumber.SubID = "1";
                                        cableVisNumber.Priority = 2;
                                        lvcableDevice.InsertProperty(cableVisNumber);
                                    }
                                    ClsPropertyInfo ratedcurrent = new ClsPropertyInfo();  // 定格電流
                                    ratedcurrent.ID = "RATEDCURRENT";
                                    ratedcurrent.SubID = "1";
                                    ratedcurrent.Priority = 4;
                                    lvcableDevice.InsertProperty(ratedcurrent);
                                    ClsPropertyInfo typeEarthing = new ClsPropertyInfo();  // 接地方式
                                    typeEarthing.ID = "TYPEOFSYSTEMEARTHING";
                                    typeEarthing.SubID = "1";
                                    typeEarthing.Priority = 5;
                                    lvcableDevice.InsertProperty(typeEarthing);
                                    ClsPropertyInfo numberPoles = new ClsPropertyInfo();  // 極数追加
                                    numberPoles.ID = "NUMBEROFPOLES";
                                    numberPoles.SubID = "5";
                                    numberPoles.Priority = 6;
                                    lvcableDevice.InsertProperty(numberPoles);
                                    ClsPropertyInfo ductsize = new ClsPropertyInfo();  // 母線ダクト太さ追加
                                    ductsize.ID = "BUSDUCTSIZE";
                                    ductsize.SubID = "2";
                                    ductsize.Priority = 13;
                                    lvcableDevice.InsertProperty(ductsize);
                                    ClsPropertyInfo busbarsize = dev.GetProperty("BUSBARSIZE");
                                    // BUSBARSIZE is changed to SubID "2" only for CableType "0"
                                    // and only if the property already exists.
                                    if ((busbarsize != null) && (lvcableDevice.CableType == "0"))
                                    {
                                        busbarsize.SubID = "2";
                                        dev.UpdateProperty(busbarsize);  // 母線太さ変更
                                    }

                                    // 各プロパティを初期化
                                    lvcableDevice.BusductSize = string.Empty;  //母線ダクト太さ
                                    // The size lists are replaced; the busbar list is seeded with
                                    // the current BusbarSize, so the present value is its only
                                    // entry.
                                    lvcableDevice.BusductSizeList = new List<string>();  //母線ダクト太さリスト
                                    lvcableDevice.BusbarSizeList = new List<string>();  //母線太さリスト
                                    lvcableDevice.BusbarSizeList.Add(lvcableDevice.BusbarSize);  //追加
                                    lvcableDevice.BusductShapeID = string.Empty;  //母線ダクト形状タイプ
                                }
                                break;

                            case E_DEVICE_TYPES.E_MV_COMPONENT:
                                // 高圧機器
                                ClsMVComponent mvDevice = dev as ClsMVComponent;
                                if (mvDevice != null)
                                {
                                    ClsPropertyInfo type = new ClsPropertyInfo();
                                    type.ID = "TYPE";
                                    type.SubID = "1";
                                    type.Priority = 1;
                                    mvDevice.InsertProperty(type);
                                    // Every MV component gets a new ClsRelayInfo, replacing any
                                    // relay info it had.
                                    mvDevice.RelayInfo = new ClsRelayInfo();
                                }
                                break;

                            case E_DEVICE_TYPES.E_TRANSFORMER:
                                // 変圧器
                                ClsTransformerInfo trnDevice = dev as ClsTransformerInfo;
                                if (trnDevice != null)
                                {
                                    ClsPropertyInfo ratedcurrentOfPrimary = new ClsPropertyInfo();
                                    ratedcurrentOfPrimary.ID = "RATEDCURRENTOFPRIMARY";
                                    ratedcurrentOfPrimary.SubID = "1";
                                    ratedcurrentOfPrimary.Priority = 5;
                                    // 定格一次電流算出
                                    ratedcurrentOfPrimary.Value = ClsCalculation.CalcTransformerPrimaryCurrent(trnDevice.PrimaryVoltage, trnDevice.SecondaryVoltage, trnDevice.SecondaryRatedCurrent).ToString();
                                    trnDevice.InsertProperty(ratedcurrentOfPrimary);
                                }
                                break;

                            case E_DEVICE_TYPES.E_MOTOR:
                                // モーター
                                ClsMotorInfo mtrDevice = dev as ClsMotorInfo;
                                if (mtrDevice != null)
                                {
                                    // Generator contribution values on motors are cleared.
                                    mtrDevice.ApparentPowerForGenerator = string.Empty;  //発電機寄与の皮相電力
                                    mtrDevice.ContributionForGenerator = string.Empty;  //発電機寄与の％寄与
                                }
                                break;
                        }
                    }


                    // This second pass runs after the first loop has given every LV cable a
                    // TYPEOFSYSTEMEARTHING property, which it now overwrites with the value from a
                    // nearby breaker.
                    foreach (ClsDeviceInfo dev in devs)
                    {
                        ClsLVCableInfo lvcableDevice = dev as ClsLVCableInfo;
                        if (lvcableDevice != null)
                        {
                            // LVケーブルの場合
                            ClsDeviceInfo targetBreaker = null;
                            // The search starts on the source side: the first breaker route
                            // returned is accepted only if it passes no transformer and its last
                            // device is in the cable's own module.
                            List<List<ClsDeviceInfo>> listSrcDevRoutes = lvcableDevice.GetSrcDevicesRoutes(new List<E_DEVICE_TYPES>() { E_DEVICE_TYPES.E_BREAKER });
                            List<ClsDeviceInfo> srcDevListRoute = listSrcDevRoutes.FirstOrDefault();
                            if (srcDevListRoute != null)
                            {
                                if ((srcDevListRoute.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                                    && (srcDevListRoute.LastOrDefault().ParentModule.ModuleKey == lvcableDevice.ParentModule.ModuleKey))
                                {
                                    // The breaker taken is the last device of that route.
                                    targetBreaker = srcDevListRoute.LastOrDefault();
                                }
                            }
                            if (targetBreaker == null)
                            {
                                // 見つからない場合、負荷側から取得
                                listSrcDevRoutes = lvcableDevice.GetDestDevicesRoutes(E_DEVICE_TYPES.E_BREAKER);
                                // If the source side gave no breaker, the load side is tried with
                                // the same two conditions.
                                srcDevListRoute = listSrcDevRoutes.FirstOrDefault();
                                if (srcDevListRoute != null)
                                {
                                    if ((srcDevListRoute.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                                        && (srcDevListRoute.LastOrDefault().ParentModule.ModuleKey == lvcableDevice.ParentModule.ModuleKey))
                                    {
                                        targetBreaker = srcDevListRoute.LastOrDefault();
                                    }
                                }
                            }
                            // The cable takes the breaker's earthing SubID; a cable with no
                            // qualifying breaker keeps SubID "1" from the first pass.
                            if (targetBreaker != null)
                            {
                                ClsPropertyInfo earthing1 = targetBreaker.GetProperty("TYPEOFSYSTEMEARTHING");
                                ClsPropertyInfo earthing2 = lvcableDevice.GetProperty("TYPEOFSYSTEMEARTHING");
                                earthing2.ID = "TYPEOFSYSTEMEARTHING";
                                earthing2.SubID = earthing1.SubID;
                                lvcableDevice.UpdateProperty(earthing2);
                            }
                        }
                    }

                    // マスタバージョン更新
                    mProjectInfo.ParameterVersion = "1.2.0";
                }
            }
            catch (Exception ex)
            {
                isSuccess = false;
                ClsLogger.Error(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// 1.3.0版への変更部分のみマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigrationTo_1_3_0()
        {
            bool isSuccess = true;
            try
            {
                // Only the app version is raised here; no data change depends on it in this step.
                System.Version projectAppVersion = new System.Version(mProjectInfo.AppVersion);
                System.Version targetAppVersion = new System.Version("1.3.0");

                if (projectAppVersion.CompareTo(targetAppVersion) < 0)
                {
                    // アプリケーションバージョン更新
                    mProjectInfo.AppVersion = "1.3.0";
                }

                // Unlike the 1.1.0, 1.2.0 and 1.4.0 steps, only the device list is checked for
                // null, not ModuleMap.
                System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
                System.Version targetMasterVersion = new System.Version("1.3.0");

                if (projectMasterVersion.CompareTo(targetMasterVersion) < 0)
                {
                    // 現在のマスタデータが1.3.0未満の場合

                    List<ClsDeviceInfo> devs = mProjectInfo.ModuleMap.GetDevices();
                    // A null device list ends the step as success without raising ParameterVersion
                    // to 1.3.0.
                    if (devs == null) { return isSuccess; }

                    // 各機器の1.3.0プロパティ追加
                    foreach (var item in devs)
                    {
                        switch (item.Type)
                        {
                            // 遮断器
                            case E_DEVICE_TYPES.E_BREAKER:
                                // Breakers and couplings get the same two properties:
                                // SELECTIVEMAINBREAKER at Priority 9 and CASCADEMAINBREAKER at
                                // Priority 10, both with SubID "1".
                                ClsBreakerInfo bkrDev = item as ClsBreakerInfo;
                                ClsPropertyInfo selfMainBkr = new ClsPropertyInfo();
                                selfMainBkr.ID = "SELECTIVEMAINBREAKER";
                                selfMainBkr.SubID = "1";
                                selfMainBkr.Priority = 9;
                                bkrDev.InsertProperty(selfMainBkr);

                                ClsPropertyInfo casMainBkr = new ClsPropertyInfo();
                                casMainBkr.ID = "CASCADEMAINBREAKER";
                                casMainBkr.SubID = "1";
                                casMainBkr.Priority = 10;
                                bkrDev.InsertProperty(casMainBkr);
                                break;

                            // 結合器
                            case E_DEVICE_TYPES.E_COUPLING:
                                ClsCouplingInfo couDev = item as ClsCouplingInfo;
                                ClsPropertyInfo selfMainBkr1 = new ClsPropertyInfo();
                                selfMainBkr1.ID = "SELECTIVEMAINBREAKER";
                                selfMainBkr1.SubID = "1";
                                selfMainBkr1.Priority = 9;
                                couDev.InsertProperty(selfMainBkr1);

                                ClsPropertyInfo casMainBkr1 = new ClsPropertyInfo();
                                casMainBkr1.ID = "CASCADEMAINBREAKER";
                                casMainBkr1.SubID = "1";
                                casMainBkr1.Priority = 10;
                                couDev.InsertProperty(casMainBkr1);
                                break;

                            // ケーブル
                            case E_DEVICE_TYPES.E_LV_CABLE:
                                ClsLVCableInfo cblDev = item as ClsLVCableInfo;
                                // The phase resistance and reactance properties, per metre and
                                // total, take Priorities 30 to 33 with SubID "1".
                                ClsPropertyInfo r1Ph = new ClsPropertyInfo();
                                r1Ph.ID = "RESISTANCEPERMETERFORPH";
                                r1Ph.SubID = "1";
                                r1Ph.Priority = 30;
                                cblDev.InsertProperty(r1Ph);
                                ClsPropertyInfo rPh = new ClsPropertyInfo();
                                rPh.ID = "RESISTANCEFORPH";
                                rPh.SubID = "1";
                                rPh.Priority = 31;
                                cblDev.InsertProperty(rPh);
                                ClsPropertyInfo x1Ph = new ClsPropertyInfo();
                                x1Ph.ID = "REACTANCEPERMETERFORPH";
                                x1Ph.SubID = "1";
                                x1Ph.Priority = 32;
                                cblDev.InsertProperty(x1Ph);
                                ClsPropertyInfo xPh = new ClsPropertyInfo();
                                xPh.ID = "REACTANCEFORPH";
                                xPh.SubID = "1";
                                xPh.Priority = 33;
                                cblDev.InsertProperty(xPh);

                                // The neutral-conductor properties get SubID "1" when the cable
                                // has a neutral and "2" when it does not; BUSBARSIZEFORN below
                                // always gets "2".
                                string nSubID = "1";
                                if (!cblDev.HasNeutralCable)
                                {
                                    nSubID = "2";
                                }
                                ClsPropertyInfo neuSetLine = new ClsPropertyInfo();
                                neuSetLine.ID = "NEUTRALLINESETTINGS";
                                neuSetLine.SubID = nSubID;
                                neuSetLine.Priority = 34;
                                cblDev.InsertProperty(neuSetLine);
                                ClsPropertyInfo neuLabelLine = new ClsPropertyInfo();
                                neuLabelLine.ID = "NEUTRALLINELABEL";
                                neuLabelLine.SubID = nSubID;
                                neuLabelLine.Priority = 35;
                                cblDev.InsertProperty(neuLabelLine);
                                ClsPropertyInfo neuRatioSet = new ClsPropertyInfo();
                                neuRatioSet.ID = "NEUTRALRATIOSETTINGS";
                                neuRatioSet.SubID = nSubID;
                                neuRatioSet.Priority = 36;
                                // Only the ratio setting ("100"), TYPEFORN ("0") and
                                // CONDUCTORMATERIALOFN ("0") receive initial values; the other
                                // neutral properties are inserted without one.
                                neuRatioSet.Value = "100";
                                cblDev.InsertProperty(neuRatioSet);
                                ClsPropertyInfo nTypeN = new ClsPropertyInfo();
                                nTypeN.ID = "TYPEFORN";
                                nTypeN.SubID = nSubID;
                                nTypeN.Priority = 37;
                                nTypeN.Value = "0";
                                cblDev.InsertProperty(nTypeN);
                                ClsPropertyInfo nCondMat = new ClsPropertyInfo();
                                nCondMat.ID = "CONDUCTORMATERIALOFN";
                                nCondMat.SubID = nSubID;
                                nCondMat.Priority = 38;
                                nCondMat.Value = "0";
                                cblDev.InsertProperty(nCondMat);
                                ClsPropertyInfo nCross = new ClsPropertyInfo();
                                nCross.ID = "CROSSSECTIONAREAFORN";
                                nCross.SubID = nSubID;
                                nCross.Priority = 39;
                                cblDev.InsertProperty(nCross);
                                ClsPropertyInfo nWires = new ClsPropertyInfo();
                                nWires.ID = "NUMBEROFWIRESFORN";
                                nWires.SubID = nSubID;
                                nWires.Priority = 40;
                                cblDev.InsertProperty(nWires);
                                ClsPropertyInfo nBusbarSize = new ClsPropertyInfo();
                                nBusbarSize.ID = "BUSBARSIZEFORN";
                                nBusbarSize.SubID = "2";
                                nBusbarSize.Priority = 41;
                                cblDev.InsertProperty(nBusbarSize);
                                ClsPropertyInfo r1N = new ClsPropertyInfo();
                                r1N.ID = "RESISTANCEPERMETERFORN";
                                r1N.SubID = nSubID;
                                r1N.Priority = 42;
                                cblDev.InsertProperty(r1N);
                                ClsPropertyInfo rN = new ClsPropertyInfo();
                                rN.ID = "RESISTANCEFORN";
                                rN.SubID = nSubID;
                                rN.Priority = 43;
                                cblDev.InsertProperty(rN);
                                ClsPropertyInfo x1N = new ClsPropertyInfo();
                                x1N.ID = "REACTANCEPERMETERFORN";
                                x1N.SubID = nSubID;
                                x1N.Priority = 44;
                                cblDev.InsertProperty(x1N);
                                ClsPropertyInfo xN = new ClsPropertyInfo();
                                xN.ID = "REACTANCEFORN";
                                xN.SubID = nSubID;
                                xN.Priority = 45;
                                cblDev.InsertProperty(xN);
                                break;

                            // 電源
                            case E_DEVICE_TYPES.E_SOURCE:
                                ClsSourceInfo srcDev = item as ClsSourceInfo;
                                ClsPropertyInfo r = new ClsPropertyInfo();
                                r.ID = "RESISTANCECOMPONENT";
                                r.SubID = "1";
                                r.Priority = 5;
                                ClsPropertyInfo x = new ClsPropertyInfo();
                                x.ID = "REACTANCECOMPONENT";
                                x.SubID = "1";
                                x.Priority = 6;
                                decimal rValue = 0;
                                decimal xValue = 0;
                                // R and X are computed from PercentZ and ReactanceResistance by
                                // CalcImpedanceComponent, and the "0.###" format keeps at most
                                // three decimals without trailing zeros, for example 1.2500
                                // becomes "1.25" and 0.0004 becomes "0".
                                ClsCalculation.CalcImpedanceComponent(ClsCalculation.ToDecimal(srcDev.PercentZ), ClsCalculation.ToDecimal(srcDev.ReactanceResistance), out rValue, out xValue);
                                r.Value = rValue.ToString("0.###");
                                x.Value = xValue.ToString("0.###");

                                // Both components are inserted at Priorities 5 and 6.
                                srcDev.InsertProperty(r);
                                srcDev.InsertProperty(x);
                                break;

                            // 変圧器
                            case E_DEVICE_TYPES.E_TRANSFORMER:
                                ClsTransformerInfo trsDev = item as ClsTransformerInfo;
                                ClsPropertyInfo rc = new ClsPropertyInfo();
                                rc.ID = "RESISTANCECOMPONENT";
                                rc.SubID = "1";
                                rc.Priority = 9;
                                ClsPropertyInfo xc = new ClsPropertyInfo();
                                xc.ID = "REACTANCECOMPONENT";
                                xc.SubID = "1";
                                xc.Priority = 10;
                                decimal rcValue = 0;
                                decimal xcValue = 0;
                                // The same split as for sources, using the transformer's
                                // SelfImpedance, and inserted at Priorities 9 and 10.
                                ClsCalculation.CalcImpedanceComponent(ClsCalculation.ToDecimal(trsDev.SelfImpedance), ClsCalculation.ToDecimal(trsDev.ReactanceResistance), out rcValue, out xcValue);
                                rc.Value = rcValue.ToString("0.###");
                                xc.Value = xcValue.ToString("0.###");
                                trsDev.InsertProperty(rc);
                                trsDev.InsertProperty(xc);
                                break;

                            // ゼロインピーダンス導体
                            case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                                // Zero-impedance conductors and all other device types receive
                                // nothing in this step.
                                break;
                        }
                    }
                    // マスタバージョン更新
                    mProjectInfo.ParameterVersion = "1.3.0";
                }
            }
            catch (Exception ex)
            {
                isSuccess = false;
                ClsLogger.Error(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// 1.4.0版への変更部分のみマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigrationTo_1_4_0()
        {
            bool isSuccess = true;
            try
            {
                // As in the 1.3.0 step, the app version is only raised.
                System.Version projectAppVersion = new System.Version(mProjectInfo.AppVersion);
                System.Version targetAppVersion = new System.Version("1.4.0");

                if (projectAppVersion.CompareTo(targetAppVersion) < 0)
                {
                    // アプリケーションバージョン更新
                    mProjectInfo.AppVersion = "1.4.0";
                }

                System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
                System.Version targetMasterVersion = new System.Version("1.4.0");

                if (projectMasterVersion.CompareTo(targetMasterVersion) < 0)
                {
                    // 現在のマスタデータが1.4.0未満の場合

                    if (mProjectInfo.ModuleMap == null) { return isSuccess; }
                    List<ClsDeviceInfo> devs = mProjectInfo.ModuleMap.GetDevices();
                    if (devs == null) { return isSuccess; }

                    // 遮断器、結合器の場合
                    foreach (ClsDeviceInfo dev in devs)
                    {
                        // Couplings are handled through a cast to ClsBreakerInfo, the same as
                        // breakers, and both get MechanicalAdjustableType 0.
                        if ((dev.Type == E_DEVICE_TYPES.E_BREAKER) || (dev.Type == E_DEVICE_TYPES.E_COUPLING))
                        {
                            ((dev as ClsBreakerInfo)).MechanicalAdjustableType = 0;

                            // Only relay info of the mechanical kind gets the Ii curve property,
                            // set to "13"; other relay types are left unchanged.
                            ClsRelayInfoForMechanical relayInfo = (dev as ClsBreakerInfo).RelayInfo as ClsRelayInfoForMechanical;
                            if (relayInfo != null)
                            {
                                ClsCharacteristicCurvePropertyInfo ii = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
                                relayInfo.AddProperty(ii);
                                relayInfo.Ii = "13";
                            }
                        }
                    }


                    // マスタバージョン更新
                    mProjectInfo.ParameterVersion = "1.4.0";
                }
            }
            catch (Exception ex)
            {
                // An exception in the device loop leaves the devices handled so far changed and
                // ParameterVersion not raised.
                isSuccess = false;
                ClsLogger.Error(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// 1.5.0版への変更部分のみマイグレーション実施
        /// </summary>
        /// <returns></returns>
        private bool ExecuteMigrationTo_1_5_0()
        {
            bool isSuccess = true;
            try
            {
                // The last step: the app version is raised to 1.5.0, after which ExecuteMigration
                // stamps the running version.
                System.Version projectAppVersion = new System.Version(mProjectInfo.AppVersion);
                System.Version targetAppVersion = new System.Version("1.5.0");

                if (projectAppVersion.CompareTo(targetAppVersion) < 0)
                {
                    // アプリケーションバージョン更新
                    mProjectInfo.AppVersion = "1.5.0";
                }

                System.Version projectMasterVersion = new System.Version(mProjectInfo.ParameterVersion);
                System.Version targetMasterVersion = new System.Version("1.5.0");

                if (projectMasterVersion.CompareTo(targetMasterVersion) < 0)
                {
                    // 現在のマスタデータが1.5.0未満の場合

                    if (mProjectInfo.ModuleMap == null) { return isSuccess; }

                    // SubType is cleared on every module before any device is examined.
                    List<ClsModuleInfo> modules = mProjectInfo.ModuleMap.GetModules();
                    if (modules == null) { return isSuccess; }

                    foreach (ClsModuleInfo curMod in modules)
                    {
                        curMod.SubType = string.Empty;
                    }

                    List<ClsDeviceInfo> devs = mProjectInfo.ModuleMap.GetDevices();
                    if (devs == null) { return isSuccess; }

                    foreach (ClsDeviceInfo cur in devs)
                    {
                        // DispType is cleared on every device. Breakers inside capacitor-bank
                        // modules get SubType "CAPACITOR_BANK" and NumberOfPoles "1" before the
                        // cable loop below reads NumberOfPoles.
                        cur.DispType = string.Empty;

                        ClsBreakerInfo brk = cur as ClsBreakerInfo;
                        if ((brk != null) && (brk.ParentModule.Type == E_MODULE_TYPES.E_CAPACITOR_BANK))
                        {
                            brk.SubType = "CAPACITOR_BANK";
                            brk.NumberOfPoles = "1";
                        }
                    }

                    // This separate loop runs after the poles update, so a cable fed by a
                    // capacitor-bank breaker gets "3P" in its shape ID.
                    foreach (ClsDeviceInfo cur in devs)
                    {
                        ClsLVCableInfo cable = cur as ClsLVCableInfo;
                        if (cable != null)
                        {
                            ClsBreakerInfo breakerInfo = null;
                            // The breaker is found with the same source-then-load route search as
                            // the 1.2.0 step; a last device that is not a ClsBreakerInfo counts as
                            // not found.
                            List<List<ClsDeviceInfo>> listSrcDevRoutes = cable.GetSrcDevicesRoutes(new List<E_DEVICE_TYPES>() { E_DEVICE_TYPES.E_BREAKER });
                            List<ClsDeviceInfo> srcDevListRoute = listSrcDevRoutes.FirstOrDefault();
                            if (srcDevListRoute != null)
                            {
                                if ((srcDevListRoute.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                                    && (srcDevListRoute.LastOrDefault().ParentModule.ModuleKey == cable.ParentModule.ModuleKey))
                                {
                                    breakerInfo = srcDevListRoute.LastOrDefault() as ClsBreakerInfo;
                                }
                            }
                            if (breakerInfo == null)
                            {
                                listSrcDevRoutes = cable.GetDestDevicesRoutes(E_DEVICE_TYPES.E_BREAKER);
                                srcDevListRoute = listSrcDevRoutes.FirstOrDefault();
                                if (srcDevListRoute != null)
                                {
                                    if ((srcDevListRoute.Find(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER) == null)
                                        && (srcDevListRoute.LastOrDefault().ParentModule.ModuleKey == cable.ParentModule.ModuleKey))
                                    {
                                        breakerInfo = srcDevListRoute.LastOrDefault() as ClsBreakerInfo;
                                    }
                                }
                            }
                            if (breakerInfo != null)
                            {
                                // The shape ID is LV_CABLE followed by the poles code and the
                                // earthing code. For example, poles "1" and earthing "0" give
                                // LV_CABLE3PTNS, and LV_CABLE3PTNS_CAP inside a capacitor-bank
                                // module; an unmatched code adds nothing.
                                string lvCableName = "LV_CABLE";
                                string earthName = "";
                                string poles = "";
                                switch (breakerInfo.TypeOfSystemEarthingType)
                                {
                                    case "0":
                                        earthName = "TNS";
                                        break;
                                    case "1":
                                        earthName = "TNC";
                                        break;
                                    case "2":
                                        earthName = "TT";
                                        break;
                                    case "3":
                                        earthName = "IT";
                                        break;
                                }
                                switch (breakerInfo.NumberOfPoles)
                                {
                                    case "0":
                                        poles = "4P";
                                        break;
                                    case "1":
                                        poles = "3P";
                                        break;
                                    case "2":
                                        poles = "2P";
                                        break;
                                    case "3":
                                        poles = "2PN";
                                        break;
                                }
                                lvCableName = lvCableName + poles + earthName;
                                // The suffix depends on the cable's own module, not on the
                                // breaker's.
                                if (cable.ParentModule.Type == E_MODULE_TYPES.E_CAPACITOR_BANK)
                                {
                                    lvCableName += "_CAP";
                                }
                                // A cable with no qualifying breaker keeps its existing
                                // LVCableShapeID.
                                cable.LVCableShapeID = lvCableName;
                            }
                        }
                    }

                    // マスタバージョン更新
                    mProjectInfo.ParameterVersion = "1.5.0";
                }
            }
            catch (Exception ex)
            {
                // Any exception returns false, so ExecuteMigration does not stamp the versions,
                // and the caller reports an invalid version.
                isSuccess = false;
                ClsLogger.Error(ex);
            }

            return isSuccess;
        }

        #endregion
    }
}
