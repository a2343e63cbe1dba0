/*
 * Deserializes an XML file into a DevExpress ShapeTemplates object and hands it out. ReadFile
 * opens the file read-only and lets other handles keep read/write access. It maps XmlSerializer
 * failures to INVALID_FORMAT, which is also logged, and maps every other exception to
 * FAILED_READ_FILE. GetShapeTemplates returns the object from the last successful read, or null if
 * no read has succeeded.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using DevExpress.Diagram.Core.Shapes;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// カスタム図形格納庫モデルクラス
    /// </summary>
    public class ClsCustomShapeModel : ClsXmlFileBase 
    {
        /// <summary>
        /// X方向格子点格納配列最小値
        /// </summary>
        private const int C_X_MIN = 0;
        /// <summary>
        /// X方向格子点格納配列最大値
        /// </summary>
        private const int C_X_MAX = 1;
        /// <summary>
        /// Y方向格子点格納配列最小値
        /// </summary>
        private const int C_Y_MIN = 0;

        /// <summary>
        /// Y方向格子点格納配列最大値
        /// </summary>
        private const int C_Y_MAX = 1;

        /// <summary>
        /// CreateSizx格納配列の要素数
        /// </summary>
        private const int C_CREATESIZE_LEN = 10;

        /// <summary>
        /// CreateSize
        /// </summary>
        private const string C_STR_CREATESIZE = "CreateSize";

        /// <summary>
        /// 時計回り
        /// </summary>
        private const string C_STR_CLOCKWISE = "Clockwise";

        /// <summary>
        /// 反時計回り
        /// </summary>
        private const string C_STR_COUNTERCLOCKWISE = "Counterclockwise";

        /// <summary>
        /// ユニークである要素の件数
        /// </summary>
        private const int C_SHAPEID_UNIQUE_COUNT = 1;

        /// <summary>
        /// DevExpress製図形テンプレートクラスのインスタンス
        /// </summary>
        private ShapeTemplates mShapeTemplates;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">入力ファイルパス</param>
        public ClsCustomShapeModel(string filePath) : base(filePath)
        {
        }

        #region "メソッド"
        /// <summary>
        /// ファイル読込
        /// </summary>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult ret = new ClsDataModelResult();

            try
            {
                // FileShare.ReadWrite allows the open to succeed while another handle has the file
                // open for reading or writing.
                using (FileStream fStreem = new FileStream(this.mFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(ShapeTemplates));
                    // If Deserialize throws, the field keeps whatever value it had before this
                    // call.
                    this.mShapeTemplates = (ShapeTemplates)xmlSerializer.Deserialize(fStreem);
                }
            }
            catch (InvalidOperationException e)
            {
                // XmlSerializer reports malformed or mismatching XML as InvalidOperationException,
                // so content errors are classed as format problems and logged together with the
                // message.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                ret.Message = e.Message;
                ClsLogger.Error(e);
            }
            catch (Exception e)
            {
                // Other failures, such as a missing file or denied access, land here; they are
                // recorded in the result but not logged.
                ret.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                ret.Message = e.Message;
            }
            return ret;
        }

        /// <summary>
        /// DevExpress製図形テンプレート取得
        /// </summary>
        /// <returns>DevExpress製図形テンプレートクラスのインスタンス</returns>
        public ShapeTemplates GetShapeTemplates()
        {
            // Returns null until a ReadFile has deserialized successfully.
            return this.mShapeTemplates;
        }
        #endregion // メソッド
    }
}
