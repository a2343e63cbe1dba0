/*
 * Loads and caches the parameter definition version and the part and condition parameter files,
 * one model per directory from ClsDeviceUtils, each keyed by its name. Both getters load lazily:
 * GetParametrVersion reads the version file when no model is held, and GetPartsParameter loads
 * every parameter file when the list is empty. After loading, CheckPartsParameters cross-checks
 * that each condition referring to another parameter file names a loaded file and an existing ID
 * and sub-ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// [クラス]部品・条件パラメタ定義情報のフォルダ直下全モデルクラス
    /// </summary>
    public class ClsPartsParametersModel
    {
        /// <summary>
        /// [プロパティ]パラメタ定義バージョン定義情報
        /// </summary>
        private ClsPartsVersionModel mClsPartVersionModel;
        /// <summary>
        /// [プロパティ]部品・条件パラメタ定義情報
        /// </summary>
        private Dictionary<string, ClsPartsParameterModel> mPartsParameterList;
        
        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        public ClsPartsParametersModel()
        {
            // The version model starts empty, so the first GetParametrVersion call reads the file.
            this.mClsPartVersionModel = null;
            // An empty list, not null, marks the parameters as not yet loaded: GetPartsParameter
            // relies on Count being zero, and the checks can look names up without a null test.
            this.mPartsParameterList = new Dictionary<string, ClsPartsParameterModel>();
        }

        /// <summary>
        /// [メソッド]パラメタ定義バージョン定義情報読み込み処理
        /// </summary>
        /// <returns>処理結果情報</returns>
        public ClsDataModelResult LoadParameterVersion()
        {
            string versionFilePath = string.Empty;
            ClsDataModelResult result = new ClsDataModelResult();

            versionFilePath = ClsDeviceUtils.GetParameterVersionFilePath();

            // The model is dropped when reading fails, so a later GetParametrVersion will
            // reload it.
            mClsPartVersionModel = new ClsPartsVersionModel(versionFilePath);
            result = mClsPartVersionModel.ReadFile();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                mClsPartVersionModel = null;
                return result;
            }

            return result;
        }

        /// <summary>
        /// [メソッド]部品・条件パラメタ定義情報ファイル読み込み処理
        /// </summary>
        /// <returns>処理結果情報</returns>
        public ClsDataModelResult LoadPartsParameters()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            // Models are collected in a local dictionary first, so if any file fails to read, the
            // method returns that failure and the list held from before stays in place.
            Dictionary<string, ClsPartsParameterModel> partsParameterList = new Dictionary<string, ClsPartsParameterModel>();
            Dictionary<string, string> parameterDirectories = ClsDeviceUtils.GetParameterDirectories();
            // The first failed read stops the loop. If there are no directories at all, the list
            // becomes empty and the check below passes.
            foreach (string dictionaryKey in parameterDirectories.Keys)
            {
                string partParameterName = dictionaryKey;
                string parameterInfoDir = parameterDirectories[partParameterName];
                ClsPartsParameterModel partsParameterModel = new ClsPartsParameterModel(parameterInfoDir);
                result = partsParameterModel.ReadFile();
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }

                // The keys come from a dictionary's key set, so they are unique and Add never
                // meets a duplicate here.
                partsParameterList.Add(partParameterName, partsParameterModel);
            }
            // The field is replaced before the check because CheckPartsParameters and
            // CheckConditionLink read mPartsParameterList, and references between files can only
            // resolve once every file is in it.
            this.mPartsParameterList = partsParameterList;

            // When the cross-check fails, the loaded list is still kept: the caller sees
            // E_RESULT_INVALID_FORMAT, but later GetPartsParameter calls find a non-empty list and
            // skip reloading.
            if (false == CheckPartsParameters())
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
            }

            return result;
        }

        /// <summary>
        /// [メソッド]リストからパラメタ定義バージョンの取得
        /// </summary>
        /// <param name="version">得たパラメタ定義バージョンを格納する変数</param>
        /// <returns>処理結果情報</returns>
        public ClsDataModelResult GetParametrVersion(out string version)
        {
            ClsDataModelResult result = new ClsDataModelResult();
            version = string.Empty;

            // Only a missing model triggers a read; once one has loaded successfully, later calls
            // reuse it without touching the file.
            if (null == mClsPartVersionModel)
            {
                result = LoadParameterVersion();
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }
            }

            version = mClsPartVersionModel.GetVersion();

            return result;
        }

        /// <summary>
        /// [メソッド]リストから対象部品名の定義情報を取得する
        /// </summary>
        /// <param name="parameterName">部品名</param>
        /// <param name="parameter">モデルのリファレンス</param>
        /// <returns>処理結果情報</returns>
        public ClsDataModelResult GetPartsParameter(string parameterName, out ClsPartsParameterModel parameter)
        {
            ClsDataModelResult result = new ClsDataModelResult();
            parameter = null;

            // A zero count stands for "not loaded", so if the directory list itself is empty,
            // every call reloads from disk.
            if (0 == mPartsParameterList.Count)
            {
                result = LoadPartsParameters();
                if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
                {
                    return result;
                }
            }

            // An unknown name is reported as E_RESULT_FILE_NOTFOUND, and parameter stays null.
            if (false == mPartsParameterList.ContainsKey(parameterName))
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_FILE_NOTFOUND;
                return result;
            }

            parameter = mPartsParameterList[parameterName];

            return result;
        }

        /// <summary>
        /// [メソッド]部品や条件設定ファイルから参照しているパラメタファイルの名前が、存在するか確認する。
        /// </summary>
        /// <returns>処理結果情報(true:正常　false：エラー)</returns>
        private bool CheckPartsParameters()
        {
            // Every definition in every loaded file must pass all ten condition slots; the first
            // failing slot ends the whole check with false.
            foreach (ClsPartsParameterModel parameter in mPartsParameterList.Values)
            {
                foreach (ClsPartsParamDefInfo info in parameter.GetPartsParamDefInfoList())
                {
                    if (false == CheckConditionLink(info.Conditions1))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions2))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions3))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions4))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions5))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions6))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions7))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions8))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions9))
                    {
                        return false;
                    }
                    if (false == CheckConditionLink(info.Conditions10))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// [メソッド]条件のリンクチェック
        /// </summary>
        /// <param name="item">条件アイテム</param>
        /// <returns>処理結果情報(true:正常　false：エラー)</returns>
        private bool CheckConditionLink(ClsPartConditionItems item)
        {
            // A missing condition slot counts as an error, so each ConditionsN on every definition
            // must hold an object, even one with no items.
            if (null == item)
            {
                return false;
            }

            foreach (ClsPartConditionItem conditionItem in item.Items.Values)
            {
                // Only references to other parameter files are checked. E_SELF_FILE items, as
                // built by the interlock, wire count and calculation conditions, pass without any
                // lookup.
                if (E_PARAM_ITEM_TYPE.E_PARAMETER_FILE == conditionItem.ItemType)
                {
                    if (String.IsNullOrEmpty(conditionItem.ItemParam))
                    {
                        return false;
                    }

                    // ItemParam must equal a key from GetParameterDirectories exactly. For
                    // example, the primary voltage conditions store C_STR_TRANSFORMER here, so a
                    // parameter directory must be registered under that same name, and that file
                    // must hold the condition's ID and sub-ID.
                    if (false == mPartsParameterList.ContainsKey(conditionItem.ItemParam))
                    {
                        return false;
                    }

                    //対象のパラメタ定義ファイルに記載されているID、Sub-IDで取得できる数値が（数値）型かは、ここではチェックしない。
                    if (false == (mPartsParameterList[conditionItem.ItemParam]).IsParamExists(conditionItem.Id, conditionItem.SubId))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
