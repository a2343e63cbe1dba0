/*
 * Loads and saves one ClsProject object graph as a BinaryFormatter file, and lets callers get or
 * replace that in-memory instance. ReadFile reads the file only once per model and accepts only
 * types that ClsProjectTypeBinder allows. If the project's stored Culture differs from the current
 * one, ReadFile rewrites decimal-looking strings on every device into the current culture.
 * WriteFile serializes whatever mProjectInfo holds, which is the constructor's empty ClsProject,
 * the last read, or the value set through SetProjectInfo. Callers should run ReadFile before
 * GetProjectinfo to see file contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using TelroVia.Source.Common;

namespace TelroVia.Source.Models.DataModel.ProjectModel
{
    public class ClsProjectInfoModel : ClsFileBase
    {
        /// <summary>
        /// 読み込み済みフラグ
        /// </summary>
        private Boolean mIsReaded;

        /// <summary>
        /// ファイルパス
        /// </summary>
        private String mFilePath;
        
        /// <summary>
        /// 保存するプロジェクト情報一式
        /// </summary>
        private ClsProject mProjectInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">データファイルパス</param>
        public ClsProjectInfoModel(String filePath)
        {
            //読み込みフラグ
            mIsReaded = false;

            //fileのパスを取得
            mFilePath = filePath;
            
            //プロジェクト情報のオブジェクト作成
            mProjectInfo = new ClsProject();
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult ReadFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // Once set, later calls return a default result without opening the file, so an
            // instance replaced through SetProjectInfo is not overwritten by a reread.
            if (mIsReaded)
            {
                return result;
            }

            try
            {
                // FileMode.Open throws when the file is missing, and the catch below turns that
                // into a read failure.
                using (var fs = new FileStream(mFilePath, FileMode.Open, FileAccess.Read))
                {               

                    /*
                     * serializerにバイナリフォーマッタのオブジェクトを作成★
                     * 参考元
                     * https://www.atmarkit.co.jp/ait/articles/0109/30/news002.html
                     */
                    BinaryFormatter serializer = new BinaryFormatter();
                    //プロジェクトの型以外は復元しない
                    serializer.Binder = new ClsProjectTypeBinder();

                    //fsの位置指定「0」
                    fs.Position = 0;

                    //fileから復元し、ClsProjectにキャスト
                    mProjectInfo = (ClsProject)serializer.Deserialize(fs);

                    //cultureが現在の文化圏と異なる場合は文化圏を変更する
                    if ((mProjectInfo != null) && ((!ClsCommonUtils.GetCurrentCulture().Equals(mProjectInfo.Culture))))
                    {
                        // This runs inside the try block, so an exception here is also reported as
                        // a read failure, and mProjectInfo keeps the values converted so far.
                        ConvertProjectCulture();
                    }
                }
            }
            catch (Exception ex)
            {
                // Open errors, a SerializationException from the binder, a bad cast and conversion
                // errors all end here. If Deserialize threw, mProjectInfo is still the
                // constructor's empty ClsProject.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FAILED_READ_FILE;
                result.Message = ex.Message;
                ClsLogger.Error(ex);
            }

            // This is set even after a failure, so a failed read is not retried by later calls.
            mIsReaded = true;

            return result;
        }

        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        public override ClsDataModelResult WriteFile()
        {
            ClsDataModelResult result = new ClsDataModelResult();

            // FileMode.Create truncates an existing file before serializing, so an exception
            // partway through leaves only the bytes already written.
            try
            {
                //ファイルの書き込み
                using (var fs = new FileStream(mFilePath, FileMode.Create,  FileAccess.Write))
                {
                    /*
                     *  指定したストリームにプロジェクト情報を出力
                     *  serializerにバイナリフォーマッタのオブジェクトを作成★
                     *  参考元
                     *  https://www.atmarkit.co.jp/ait/articles/0109/30/news002.html
                    */
                    BinaryFormatter serializer = new BinaryFormatter();

                    //fsにmProjectInfoのオブジェクトを書き込む。
                    serializer.Serialize(fs, mProjectInfo);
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
        /// Returns the same instance held in mProjectInfo, so a caller's edits are what the next
        /// WriteFile saves. The result is always a default one.
        /// </summary>
        public ClsDataModelResult GetProjectinfo(out ClsProject project)
        {
            ClsDataModelResult result = new ClsDataModelResult();

            project = mProjectInfo;

            return result;
        }

        public void SetProjectInfo(ClsProject project)
        {
            mProjectInfo = project;
        }

        /// <summary>
        /// ファイルからモデルへデータの読み込み
        /// </summary>
        /// <returns>ClsDataModelResult</returns>
        protected override ClsDataModelResult LoadData()
        {
            // Returns a default result; the loading work is done in ReadFile.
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

        /// <summary>
        /// プロジェクトの文化圏を変更する
        /// </summary>
        private void ConvertProjectCulture()
        {
            // Returning here also skips the Culture update at the end, so the culture check
            // repeats on the next read.
            if (mProjectInfo.ModuleMap == null)
            {
                return;
            }

            foreach (var device in mProjectInfo.ModuleMap.GetDevices())
            {
                //プロパティ
                foreach (var prop in device.Properties)
                {
                    // Only values that IsEnableToDecimal accepts are rewritten; other text is left
                    // unchanged.
                    if (ClsCalculation.IsEnableToDecimal(prop.Value))
                    {
                        prop.Value = ClsCalculation.ToDecimalStringInCulture(prop.Value);
                    }
                }

                //プロパティ：直に入っている分
                foreach (PropertyDescriptor info in TypeDescriptor.GetProperties(device))
                {
                    //ReadonlyのPropertyは割り込まない
                    if (info.IsReadOnly == true)
                    {
                        // Read-only properties are skipped because SetValue cannot assign them.
                        continue;
                    }

                    // Values that are neither string nor List<string>, such as numbers or nested
                    // objects, are left as they are.
                    var prop = info.GetValue(device);
                    if (prop == null)
                    {
                        continue;
                    }

                    var str = prop as string;
                    if (str != null)
                    {
                        if (ClsCalculation.IsEnableToDecimal(str))
                        {
                            info.SetValue(device, ClsCalculation.ToDecimalStringInCulture(str));
                        }
                        continue;
                    }

                    var strs = prop as List<string>;
                    if (strs != null)
                    {
                        // The whole list is replaced with the helper's result, and no
                        // IsEnableToDecimal check is made per item here.
                        info.SetValue(device, ClsCalculation.ToDecimalStringsInCulture(strs));
                        continue;
                    }
                }

                // Breaker relay properties sit in a nested object that the two passes above do not
                // reach, so they get their own pass.
                var relay = device as ClsBreakerInfo;
                if (relay != null && relay.RelayInfo != null && relay.RelayInfo.Properties != null)
                {
                    foreach (var prop in relay.RelayInfo.Properties)
                    {
                        if (ClsCalculation.IsEnableToDecimal(prop.Value))
                        {
                            prop.Value = ClsCalculation.ToDecimalStringInCulture(prop.Value);
                        }
                    }
                }
            }
            
            //文化圏の情報を更新する
            mProjectInfo.Culture = ClsCommonUtils.GetCurrentCulture();
        }

        /// <summary>
        /// プロジェクトファイルの型を制限するバインダ：
        /// このアプリの型と、その型または文字列の List だけを復元する。
        /// 古いファイルに保存されたデリゲート（リレー情報の進捗イベント）は復元せずに捨てる（遮断器が読み込み後に購読し直す）。
        /// </summary>
        private sealed class ClsProjectTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Delegate holder records are mapped to ClsDroppedDelegate, whose constructor
                // reads nothing. This discards the stored delegate data instead of rejecting the
                // file.
                if (typeName.StartsWith("System.DelegateSerializationHolder") || typeName == "System.Reflection.MemberInfoSerializationHolder")
                {
                    return typeof(ClsDroppedDelegate);
                }

                // Assembly and type name are joined into an assembly-qualified name. An
                // unresolvable name gives null, which the check below rejects.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                // Only List<T> is unwrapped. For example, List<String> checks String and passes,
                // while a List of a type from ClsProject's assembly checks that type. Other
                // generics such as Dictionary are checked as themselves, so they fail unless
                // defined in that assembly.
                Type itemType = (type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) ? type.GetGenericArguments()[0] : type;
                if (itemType == null || (itemType != typeof(String) && itemType.Assembly != typeof(ClsProject).Assembly))
                {
                    // This ends Deserialize, and ReadFile reports it as E_RESULT_FAILED_READ_FILE.
                    throw new SerializationException("Type not allowed in a project file: " + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// 古いプロジェクトファイルのデリゲートの代わりに読み捨てるオブジェクト
        /// </summary>
        [Serializable]
        private sealed class ClsDroppedDelegate : ISerializable
        {
            /// <summary>
            /// ISerializable needs this deserialization constructor; its empty body ignores every
            /// stored member.
            /// </summary>
            private ClsDroppedDelegate(SerializationInfo info, StreamingContext context)
            {
            }

            /// <summary>
            /// Writes no members; this type exists only for the read path.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }
        }
    }
}
