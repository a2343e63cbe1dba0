/*
 * Defines result codes and a small result object that pairs one code with a message text.
 * Operations can return a ClsResult, and callers compare Result against E_RESULT_CODE values and
 * read Message for detail. A new instance starts as success with an empty message, so only
 * failures need Result set.
 */
namespace TelroVia
{

    /// <summary>
    ///     リザルトコードのクラスです。
    /// </summary>
    public class ClsResult
    {
        /// <summary>
        ///     リザルトコード
        /// </summary>
        public enum E_RESULT_CODE
        {
            /// <summary>
            /// Success is 0, which is also the enum's default value, so an unassigned E_RESULT_CODE
            /// field or a cast from 0 reads as success.
            /// </summary>
            E_RESULT_SUCCESS   = 0, //成功

            /// <summary>
            /// Codes 1 to 10 cover the system, string, parameter, parts-version and language files.
            /// The numbers are explicit, so reordering members does not change any value.
            /// </summary>
            E_RESULT_FAILED_TO_READ_SYSTEM_INFO_FILE = 1,//SYSTEM情報ファイルの読込に失敗
            E_RESULT_FAILED_TO_READ_STRINGS_FILE = 2,//文字列データの読込に失敗
            E_RESULT_FAILED_TO_READ_PARAMETER_FILE = 3,//パラメータファイル読込に失敗
            E_RESULT_INVALID_FORMAT_OF_PARAMETER_FILE = 4,//パラメータファイルの中身の設定が無効な値
            E_RESULT_NOTFOUND_PARAMETER_FILE = 5,//パラメータファイルが見つからず
            E_RESULT_FAILED_TO_READ_PARAM_VERSION_FILE = 6,//パラメータバージョンファイルの読込に失敗
            E_RESULT_NOT_REGISTERED_PARTS_VERSION = 7,//パーツバージョンファイルが不正
            E_RESULT_FAILED_TO_READ_LANGUAGE_FILE = 8,//言語設定ファイル読込に失敗
            E_RESULT_FAILED_TO_WRITE_LANGUAGE_FILE = 9,//言語設定ファイル書込みに失敗
            E_RESULT_NOTFOUND_LANGUAGE    = 10,//マスタファイル未登録の言語

            /// <summary>
            /// Codes 11 to 13 are database access, version and lookup failures.
            /// </summary>
            E_RESULT_FAILED_TO_ACCESS_DATABASE        = 11,//データベースへのアクセス失敗
            E_RESULT_INVALID_DATABASE_VERSION = 12,//データベースのバージョン情報が不正
            E_RESULT_NOTFOUND_DATA_IN_DATABASE      = 13,//指定したデータがデータベースに見つからない

            /// <summary>
            /// Codes 14 to 18 cover the country/region file and the per-region product files.
            /// </summary>
            E_RESULT_FAILED_TO_READ_REGION_FILE      = 14,//国・地域／仕向地ファイル情報から読込に失敗
            E_RESULT_NOT_REGISTERED_REGION_CODE = 15,//国・地域／仕向地ファイルにマスタ未登録の国・地域
            E_RESULT_NOTFOUND_REGION_CODE  = 16,//国・地域／仕向地ファイルから検索した国・地域に指定した製品群が無い

            E_RESULT_FAILED_TO_READ_SALES_MODEL_BY_REGION = 17,//製品群ファイルから読込に失敗
            E_RESULT_NOT_REGISTERED_SALES_MODEL_BY_REGION = 18,//製品群ファイルにマスタ未登録の国・地域

            /// <summary>
            /// Codes 19 to 27 cover the project list and each project's folder and files, with 21
            /// and 22 standing for the count limit and name clashes.
            /// </summary>
            E_RESULT_FAILED_TO_READ_PROJECT_LIST     = 19,//プロジェクトリストの読込に失敗
            E_RESULT_FAILED_TO_WRITE_PROJECT_LIST    = 20,//プロジェクトリストの書込に失敗
            E_RESULT_EXCEED_NUMBER_OF_PROJECT = 21,//プロジェクトの登録件数が上限超え
            E_RESULT_DUPLICATE_PROJECT_NAME           = 22,//プロジェクト名重複
            E_RESULT_FAILED_TO_REMOVE_PROJECT         = 23,//プロジェクトの削除に失敗
            E_RESULT_FAILED_TO_CREATE_PROJECT_FOLDER  = 24,//プロジェクトフォルダの作成に失敗
            E_RESULT_FAILED_TO_CREATE_PROJECT_FILE    = 25,//プロジェクトファイルの作成に失敗
            E_RESULT_FAILED_TO_READ_PROJECT_FILE      = 26,//プロジェクトファイルの読込に失敗
            E_RESULT_FAILED_TO_WRITE_PROJECT_FILE     = 27,//プロジェクトファイルの書込に失敗

