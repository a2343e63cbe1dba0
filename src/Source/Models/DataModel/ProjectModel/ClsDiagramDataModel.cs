/*
 * Holds a DevExpress diagram document as raw bytes in a MemoryStream. ReadFile loads the file's
 * bytes and keeps them only if a DiagramControl can load them. WriteFile writes the held bytes
 * back to the path, and GetDiagram and SetDiagram let callers exchange the bytes in between.
 * LoadData and CheckData do no work and report success.
 */
using System;
using System.IO;
using TelroVia.Source.Common;

namespace TelroVia.Source.Models.DataModel.ProjectModel
{
    public class ClsDiagramDataModel : ClsFileBase
    {
        /// <summary>
        /// ファイルパス
        /// </summary>
        private string mFilePath;

        /// <summary>
        /// Null until a successful ReadFile or a non-null SetDiagram. WriteFile and GetDiagram take
        /// the whole buffer through ToArray, so the stream position does not matter.
        /// </summary>
        private MemoryStream mDiagramData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">データファイルパス</param>

        public ClsDiagramDataModel(string filePath)
        {
            mFilePath = filePath;
            mDiagramData = null;

        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            MemoryStream data = null;

            //ファイルの読み込み
            try
            {
                // Any I/O failure returns E_RESULT_FAILED_READ_FILE before validation and leaves
                // any previously held diagram in place.
                data = new MemoryStream(File.ReadAllBytes(mFilePath));
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
                return result;
            }


            //ファイル内容が正常かどうかのチェック
            try
            {
                if (data != null)
                {
                    var diagramControl = new DevExpress.XtraDiagram.DiagramControl();
                    // Loading into a throwaway control is the format check: if it throws, the new
                    // bytes are dropped with E_RESULT_INVALID_FORMAT and the previous diagram
                    // stays.
                    diagramControl.LoadDocument(data);
                    mDiagramData = data;
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
                return result;
            }

            return result;
        }
        
        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult WriteFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();


            try
            {
                // When nothing has been read or set, mDiagramData is null; the resulting exception
                // is caught and reported as E_RESULT_FAILED_WRITE_FILE.
                File.WriteAllBytes(mFilePath, mDiagramData.ToArray());
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }


            return result;
        }

        public ClsDataModelResult GetDiagram(out MemoryStream diagram)
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // DevExpressの仕様上大容量データが保持できないためMemoryStreamにて実施
            diagram = new MemoryStream();

            if (mDiagramData != null)
            {
                // Hands out a copy of the held bytes, so the caller can read or change it without
                // affecting the stored stream. With no diagram it returns an empty stream, and the
                // result is always success.
                diagram = new MemoryStream(mDiagramData.ToArray());
            }

            return result;
        }

        public void SetDiagram(MemoryStream diagram)
        {
            if (diagram != null)
            {
                // Keeps the caller's stream object itself, not a copy, so later changes to it
                // reach WriteFile; null is ignored and the current diagram stays.
                mDiagramData = diagram;
            }
        }

        /// <summary>
        /// ファイルからモデルへデータの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            return result;
        }

        /// <summary>
        /// データの整合性チェック
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            return result;
        }
    }
}
