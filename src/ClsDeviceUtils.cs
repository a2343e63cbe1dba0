/*
 * Builds the file and folder paths the application uses, lists the parameter CSV files and guards
 * against a second running instance. Most paths hang off the process working directory returned by
 * GetRootPath, and language-specific ones sit under Language\ followed by the value of
 * ClsCommon.Lcid. Exports and generated reports go to the user's Documents folder instead. Names
 * come from the format constants, so project "P" maps to Projects\P\P.dat and
 * Projects\P\P_diagram.dat. CheckDuplicatin keeps its mutex in a static field for the life of the
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TelroVia
{
    public static class ClsDeviceUtils
    {
        /// <summary>
        /// File-name constants. Those with {n} placeholders are filled by string.Format in the
        /// getters below, and the report names embed a yyyyMMddHHmmss timestamp.
        /// </summary>
        private const string C_FILENAME_LUNGUAGE_SELECT = "Language.dat";
        private const string C_FILENAME_PROJECT_LIST = @"Projects.lst";
        private const string C_FILENAME_STRING_DATA = @"Strings.dat";
        private const string C_FILENAME_SALES_MODEL = @"TelroVia.mdb";
        private const string C_FILENAME_COUNTRY_REGION_INFO = @"CountryRegionInfo.csv";
        private const string C_FILENAME_SALES_BY_REGION_FORMAT = @"CountryRegion_{0}.csv";
        private const string C_FILENAME_PARTS_PARAM_VERSION = @"ParamVer.dat";
        private const string C_FILENAME_EXPORT_INFO = "ExportProject.dat";
        private const string C_FILENAME_DIAGRAM_INFO_FORMAT = "{0}_diagram.dat";
        private const string C_FILENAME_PROJECT_INFO_FORMAT = "{0}.dat";
        private const string C_FILENAME_CUSTOM_SHAPE = "CustomShapes.xml";
        private const string C_FILENAME_CURVE_FORMAT = "{0}_{1}.csv";
        private const string C_FILENAME_CURVE_FORMAT_INST = "{0}_{1}_{2}.csv";
        private const string C_FILENAME_FULL_REPORT_TEMPLATE = @"Template_Report.dotx";
        private const string C_FILENAME_RESULT_REPORT_TEMPLATE = @"Template_ShortCircuit.dotx";
        private const string C_FILENAME_CURVE_REPORT_TEMPLATE = @"Template_CharacteristicCurve.dotx";
        private const string C_FILENAME_FULL_REPORT_FORMAT = @"{0}_Report_{1:yyyyMMddHHmmss}.docx";
        private const string C_FILENAME_RESULT_REPORT_FORMAT = @"{0}_ShortCircuit_{1:yyyyMMddHHmmss}.docx";
        private const string C_FILENAME_CURVE_REPORT_FORMAT = @"{0}_{1}_CharacteristicCurve_{2:yyyyMMddHHmmss}.docx";

        private const string C_FILENAME_CURVE_IMAGE_FORMAT = "{0}_Curve.bmp";

        /// <summary>
        /// Holds the mutex created by CheckDuplicatin. Keeping it in a static field keeps the
        /// handle, and with it the ownership, alive while the process runs.
        /// </summary>
        private static Mutex bMutex;

        /// <summary>
        ///     多重起動チェック
        /// </summary>
        /// <param name="uniqName">不変のユニーク名を指定</param>
        /// <returns>True：正常(多重起動ではない)、False：多重起動状態</returns>
        public static bool CheckDuplicatin(string uniqName)
        {
            // Returns true when this process is the first holder of the named mutex. Every
            // instance must pass the same uniqName for the check to work.
            bool result = false;

            try
            {
                // Asking for initial ownership and reading the out flag means result is true only
                // when this call created the mutex. If another process already has it, result is
                // false.
                bMutex = new Mutex(true, uniqName, out result);
                // Mono's named mutexes are not seen by other processes; there a POSIX lock on a
                // file in the temporary folder stands in for them.
                if (result && Type.GetType("Mono.Runtime") != null)
                {
                    int fd = Mono.Unix.Native.Syscall.open(Path.Combine(Path.GetTempPath(), uniqName + ".lock"),
                        Mono.Unix.Native.OpenFlags.O_RDWR | Mono.Unix.Native.OpenFlags.O_CREAT, Mono.Unix.Native.FilePermissions.DEFFILEMODE);
                    // lockf returns 0 when the non-blocking F_TLOCK lock is granted and -1 when
                    // another process holds it. The descriptor stays open, so the lock lasts as
                    // long as the process.
                    result = 0 == Mono.Unix.Native.Syscall.lockf(fd, Mono.Unix.Native.LockfCommand.F_TLOCK, 0);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the method then returns whatever result held when
                // the exception was thrown.
                ClsLogger.Error(ex);
            }
            finally
            {
                if (!result)
                {
                    // A second instance closes its handle here so that it does not keep the named
                    // mutex alive.
                    bMutex.Close();
                }
            }
            return result;
        }

        public static string GetDocumentFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public static string GetRootPath()
        {
            // This is the working directory, not the executable's folder, so every root-based path
            // changes if the process starts elsewhere or the directory is changed at run time.
            return Directory.GetCurrentDirectory();

        }

        public static string GetLanguageRootPath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(),@"Language\");
        }

        public static string GetLanguagePath()
        {
            // The folder name is the value of ClsCommon.Lcid, read on each call, so changing that
            // value redirects this path and the other language-based paths.
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}", ClsCommon.Lcid));
        }

        public static string GetProjectPath(string projectName)
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Projects\{0}", projectName));
        }

        public static string GetProjectFile(string projectName)
        {
            string fileName = string.Format(C_FILENAME_PROJECT_INFO_FORMAT,projectName);
            // For projectName "P" this gives <root>\Projects\P\P.dat, where the project folder and
            // the file share the name.
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Projects\{0}\{1}", projectName, fileName));
        }

        public static string GetExportFile(string projectName)
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Projects\{0}\{1}", projectName, C_FILENAME_EXPORT_INFO));
        }

        public static string GetDefaultExportFilePath(string fileName)
        {
            // Adds the .mel extension and places the file in Documents, so "Plant" becomes
            // <Documents>\Plant.mel.
            string exportFileName = string.Format("{0}.{1}", fileName, "mel");

            return Path.Combine(GetDocumentFolderPath(),exportFileName);
        }

        public static string GetDiagramFile(string projectName)
        {
            string fileName = string.Format(C_FILENAME_DIAGRAM_INFO_FORMAT, projectName);
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Projects\{0}\{1}", projectName, fileName));
        }

        public static string GetTempProjectPath(string projectName)
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Temp\{0}", projectName));
        }

        /// <summary>
        /// Unlike GetProjectFile, the folder and file names are separate here, so a project can be
        /// staged under a Temp folder whose name differs from the project's.
        /// </summary>
        public static string GetTempProjectFile(string folderName, string projectName)
        {
            string fileName = string.Format(C_FILENAME_PROJECT_INFO_FORMAT, projectName);
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format("Temp\\{0}\\{1}", folderName, fileName));
        }

        public static string GetTempExportFile(string folderName)
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Temp\{0}\{1}", folderName, C_FILENAME_EXPORT_INFO));
        }

        public static string GetTempDiagramFile(string folderName, string projectName)
        {
            string fileName = string.Format(C_FILENAME_DIAGRAM_INFO_FORMAT, projectName);
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Temp\{0}\{1}", folderName, fileName));
        }

        public static string GetLanguageFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), C_FILENAME_LUNGUAGE_SELECT);
        }

        public static string GetProjectListFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), C_FILENAME_PROJECT_LIST);
        }

        public static string GetStringsFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\{1}", ClsCommon.Lcid, C_FILENAME_STRING_DATA));
        }

        public static string GetCustomShapeFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Parts\{0}", C_FILENAME_CUSTOM_SHAPE));
        }

        public static string GetParameterVersionFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\{1}", ClsCommon.Lcid, C_FILENAME_PARTS_PARAM_VERSION));
        }

        public static Dictionary<string, string> GetParameterDirectories()
        {
            Dictionary<string,string> directories = new Dictionary<string,string>();

            try
            {
                // Only *.csv files directly inside Language\{Lcid}\Parameter are listed, and
                // subfolders are not searched.
                string[] dirNames = Directory.GetFiles(Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\Parameter", ClsCommon.Lcid)), "*.csv", SearchOption.TopDirectoryOnly);

                foreach (string path in dirNames)
                {
                    string fileName = Path.GetFileNameWithoutExtension(path);
                    // The key is the file name without extension, so Breaker.csv gives the key
                    // "Breaker". Add throws on a repeated key, which sends control to the catch.
                    directories.Add(fileName, path);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing folder, empties the dictionary so that callers
                // get no partial list. An empty result therefore means either no files or an
                // error.
                directories.Clear();
                ClsLogger.Error(ex);
            }
            return directories;
        }

        public static string GetProductsFilePath()
        {
            // Product data, the country/region list and the per-region product lists share the
            // Model folder. The per-region name is CountryRegion_{lcid}.csv, using the lcid the
            // caller passes.
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Model\{0}", C_FILENAME_SALES_MODEL));
        }

        public static string GetCountryRegionFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Model\{0}", C_FILENAME_COUNTRY_REGION_INFO));
        }

        public static string GetProductsByRegionFilePath(string lcid)
        {
            string fileName = string.Format(C_FILENAME_SALES_BY_REGION_FORMAT, lcid);

            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Model\{0}", fileName));
        }

        public static string GetCurveFilePath(string modelType, string ratedCurrent)
        {
            // The rated current text is normalized by ClsCalculation.ToDecimalStringInBritishStyle
            // before it goes into the name. In the other overload, instCurrent is used as given.
            ratedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(ratedCurrent);
            string fileName = string.Format(C_FILENAME_CURVE_FORMAT, modelType, ratedCurrent);

            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Curves\{0}", fileName));
        }

        public static string GetCurveFilePath(string modelType, string ratedCurrent, string instCurrent)
        {
            ratedCurrent = ClsCalculation.ToDecimalStringInBritishStyle(ratedCurrent);
            string fileName = string.Format(C_FILENAME_CURVE_FORMAT_INST, modelType, ratedCurrent, instCurrent);

            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Curves\{0}", fileName));
        }

        public static string GetFullReportTemplateFilePath()
        {
            // Report templates are per language and are read from Language\{Lcid}\Form.
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\Form\{1}", ClsCommon.Lcid, C_FILENAME_FULL_REPORT_TEMPLATE));
        }

        public static string GetShortCircuitReportTemplateFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\Form\{1}", ClsCommon.Lcid, C_FILENAME_RESULT_REPORT_TEMPLATE));
        }

        public static string GetCharacteristicCurveReportTemplateFilePath()
        {
            return Path.Combine(ClsDeviceUtils.GetRootPath(), string.Format(@"Language\{0}\Form\{1}", ClsCommon.Lcid, C_FILENAME_CURVE_REPORT_TEMPLATE));
        }

        public static string GetFullReportFilePath(string projectName)
        {
            // DateTime.Now is formatted as a 14-digit stamp running from year to second, so two
            // reports for the same project made within one second get the same name.
            string fileName = string.Format(C_FILENAME_FULL_REPORT_FORMAT, projectName, DateTime.Now);

            return Path.Combine(GetDocumentFolderPath(), fileName);
        }

        public static string GetShortCircuitReportFilePath(string projectName)
        {
            string fileName = string.Format(C_FILENAME_RESULT_REPORT_FORMAT, projectName,DateTime.Now);

            return Path.Combine(GetDocumentFolderPath(), fileName);
        }

        public static string GetCharacteristicCurveReportFilePath(string projectName,string breakerName)
        {
            // The breaker name goes between the project name and the stamp, giving
            // {project}_{breaker}_CharacteristicCurve_{stamp}.docx.
            string fileName = string.Format(C_FILENAME_CURVE_REPORT_FORMAT, projectName, breakerName, DateTime.Now);

            return Path.Combine(GetDocumentFolderPath(), fileName);
        }

        public static string GetCharacteristicCurveImageFilePath(string projectName)
        {
            string fileName = string.Format(C_FILENAME_CURVE_IMAGE_FORMAT,projectName);
           
            // Unlike the reports, the curve image goes to the Temp folder under the root and is
            // named {project}_Curve.bmp.
            return Path.Combine(ClsDeviceUtils.GetRootPath(),string.Format(@"Temp\{0}", fileName));
         
        }

    }
}