            E_RESULT_FAILED_TO_READ_AMBIENT_TEMPRERATURE   = 28, //周囲温度の規定値ファイル読込に失敗
            E_RESULT_FAILED_TO_READ_BUSBAR_AMBIENT_TEMPRERATURE  = 29, //周囲温度割合ファイル読込に失敗

            /// <summary>
            /// Codes 30 to 33 come from importing a project, including the version checks against
            /// the project data and the database.
            /// </summary>
            E_RESULT_NOTFOUND_IMPORT_FILE  = 30, //インポートファイルが見つからない
            E_RESULT_INVALID_FORMAT_OF_PROJECT = 31, //プロジェクトファイルの中身の設定が無効な値
            E_RESULT_INVALID_VERSION_OF_PROJECT = 32, //プロジェクトデータのバージョンが無効
            E_RESULT_INCONSISTENT_DATABASE_VERSION = 33, //プロジェクトデータとDBのバージョンの不一致

            E_RESULT_FAILED_DECOMPRESS_FILE = 34, //圧縮ファイルの解凍に置いて失敗

            /// <summary>
            /// Codes 35 and 36 are the two export stages: the attached info file and the export
            /// file itself.
            /// </summary>
            E_RESULT_FAILED_CREATE_EXPORTINFO = 35, //エクスポート用の添付ファイルの作成に置いて失敗
            E_RESULT_FAILED_CREATE_EXPORTFILE = 36, //エクスポート用のファイルに作成に置いて失敗

            E_RESULT_INVALID_PARAMETER  = 37, //不正なパラメータ

            E_RESULT_INTERNAL_ERROR =38,//内部エラー

            /// <summary>
            /// Codes 39 to 47 cover shape and diagram files, characteristic curves and reports, and
            /// 48 ends the list, so a new code takes 49.
            /// </summary>
            E_RESULT_FAILED_TO_READ_OF_SHAPE_FILE = 39,//図形データのファイル読み込みに失敗
            E_RESULT_INVALID_FORMAT_OF_SHAPE_FILE = 40,//ファイルの中身の設定が無効な値
            E_RESULT_FAILED_TO_READ_OF_DIAGRAM_FILE = 41,//図面データのファイル読み込みに失敗
            E_RESULT_FAILED_TO_WRITE_OF_DIAGRAM_FILE = 42,//図面データのファイル書き込みに失敗

            E_RESULT_FAILED_TO_READ_OF_CURVE_FILE = 43, //特性曲線の特性データファイル読み込みに失敗
            E_RESULT_FAILED_TO_CURVE_CALC = 44,//特性曲線の計算に失敗
            E_RESULT_NOTFOUND_CURVE_PARAMETER = 45,//特性曲線のパラメータ情報が見つからず

            E_RESULT_NOTFOUND_REPORT_TEMPLATE_FILE = 46,//報告書テンプレ未設定の言語
            E_RESULT_FAILED_TO_CREATE_REPORT_FILE = 47, // 報告書作成失敗 

            E_RESULT_FAILED_TO_SELECTION_INCOMPLETE = 48,// 選定不完全により選定失敗
        }
        
        /// <summary>
        /// プロパティ（リザルトコード）
        /// </summary>
        public E_RESULT_CODE Result { get; set; }

        /// <summary>
        /// プロパティ（メッセージ）
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// メッセージ非設定で成功のリザルトデータ生成コンストラクタ
        /// </summary>
        public ClsResult()
        {
            //処理（メッセージ：空文字／リザルトコード：成功）
            Message = string.Empty;
            // Only the defaults are set here, and any failure code and message are assigned
            // afterwards through the public setters.
            Result  = E_RESULT_CODE.E_RESULT_SUCCESS;
        }
    }
}
