/*
 * Defines the contract for file-backed models: ReadFile and WriteFile are public, and CheckData
 * and LoadData are protected steps a subclass can chain after a read. ClsTextFileBase keeps a path
 * and a list of lines. It fills the list from a UTF-8 file and writes it back line by line, so a
 * subclass fills FileDataList before WriteFile and parses it after ReadFile. ClsXmlFileBase stores
 * only a path. Failures come back as a ClsDataModelResult instead of an exception, and caught
 * exceptions are logged through ClsLogger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using TelroVia.Source.Common;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// ファイルデータの基底クラス
    /// </summary>
    public abstract class ClsFileBase
    {
        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public abstract ClsDataModelResult ReadFile();

        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public abstract ClsDataModelResult WriteFile();

        /// <summary>
        /// データの整合性チェック
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected abstract ClsDataModelResult CheckData();

        /// <summary>
        /// ファイルからモデルへデータの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected abstract ClsDataModelResult LoadData();
    }

    /// <summary>
    /// TEXTファイルデータの基底クラス
    /// </summary>
    public abstract class ClsTextFileBase : ClsFileBase
    {
        /// <summary>
        /// ファイルデータ
        /// </summary>
        protected List<string> FileDataList;

        /// <summary>
        /// ファイルパス
        /// </summary>
        protected string mFilePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">データファイルパス</param>
        public ClsTextFileBase(string filePath)
        {
            // The list starts empty, so a WriteFile before any read or fill produces an empty
            // file.
            mFilePath = filePath;
            FileDataList = new List<string>();
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult ReadFile()
        {
            // The result starts as success and only the catch blocks change it, so a normal read
            // returns E_RESULT_SUCCESS with an empty message.
            ClsDataModelResult result = new ClsDataModelResult();

            //一時的なデータを使用し、読み込みが完全にできてから成功とする
            List<string> tmpFileDataList = new List<string>();

            // Lines collect in a local list and replace FileDataList only after the reader
            // finishes, so an exception part-way leaves the previously loaded lines untouched.
            try
            {
                tmpFileDataList.Clear();

                // ReadLine strips the line terminators, so each entry is one line without its
                // newline; an empty file yields an empty list.
                using (StreamReader sr = new StreamReader(mFilePath, Encoding.GetEncoding("UTF-8")))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        tmpFileDataList.Add(line);
                    }
                }

                //ここまで読み込みができて、成功とする
                FileDataList = tmpFileDataList;
            }
            catch (FileNotFoundException ex)
            {
                // A missing file maps to E_RESULT_FILE_NOTFOUND. A missing directory raises
                // DirectoryNotFoundException, which is not a FileNotFoundException, so it falls to
                // the generic read-failure branch below.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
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
                // A null or empty path is reported as not found before any stream is opened, with
                // an empty message and no log entry.
                if(string.IsNullOrEmpty(mFilePath))
                {
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                    return result;
                }

                // A StreamWriter built from a path alone overwrites the file or creates it, and
                // writes UTF-8 without a byte order mark. Every entry gets a trailing newline, so
                // N entries give N terminated lines.
                using (StreamWriter sw = new StreamWriter(mFilePath))
                {
                    foreach (var str in FileDataList)
                    {
                        sw.WriteLine(str);
                    }
                    sw.Flush(); // バッファに溜まった情報をファイルに保存
                }
            }
            catch (Exception ex)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_WRITE_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// データの整合性チェック
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // The constructor and ReadFile both assign a list, so this fails only if a subclass
            // sets FileDataList to null; an empty list passes.
            if (FileDataList == null)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }
    }

    /// <summary>
    /// XMLファイルデータの基底クラス
    /// </summary>
    public abstract class ClsXmlFileBase : ClsFileBase
    {

        /// <summary>
        /// ファイルパス
        /// </summary>
        protected string mFilePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">データファイルパス</param>
        public ClsXmlFileBase(string filePath)
        {
            mFilePath = filePath;
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // Every member of this class returns E_RESULT_INTERNAL_ERROR without touching
            // mFilePath, so a subclass that does not override a member returns that code instead
            // of data.
            result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;

            return result;
        }
        
        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult WriteFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;

            return result;
        }
        
        /// <summary>
        /// データの整合性チェック
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;

            return result;
        }

        /// <summary>
        /// ファイルからモデルへデータの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;

            return result;
        }
    }

    /// <summary>
    /// モデル処理結果
    /// </summary>
    public class ClsDataModelResult
    {
        /// <summary>
        /// Values are numbered from zero in declaration order, so E_RESULT_SUCCESS is 0 and
        /// E_RESULT_INTERNAL_ERROR is 13; inserting a member renumbers every member after it.
        /// </summary>
        public enum E_RESULT_CODE
        {
            E_RESULT_SUCCESS = 0,           // 成功
            E_RESULT_FILE_NOTFOUND,         // ファイルが見つからない
            E_RESULT_INVALID_FORMAT,        // ファイル形式が不正
            E_RESULT_FAILED_CREATE_FOLDER,  // フォルダの作成に失敗
            E_RESULT_FAILED_REMOVE_FOLDER,  // フォルダの削除に失敗
            E_RESULT_FAILED_READ_FILE,      // ファイルの読み込みに失敗
            E_RESULT_FAILED_WRITE_FILE,     // ファイルの書き込みに失敗
            E_RESULT_FAILED_REMOVE_FILE,    // ファイルの削除に失敗
            E_RESULT_FAILED_DECOMPRESS_FILE,// ファイルの展開に失敗
            E_RESULT_FAILED_COMPRESS_FILE,  // ファイルの圧縮に失敗
            E_RESULT_INVALID_VERSION,       // バージョン不整合
            E_RESULT_FILE_DUPLICATION,      // ファイル/フォルダ重複
            E_RESULT_DATA_NOTFOUND,         // データが見つからない
            E_RESULT_INTERNAL_ERROR         // プログラム上の不正
        }

        /// <summary>
        /// 処理結果
        /// </summary>
        public E_RESULT_CODE Result { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// A new result means success with an empty message, and methods overwrite it only on
        /// failure, so callers detect errors by comparing Result with E_RESULT_SUCCESS.
        /// </summary>
        public ClsDataModelResult()
        {
            Message = string.Empty;
            Result = E_RESULT_CODE.E_RESULT_SUCCESS;
        }
    }



}
