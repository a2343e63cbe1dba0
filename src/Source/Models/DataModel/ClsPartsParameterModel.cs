/*
 * Loads a tab-separated parameter definition file, validates every row, and serves the rows as a
 * flat list and as a tree grouped by Id and SubId. ReadFile runs the base read, then CheckData,
 * then LoadData, and marks the model read only when all three succeed; the public getters throw
 * ClsMelException before that. CheckData does more than validate: it fills the key lists and the
 * per-row condition arrays that LoadData consumes by position, so the two must run in that order
 * over the same FileDataList. The tree is built on the first GetPartsParameterTree call and
 * cached, and a clone is handed out on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;

//*****************************************************************************
// 機能:機器・設備選定支援システムの機器・設備パラメータ定義ファイル管理クラス
//*****************************************************************************

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// After a successful ReadFile, further calls return without touching the file again; the lists
    /// below are filled while reading, and nothing in this class clears them.
    /// </summary>
    public class ClsPartsParameterModel : ClsTextFileBase
    {
        /// <summary>
        /// Only allocates empty containers; nothing is read until ReadFile, and mIsTreeCreated
        /// keeps its default false so the tree is built on first request.
        /// </summary>
        public ClsPartsParameterModel(string filePath) : base(filePath)
        {
            mIsReaded = false;
            mPartsParamDefInfoList = new List<ClsPartsParamDefInfo>();
            mIdSubidList = new List<string>();
            mConditionsIdSubidList = new List<string>();
            mIdSubidOfNotComboBoxList = new List<string>();
            mConditionsList = new List<ClsPartConditionItems[]>();
            mPartsParameterTree = new ClsPartsParameterTree();
        }

        //*****************************************************************************
        //機　　能：ファイルの読み込みを行う
        //*****************************************************************************
        public override ClsDataModelResult ReadFile()
        {
            //結果格納用
            ClsDataModelResult result = new ClsDataModelResult();
            // A model already read successfully returns a new result object at once, without
            // re-reading or re-validating; the lists from the first read are kept.
            if (mIsReaded)
            {
                return result;
            }

            //ファイル読み込み
            result = base.ReadFile();
            // A failure of the base read is returned as is, leaving mIsReaded false.
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            //データチェック
            result = CheckData();
            // CheckData must come before LoadData: it rejects empty lines, which LoadData would
            // hit with Substring(0, 1), and it builds mConditionsList, which LoadData indexes line
            // by line.
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            //読み込み
            result = LoadData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            // Set only after validation and loading both succeed, so the getters below refuse to
            // run on a partly loaded model.
            mIsReaded = true;
            return result;
        }

        //*****************************************************************************
        //機　　能：機器・設備パラメータ定義ファイルの情報リストを取得する
        //*****************************************************************************
        public List<ClsPartsParamDefInfo> GetPartsParamDefInfoList()
        {
            // Before a successful ReadFile the list would be empty or partly filled, so the call
            // fails with a ClsMelException naming this method.
            if (!mIsReaded)
            {
                throw new ClsMelException("GetPartsParamDefInfoList");
            }

            // Returns the model's own list instance, not a copy, so changes made by one caller are
            // seen by every later caller; GetPartsParameterTree, by contrast, hands out a clone.
            return mPartsParamDefInfoList;
        }

        //*****************************************************************************
        //機　　能：Idとsubidがパラメータ定義に存在するかチェックする
        //*****************************************************************************
        public bool IsParamExists(string id, string subId)
        {
            if (!mIsReaded)
            {
                throw new ClsMelException("IsParamExists");
            }
            // Both fields are compared with ==, an exact, case-sensitive string match, so SubId
            // "01" does not match "1".
            return (mPartsParamDefInfoList.Exists(s => { return s.Id == id && s.SubId == subId; }));
        }

        //*****************************************************************************
        //機　　能：機器・設備パラメータ定義ファイルの情報ツリー構造体を取得する
        //*****************************************************************************
        public ClsPartsParameterTree GetPartsParameterTree()
        {
            if (!mIsReaded)
            {
                throw new ClsMelException("GetPartsParameterTree");
            }

            // The tree is built once from mPartsParamDefInfoList and reused afterwards, so entries
            // added to that list later do not appear in it.
            if (!mIsTreeCreated)
            {
                CreatePartsParamTree();
            }

            //一度読み込んだツリー構造を保存し、Cloneで渡す
            return mPartsParameterTree.Clone();
        }

        //*****************************************************************************
        //機　　能：機器・設備パラメータ定義ファイルの項目名を取得
        //*****************************************************************************
        public string GetParameterItemName(string mainID, string subID)
        {
            string paramItemName=string.Empty;
            // Unlike the other lookups, this one does not check mIsReaded: before reading, the
            // list is empty and an empty string comes back. When several rows share the Id and
            // SubId, as combo candidate rows do, Find returns the item name of the first one in
            // file order.
            ClsPartsParamDefInfo findPartsParamDefInfo = mPartsParamDefInfoList.Find(info => info.Id == mainID && info.SubId == subID);
            if (findPartsParamDefInfo != null)
            {
                paramItemName = findPartsParamDefInfo.ItemName;
            }

            return paramItemName;
        }

        //*****************************************************************************
        //機　　能：定義データのチェック
        //*****************************************************************************
        protected override ClsDataModelResult CheckData()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            string[] colList;
            bool boolResult = true;

            // Base checks run first; their own failure code is returned instead of
            // E_RESULT_INVALID_FORMAT.
            result = base.CheckData();
            if (result.Result != ClsDataModelResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                //エラーだった場合は、戻り値を返して終了
                return result;
            }

            // Each non-comment line must pass every check below; the first failure stops the loop
            // and rejects the whole file, though keys already added to the lists for earlier lines
            // stay there.
            foreach (string data in FileDataList)
            {
                // An empty line is a format error, not a skipped line; this also ensures that the
                // Substring(0, 1) calls here and in LoadData have a character to read.
                if (string.IsNullOrEmpty(data))
                {
                    boolResult = false;
                    break;
                }

                // A line whose first character equals the comment marker is skipped entirely, so
                // it needs neither 21 columns nor an entry in mConditionsList.
                if (data.Substring(0, 1).Equals(ClsPartsParamDefInfo.C_START_COMMENT))
                {
                    //コメント行は無視
                    continue;
                }

                //1行分春
                colList = data.Split('\t');

                //要素数チェック
                if (C_COLUMN_NUM != colList.Length)
                {
                    // Exactly C_COLUMN_NUM tab-separated fields are required, 11 fixed fields plus
                    // 10 condition fields; an extra trailing tab makes 22 fields and fails.
                    boolResult = false;
                    break;
                }

                //1要素目(ID)
                boolResult = string.IsNullOrEmpty(colList[C_COLNUM_ID]);
                // Here the flag temporarily holds the emptiness test, so true means failure and is
                // turned back to false before breaking out.
                if (boolResult)
                {
                    boolResult = false;
                    break;
                }
                //大文字にして格納
                colList[C_COLNUM_ID] = colList[C_COLNUM_ID].ToUpper();

                //2要素目(サブID)
                boolResult = CheckIdData(colList[C_COLNUM_SUBID], C_SUB_ID_VAL_MIN, C_SUB_ID_VAL_MAX);
                if (!boolResult)
                {
                    break;
                }
                // The key joins the upper-cased Id and the SubId text as written, e.g. Id "ab",
                // SubId "3" gives "AB,3"; the upper-casing changes only this local array, and
                // LoadData splits the raw line again. The key is added before the remaining
                // columns are checked, and duplicates are kept because combo rows repeat the same
                // pair once per candidate.
                string idSubid = colList[C_COLNUM_ID] + "," + colList[C_COLNUM_SUBID];
                //Idとsubidの存在チェック用にリストに登録
                mIdSubidList.Add(idSubid);

                //3要素目(項目名)
                boolResult = string.IsNullOrEmpty(colList[C_COLNUM_ITEM_NAME]);
                if (boolResult)
                {
                    boolResult = false;
                    break;
                }

                //4〜10行目(パーツ設定)
                boolResult = CheckSettingData(colList[C_COLNUM_CONTROL_TYPE], colList[C_COLNUM_CANDIDATE], colList[C_COLNUM_VALUE], colList[C_COLNUM_DEFAULT], colList[C_COLNUM_MIN_VALUE], colList[C_COLNUM_MAX_VALUE]);
                // Columns 3 to 5 and 7 to 9 are checked according to the control type; the unit
                // column is not examined.
                if (!boolResult)
                {
                    break;
                }

                //コンボボックス(0)以外の場合は、コントロールがコンボボックスかどうかを判定するために、
                //mIdSubidOfNotComboBoxListにID,SUBIDを重複エラー判定付きで格納
                if (((int)E_CONTROL_TYPE.E_TYPE_COMBO).ToString() != colList[C_COLNUM_CONTROL_TYPE])
                {
                    // Non-combo rows describe a single control, so each Id,SubId pair may appear
                    // only once among them; combo rows are left out because they repeat the pair
                    // per candidate. The test compares text, so only the exact string form of the
                    // combo enum value counts as a combo row here.
                    string tmpIdSubid = colList[C_COLNUM_ID] + "," + colList[C_COLNUM_SUBID];
                    boolResult = CheckIdExists(tmpIdSubid);
                    if (!boolResult)
                    {
                        break;
                    }

                    // Recorded only after the duplicate check passes, so the first occurrence is
                    // kept and the second one is the line that fails.
                    mIdSubidOfNotComboBoxList.Add(tmpIdSubid);
                }

                //11行目(図ファイル)
                boolResult = CheckImageFileData(colList[C_COLNUM_IMAGE_FILE]);
                // A non-empty image path must name a file that exists at read time.
                if (!boolResult)
                {
                    break;
                }

                //12行目以降(条件)
                List<String> checkList = new List<string>();
                // Collects the ten condition columns 11 to 20 in order; their position decides
                // which slot of the condition array each one fills.
                for (int index = C_COLNUM_CONDITION_01; index <= C_COLNUM_CONDITION_10; index++)
                {
                    checkList.Add(colList[index]);
                }

                // Besides validating, this appends one condition array for the line to
                // mConditionsList and records self-file references for the cross-check after the
                // loop.
                boolResult = CheckConditionsData(checkList);
                if (!boolResult)
                {
                    break;
                }

            }
            // Every failure inside the loop maps to the same E_RESULT_INVALID_FORMAT code; which
            // line or column failed is not reported.
            if (!boolResult)
            {
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                return result;
            }

            //参照条件のid,idsubを全部舐める
            if (!CheckConditionsIdExists())
            {
                // References are resolved only after all lines are read, so a condition may name
                // an Id,SubId that is defined on a later line.
                result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                return result;
            }

            return result;
        }

        //*****************************************************************************
        //機　　能：定義データから１行ずつ読み込んでいく
        //*****************************************************************************
        protected override ClsDataModelResult LoadData()
        {
            ClsDataModelResult result = new ClsDataModelResult();
            string[] colList;
            int conditionIndex = 0;

            // Walks the same lines in the same order as CheckData and skips the same comment
            // lines, so conditionIndex lines up with the arrays CheckData appended to
            // mConditionsList. It relies on CheckData having passed: an empty line here would make
            // Substring throw.
            foreach (string data in FileDataList)
            {

                if (data.Substring(0, 1).Equals(ClsPartsParamDefInfo.C_START_COMMENT))
                {
                    //コメント行は無視
                    continue;
                }

                //1行分春
                colList = data.Split('\t');

                //要素数チェック
                if (C_COLUMN_NUM != colList.Length)
                {
                    // Repeats CheckData's column check; if it fires, rows added for earlier lines
                    // stay in mPartsParamDefInfoList.
                    result.Result = ClsDataModelResult.E_RESULT_CODE.E_RESULT_INVALID_FORMAT;
                    return result;
                }

                // One definition object per non-comment line, in file order. Id, SubId, item name,
                // control type, unit and image path are passed as raw column text, while the five
                // numeric columns go through ClsCalculation.ToDecimalStringInCulture first. The
                // ten condition objects come from this line's array, slot 0 holding column 11 and
                // slot 9 column 20.
                mPartsParamDefInfoList.Add(new ClsPartsParamDefInfo(colList[C_COLNUM_ID],
                                                                   colList[C_COLNUM_SUBID],
                                                                   colList[C_COLNUM_ITEM_NAME],
                                                                   colList[C_COLNUM_CONTROL_TYPE],
                                                                   ClsCalculation.ToDecimalStringInCulture(colList[C_COLNUM_CANDIDATE]),
                                                                   ClsCalculation.ToDecimalStringInCulture(colList[C_COLNUM_VALUE]),
                                                                   colList[C_COLNUM_UNIT],
                                                                   ClsCalculation.ToDecimalStringInCulture(colList[C_COLNUM_DEFAULT]),
                                                                   ClsCalculation.ToDecimalStringInCulture(colList[C_COLNUM_MIN_VALUE]),
                                                                   ClsCalculation.ToDecimalStringInCulture(colList[C_COLNUM_MAX_VALUE]),
                                                                   colList[C_COLNUM_IMAGE_FILE],
                                                                   mConditionsList[conditionIndex][0],//コントロールのコンボ変更
                                                                   mConditionsList[conditionIndex][1],//コントロールのテキスト変更
                                                                   mConditionsList[conditionIndex][2],//コントロールのフォーカス取得
                                                                   mConditionsList[conditionIndex][3],//f関数
                                                                   mConditionsList[conditionIndex][4],//機器定数データ
                                                                   mConditionsList[conditionIndex][5],//インピーダンス回路図
                                                                   mConditionsList[conditionIndex][6],//ケーブル施工方法図
                                                                   mConditionsList[conditionIndex][7],//詳細データ
                                                                   mConditionsList[conditionIndex][8],//ダイアログの表示
                                                                   mConditionsList[conditionIndex][9]));//ダイアログによって変更される変数

                // Advanced only for lines that produced an entry, matching the one mConditionsList
                // entry CheckData made per validated line.
                conditionIndex++;

            }

            return result;
        }


        //*****************************************************************************
        //機　　能：機器・設備定義ファイルの情報をツリー構造化する
        //*****************************************************************************
        private void CreatePartsParamTree()
        {
            // Rows are folded into a three-level tree in file order: one parameter per distinct
            // Id, one option per distinct SubId under it, and one candidate per row. The first row
            // seen for an Id and SubId decides the option's name, type, range, unit and default;
            // later rows with the same pair only add candidates.
            foreach (var partsParamDef in mPartsParamDefInfoList)
            {
                // Linear search by Id, so the build time grows with rows times distinct Ids.
                var paramInfo = mPartsParameterTree.PartsParameterList.Find(value => value.Id == partsParamDef.Id);
                if (paramInfo == null)
                {
                    //Idも同じ項目がまだなければ配列を新規追加する
                    int iDefaultVal = 0;
                    // The default column is read as an integer index; text that is not an integer,
                    // such as "1.5" or an empty default, leaves the index at 0.
                    int.TryParse(partsParamDef.DefaultValue, out iDefaultVal);
                    string changeVal = string.Empty;
                    //コンボボックスの場合、defaultで指定された項番の"定義値"を持ってくる
                    if ((int)E_CONTROL_TYPE.E_TYPE_COMBO == partsParamDef.ControlType)
                    {
                        // For a combo the default is a position among the rows sharing this Id and
                        // SubId. Example: rows A,1 with set values "10", "20", "30" in file order
                        // and default "1" give "20". The position must be smaller than that row
                        // count, or the List indexer throws ArgumentOutOfRangeException.
                        changeVal = mPartsParamDefInfoList.FindAll(s => s.Id == partsParamDef.Id && s.SubId == partsParamDef.SubId)[iDefaultVal].SetValue;
                    }
                    else
                    {
                        changeVal = partsParamDef.DefaultValue;
                    }

                    // The parameter's SubId is always "1", whatever the row's SubId, and its Value
                    // is the default of the first option created for this Id; options added later
                    // for other SubIds do not change it.
                    paramInfo = new ClsPartsParameterInfo()
                    {
                        Id = partsParamDef.Id,
                        SubId = "1",
                        Value = changeVal
                    };

                    var option = new ClsPartsParameterOption()
                    {
                        Subid = partsParamDef.SubId,
                        Type = partsParamDef.ControlType,
                        Name = partsParamDef.ItemName,
                        Defaultidx = iDefaultVal,
                        DefaultValue = paramInfo.Value,
                        MaxValue = partsParamDef.MaxValue,
                        MinValue = partsParamDef.MinValue,
                        Unit = partsParamDef.Unit
                    };

                    // Every row, including the first of a pair, becomes one candidate carrying its
                    // display text, set value and image file.
                    var candidate = new ClsPartsParameterOptionCandidate()
                    {
                        Text = partsParamDef.SelectCandidates,
                        Value = partsParamDef.SetValue,
                        ImageFile = partsParamDef.ImageFile,
                    };
                    option.Candidates.Add(candidate);

                    paramInfo.Options.Add(option);
                    mPartsParameterTree.PartsParameterList.Add(paramInfo);
                }
                else
                {
                    //既にIdが定義されている場合
                    var option = paramInfo.Options.Find(value => value.Subid == partsParamDef.SubId);
                    // Id already present: a new SubId gets a new option whose default is computed
                    // the same way as above, while a known SubId only gains a candidate.
                    if (option == null)
                    {
                        //まだsubidが定義されていない場合
                        int iDefaultVal = 0;
                        int.TryParse(partsParamDef.DefaultValue, out iDefaultVal);
                        string changeVal = string.Empty;
                        //コンボボックスの場合、defaultで指定された項番の"定義値"を持ってくる
                        if ((int)E_CONTROL_TYPE.E_TYPE_COMBO == partsParamDef.ControlType)
                        {
                            changeVal = mPartsParamDefInfoList.FindAll(s => s.Id == partsParamDef.Id && s.SubId == partsParamDef.SubId)[iDefaultVal].SetValue;
                        }
                        else
                        {
                            changeVal = partsParamDef.DefaultValue;
                        }

                        option = new ClsPartsParameterOption()
                        {
                            Name = partsParamDef.ItemName,
                            Subid = partsParamDef.SubId,
                            Type = partsParamDef.ControlType,
                            MaxValue = partsParamDef.MaxValue,
                            MinValue = partsParamDef.MinValue,
                            Unit = partsParamDef.Unit,
                            Defaultidx = iDefaultVal,
                            DefaultValue = changeVal
                        };

                        var candidate = new ClsPartsParameterOptionCandidate()
                        {
                            Text = partsParamDef.SelectCandidates,
                            Value = partsParamDef.SetValue,
                            ImageFile = partsParamDef.ImageFile
                        };
                        option.Candidates.Add(candidate);
                        paramInfo.Options.Add(option);
                    }
                    else
                    {
                        // Later row of an existing Id and SubId: its name, default, range and unit
                        // columns are ignored here.
                        var candidate = new ClsPartsParameterOptionCandidate()
                        {
                            Text = partsParamDef.SelectCandidates,
                            Value = partsParamDef.SetValue,
                            ImageFile = partsParamDef.ImageFile
                        };
                        option.Candidates.Add(candidate);
                    }
                }
            }
            // Set after the loop, so GetPartsParameterTree builds the tree only once per model.
            mIsTreeCreated = true;

        }

        //*****************************************************************************
        //機　　能：Id、Subidのチェック
        //*****************************************************************************
        private bool CheckIdData(string partId, int minVal, int maxVal)
        {
            //空チェック
            if (string.IsNullOrEmpty(partId))
            {
                // Used for the SubId column; returns false for empty text, for non-integers and
                // for values outside [minVal, maxVal].
                return false;
            }

            //型チェック
            int paramVal;
            // int.TryParse with default styles accepts a leading sign and surrounding spaces, so "
            // 7" passes as 7 while the key built in CheckData keeps the text with the space.
            if (!(int.TryParse(partId, out paramVal)))
            {
                return false;
            }

            //最大値最小値チェック
            if (paramVal < minVal || maxVal < paramVal)
            {
                // Bounds are inclusive: with 0 and 999, "0" and "999" pass, "-1" and "1000" fail.
                return false;
            }

            return true;
        }

        //*****************************************************************************
        //機　　能：機器・設備定義ファイルから読み込んだ値をチェック
        //*****************************************************************************
        private bool CheckSettingData(string partControlType, string partSelectCandidates, string partSetVal, string partDefaultVal, string partMinVal, string partMaxVal)
        {
            int iSetVal;

            //コントロールタイプのチェック
            if (string.IsNullOrEmpty(partControlType))
            {
                return false;
            }
            // The control type must parse as an integer; "abc" or "1.0" fails.
            if (!(int.TryParse(partControlType, out iSetVal)))
            {
                return false;
            }

            // Casting an integer to the enum does not fail, so unknown numbers are caught by the
            // default branch rather than by the cast.
            switch ((E_CONTROL_TYPE)iSetVal)
            {
                // Combo rows are judged only by their default column, which must be a number from
                // 0 to 998; the candidate and set value columns are not checked here.
                case E_CONTROL_TYPE.E_TYPE_COMBO:
                    //コンボボックスの場合
                    if (!CheckComboBoxData(partSelectCandidates, partSetVal, partDefaultVal))
                    {
                        return false;
                    }
                    break;

                // Plain text rows need default, minimum and maximum, all numeric, with minimum ≤
                // default ≤ maximum.
                case E_CONTROL_TYPE.E_TYPE_TEXT:
                    if (!CheckTextBoxData(partDefaultVal, partMinVal, partMaxVal))
                    {
                        return false;
                    }
                    break;

                // Same range rule, but the default column may be left empty.
                case E_CONTROL_TYPE.E_TYPE_ALLOW_BALNK_NUMBER_TEXT:
                    if (!CheckAllowBlankNumberTextBoxData(partDefaultVal, partMinVal, partMaxVal))
                    {
                        return false;
                    }
                    break;

                // These types have no value columns that are checked, so any content in those
                // columns is accepted.
                case E_CONTROL_TYPE.E_TYPE_INVISIBLE:
                case E_CONTROL_TYPE.E_TYPE_LABEL:
                case E_CONTROL_TYPE.E_DIALOG:
                    break;

                // Any other number, e.g. one beyond the listed enum members, makes the row
                // invalid.
                default:
                    return false;
            }

            return true;
        }

        //*****************************************************************************
        //機　　能：図ファイルの物理チェック
        //*****************************************************************************
        private bool CheckImageFileData(string imageFile)
        {
            // An empty column means no image and passes. Otherwise File.Exists decides; a relative
            // path is resolved against the process's current directory at the time the file is
            // read.
            if(!(string.IsNullOrEmpty(imageFile)))
            {
                if (!File.Exists(imageFile))
                {
                    return false;
                }
            }

            return true;
        }

        //*****************************************************************************
        //機　　能：コンボボックスの入力チェック
        //*****************************************************************************
        private bool CheckComboBoxData(string partSelectCandidates, string partSetVal, string partDefaultVal)
        {
            //Default値
            if (string.IsNullOrEmpty(partDefaultVal))
            {
                return false;
            }
            decimal defaultVal;
            // Parsing goes through ClsCalculation.DecimalTryParse, so the accepted number format
            // is that helper's; the value is only bounded, not required to be whole.
            if (!(ClsCalculation.DecimalTryParse(partDefaultVal, out defaultVal)))
            {
                return false;
            }
            // Inclusive range 0 to 998: "998" passes, "999" and "-1" fail. The tree later reads
            // this same column with int.TryParse as a candidate index.
            if ((defaultVal < C_DEFAULT_VAL_MIN) || (C_DEFAULT_VAL_MAX < defaultVal))
            {
                return false;
            }

            return true;
        }


        //*****************************************************************************
        //機　　能：テキストボックスの入力チェック
        //*****************************************************************************
        private bool CheckTextBoxData(string partDefaultVal, string partMinVal, string partMaxVal)
        {
            //Default値
            if (string.IsNullOrEmpty(partDefaultVal))
            {
                // Unlike the allow-blank variant, an empty default is rejected.
                return false;
            }
            decimal defaultVal;
            if (!(ClsCalculation.DecimalTryParse(partDefaultVal, out defaultVal)))
            {
                return false;
            }

            //最大値最小値の型
            if (string.IsNullOrEmpty(partMinVal) || string.IsNullOrEmpty(partMaxVal))
            {
                return false;
            }
            decimal minVal;
            decimal maxVal;
            // Both limits must parse; the short-circuit || stops at the first one that fails.
            if (!(ClsCalculation.DecimalTryParse(partMinVal, out minVal)) || !(ClsCalculation.DecimalTryParse(partMaxVal, out maxVal)))
            {
                return false;
            }

            //最大値≧最小値
            int checkVal = minVal.CompareTo(maxVal);
            // Equal limits are allowed: min 5, max 5 passes, while min 10, max 5 fails.
            if (0 < checkVal)
            {
                return false;
            }

            //Default値≧最小値
            checkVal = minVal.CompareTo(defaultVal);
            if (0 < checkVal)
            {
                return false;
            }

            //最大値≧Default値
            checkVal = maxVal.CompareTo(defaultVal);
            // Example: min 0, max 100, default 150 gives maxVal.CompareTo(defaultVal) = -1, so the
            // row fails; default 100 gives 0 and passes.
            if (0 > checkVal)
            {
                return false;
            }

            return true;
        }

        //*****************************************************************************
        //機　　能：許空白を認めるテキストボックスの入力チェック
        //*****************************************************************************
        private bool CheckAllowBlankNumberTextBoxData(string partDefaultVal, string partMinVal, string partMaxVal)
        {
            //最大値、最小値（各々、空白許、数値）
            if (string.IsNullOrEmpty(partMinVal) || string.IsNullOrEmpty(partMaxVal))
            {
                // Only the default may be blank; minimum and maximum are still required and must
                // be numeric.
                return false;
            }
            decimal minVal, maxVal;
            if (!(ClsCalculation.DecimalTryParse(partMinVal, out minVal)) || !(ClsCalculation.DecimalTryParse(partMaxVal, out maxVal)))
            {
                return false;
            }

            //最大値≧最小値
            int checkVal = minVal.CompareTo(maxVal);
            if (0 < checkVal)
            {
                return false;
            }

            //Defaultあればチェック
            decimal defaultVal;
            defaultVal = 0;
            // An empty default skips both range checks; a non-empty one must parse and lie in the
            // inclusive range.
            if (!string.IsNullOrEmpty(partDefaultVal))
            {
                if (!(ClsCalculation.DecimalTryParse(partDefaultVal, out defaultVal)))
                {
                    return false;
                }

                //Default値≧最小値
                checkVal = minVal.CompareTo(defaultVal);
                if (0 < checkVal)
                {
                    return false;
                }

                //最大値≧Default値
                checkVal = maxVal.CompareTo(defaultVal);
                if (0 > checkVal)
                {
                    return false;
                }
            }

            return true;
        }

        //*****************************************************************************
        //機　　能：条件式の入力チェック
        //*****************************************************************************
        private bool CheckConditionsData(List<string> checkList)
        {
            bool boolResult = true;
            string[] conditions;
            int conditionIdx = 0;

            //機器・設備定義ファイルの定義条件の配列を作る
            //列順番は定義条件で規定された条件の順
            ClsPartConditionItems[] conditionItemsArray = new ClsPartConditionItems[C_CONDITIONS_ITEM];

            foreach (string conditionStr in checkList)
            {
                // An object built with null fills the slot for an empty column, so every slot
                // reached in the loop holds an object rather than null.
                ClsPartConditionItems conditionItems = new ClsPartConditionItems(null);
                if (!(string.IsNullOrEmpty(conditionStr)))
                {
                    // The first colon-separated token selects the condition class; the whole token
                    // array, name included, is passed to its constructor.
                    conditions = conditionStr.Split(C_COLON);
                    // Names must match exactly, case included. A name not listed here leaves the
                    // placeholder object in place, and its CheckCondition result decides whether
                    // the line passes.
                    switch (conditions[0])
                    {
                        case C_STR_PARAM_INTERLOCK:
                            conditionItems = new ClsParamInterlockCondition(conditions);
                            break;

                        case C_STR_TRANSFORMER_PRIMARY_VOLTAGE_SET:
                            conditionItems = new ClsTransformerPrimaryVoltageSet(conditions);
                            break;

                        case C_STR_SOURCE_PRIMARY_VOLTAGE_SET:
                            conditionItems = new ClsSourcePrimaryVoltageSet(conditions);
                            break;


                        case C_STR_SOURCE_IMPEDANCE_CALC:
                            conditionItems = new ClsSourceImpedanceCalc(conditions);
                            break;

                        case C_STR_SECONDARY_CURRENT_CALC:
                            conditionItems = new ClsSecondaryCurrentCalc(conditions);
                            break;

                        case C_STR_INRUSH_CURRENT_PEEK_VALUE_CALC:
                            conditionItems = new ClsInrushCurrentPeekValueCalc(conditions);
                            break;
                        
                        case C_STR_SECONDARY_CURRENT_CHK:
                            conditionItems = new ClsSecondaryCurrentChk(conditions);
                            break;

                        case C_STR_IMPEDANCE_XR_SET:
                            conditionItems = new ClsImpedanceXR(conditions);
                            break;

                        case C_STR_MOTOR_LOAD_CURRENT_SET:
                            conditionItems = new ClsMotorLoadCurrentSet(conditions);
                            break;

                        case C_STR_GENERAL_LOAD_RATED_CURRENT_SET:
                            conditionItems = new ClsGeneralLoadRatedCurrentSet(conditions);
                            break;

                        case C_STR_FIRST_WAVE_PEEK_VALUE_SET:
                            conditionItems = new ClsFirstWavePeekValueSet(conditions);
                            break;

                        case C_STR_LOAD_CURRENT_CALC:
                            conditionItems = new ClsLoadCurrentCalc(conditions);
                            break;

                        case C_STR_CAPACITY_CALC:
                            conditionItems = new ClsCapacityCalc(conditions);
                            break;

                        case C_STR_OUTPUT_CALC:
                            conditionItems = new ClsOutputCalc(conditions);
                            break;

                        case C_STR_POWER_FACTOR_CALC:
                            conditionItems = new ClsPowerFactorCalc(conditions);
                            break;

                        case C_STR_SHAPE:
                            conditionItems = new ClsShapeCondition(conditions);
                            break;

                        case C_STR_DIALOG:
                            conditionItems = new ClsDialogCondition(conditions);
                            break;

                        case C_STR_CABLE_SHAPE:
                            conditionItems = new ClsCableShape(conditions);
                            break;

                        case C_STR_INFORMATION_DISP:
                            conditionItems = new ClsInformationDisp(conditions);
                            break;

                        case C_STR_CHG_ITEM_GET:
                            conditionItems = new ClsChgItemGet(conditions);
                            break;

                        case C_STR_RATED_CURRENT_CALC:
                            conditionItems = new ClsRatedCurrentCalc(conditions);
                            break;

                        case C_STR_STATOR_RESISTANCE_CALC:
                            conditionItems = new ClsStatorResistanceCalc(conditions);
                            break;

                        case C_STR_BREAKER_SYSTEM_EARTHING_CHANGE:
                            conditionItems = new ClsBreakerSystemEarthing(conditions);
                            break;

                        case C_STR_MOTOR_SECONDARY_VOLTAGE_SET:
                            conditionItems = new ClsMotorSecondaryVoltage(conditions);
                            break;

                        case C_STR_MOTOR_OUTPUT_SET:
                            conditionItems = new ClsMotorOutputSet(conditions);
                            break;

                        case C_STR_CAPACITORBANK_VOLTAGE_SET:
                            conditionItems = new ClsCapacitorBankVoltageSet(conditions);
                            break;

                        case C_STR_WIRES_NUMBER_SET:
                            conditionItems = new ClsWiresNumberSet(conditions);
                            break;

                        case C_STR_GENERAL_LOAD_SECONDARY_VOLTAGE_SET:
                            conditionItems = new ClsGeneralLoadSecondaryVoltageSet(conditions);
                            break;

                        case C_STR_LOAD_CURRENT_CALC_SECONDARY_VOLTAGE:
                            conditionItems = new ClsLoadCurrentCalcSecondaryVoltage(conditions);
                            break;

                        case C_STR_PRIMARY_CURRENT_CALC:
                            conditionItems = new ClsPrimaryCurrentCalc(conditions);
                            break;

                        case C_STR_CABLE_SYSTEM_EARTHING_CHANGE:
                            conditionItems = new ClsCableSystemEarthing(conditions);
                            break;

                        case C_STR_BUSDUCT_PARAM_INTERLOCK:
                            conditionItems = new ClsBusductParamInterlockCondition(conditions);
                            break;

                        case C_STR_REFRESH_CABLE_SYSTEM_EARTHING:
                            conditionItems = new ClsRefreshCableSystemEarthing(conditions);
                            break;

                        case C_STR_LOAD_CURRENT_CALC_NUMBER_OF_POLES:
                            conditionItems = new ClsLoadCurrentCalcNumberOfPoles(conditions);
                            break;

                        case C_STR_MOTOR_COMPONENT_SET:
                            conditionItems = new ClsMotorComponentSet(conditions);
                            break;

                        case C_STR_INVERTER_DC_REACTOR_SET:
                            conditionItems = new ClsInverterDcReactorSet(conditions);
                            break;

                        case C_STR_INVERTER_CANDIDATE_SET:
                            conditionItems = new ClsInverterCandidateSet(conditions);
                            break;

                        case C_STR_IMPEDANCE_COMPONENT_CALC:
                            conditionItems = new ClsImpedanceComponentCalc(conditions);
                            break;

                        case C_STR_RESISTANCE_BY_LENGTH_CALC:
                            conditionItems = new ClsResistanceByLengthCalc(conditions);
                            break;

                        case C_STR_REACTANCE_BY_LENGTH_CALC:
                            conditionItems = new ClsReactanceByLengthCalc(conditions);
                            break;

                        case C_STR_WIRES_NUMBER_SET_FOR_NEUTRAL:
                            conditionItems = new ClsWiresNumberSetForNeutral(conditions);
                            break;

                        case C_STR_CROSS_SECTION_AREA_CHK:
                            conditionItems = new ClsCrossSectionAreaChk(conditions);
                            break;

                    }
                    //定義条件の形式チェック
                    if (!(conditionItems.CheckCondition()))
                    {
                        // One malformed condition rejects the line; the slots after it stay null,
                        // but the array is still appended to mConditionsList below.
                        boolResult = false;
                        break;
                    }

                    //結果がOKだった場合は、条件で使ったIDとSubidをチェック用にリストに格納
                    foreach (ClsPartConditionItem item in conditionItems.Items.Values)
                    {
                        // Only items that carry both an Id and a SubId and are marked E_SELF_FILE
                        // are recorded; references of other item types are not checked against
                        // this file.
                        if (!(string.IsNullOrEmpty(item.Id)) && !(string.IsNullOrEmpty(item.SubId)))
                        {
                            //自ファイルからのパラメータは参照先Id/subIdのチェック用リストに格納
                            if (item.ItemType == E_PARAM_ITEM_TYPE.E_SELF_FILE)
                            {
                                // Stored as "Id,SubId" in the item's own case, while mIdSubidList
                                // holds upper-cased Ids, so a lower-case reference will not be
                                // found by CheckConditionsIdExists.
                                mConditionsIdSubidList.Add(item.Id + "," + item.SubId);
                            }
                        }
                    }
                }
                //条件配列に格納(条件がなくても格納する)
                if (conditionIdx < conditionItemsArray.Length)
                {
                    // With the ten columns CheckData passes and ten slots in the array, every
                    // column gets a slot.
                    conditionItemsArray[conditionIdx] = conditionItems;
                }
                conditionIdx++;
            }

            //リストに登録しておく
            mConditionsList.Add(conditionItemsArray);

            // Returns the validation result; the array was appended either way, so mConditionsList
            // gets one entry per line that reached this check.
            return boolResult;
        }

        //*****************************************************************************
        //機　　能：条件で使われているIDとサブIDが機器・パラメータ定義ファイルに記載されているかどうかのチェック
        //*****************************************************************************
        private bool CheckConditionsIdExists()
        {
            if (mConditionsIdSubidList.Count != 0)
            {
                foreach (string id in mConditionsIdSubidList)
                {
                    // Every recorded reference must equal a key in mIdSubidList, which holds each
                    // validated line's Id,SubId including combo lines; the first one not found
                    // fails the file. Each lookup is a linear scan.
                    if (!(mIdSubidList.Exists(record => record == id)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //*****************************************************************************
        //機　　能：IDとサブIDが機器・パラメータ定義ファイルに記載されているかどうかのチェック(重複を許さないので、リストに格納する前にこれを呼び出す)
        //*****************************************************************************
        private bool CheckIdExists(string idSubid)
        {
            // Returns true when the key is not yet in mIdSubidOfNotComboBoxList and false when it
            // is, so true means no duplicate.
            if (mIdSubidOfNotComboBoxList.Count != 0)
            {
                if(mIdSubidOfNotComboBoxList.Exists(record => record == idSubid))
                {
                    return false;
                }
            }

            return true;

        }


        //機器・パラメータ定義のリストの列数
        private const int C_COLUMN_NUM = 21;

        //機器・パラメータ定義のリストの列番号
        private const int C_COLNUM_ID = 0;
        private const int C_COLNUM_SUBID = 1;
        private const int C_COLNUM_ITEM_NAME = 2;
        private const int C_COLNUM_CONTROL_TYPE = 3;
        private const int C_COLNUM_CANDIDATE = 4;
        private const int C_COLNUM_VALUE = 5;
        private const int C_COLNUM_UNIT = 6;
        private const int C_COLNUM_DEFAULT = 7;
        private const int C_COLNUM_MIN_VALUE = 8;
        private const int C_COLNUM_MAX_VALUE = 9;
        private const int C_COLNUM_IMAGE_FILE = 10;
        /// <summary>
        /// Condition columns run from 11 through 20 inclusive; C_COLUMN_NUM and C_CONDITIONS_ITEM
        /// must change together with these two.
        /// </summary>
        private const int C_COLNUM_CONDITION_01 = 11;
        private const int C_COLNUM_CONDITION_10 = 20;
        /// <summary>
        /// Equals C_COLNUM_CONDITION_10 - C_COLNUM_CONDITION_01 + 1; LoadData reads slots 0 to 9 of
        /// each array by fixed index.
        /// </summary>
        private const int C_CONDITIONS_ITEM = 10;       //定義される条件の最大数

        //IDのチェック範囲
        private const int C_SUB_ID_VAL_MIN = 0;
        /// <summary>
        /// Inclusive bounds passed to CheckIdData for the SubId column.
        /// </summary>
        private const int C_SUB_ID_VAL_MAX = 999;

        //コンボボックスinputのチェック範囲
        private const int C_DEFAULT_VAL_MIN = 0;
        /// <summary>
        /// Inclusive bounds for a combo default; the tree later uses that default as an index into
        /// the rows sharing the same Id and SubId.
        /// </summary>
        private const int C_DEFAULT_VAL_MAX = 998;

        //定義条件関連
        private const char C_COLON = ':';
        private const char C_COMMA = ',';


        //機器・パラメータ定義に使う条件式の関数名　※関数名(定義条件入力チェックに使用)
        private const string C_STR_PARAM_INTERLOCK = "PARAM_INTERLOCK";
        /// <summary>
        /// Each of these values is matched exactly, case included, against the first token of a
        /// condition column in CheckConditionsData.
        /// </summary>
        private const string C_STR_TRANSFORMER_PRIMARY_VOLTAGE_SET = "TRANSFORMER_PRIMARY_VOLTAGE_SET";
        private const string C_STR_SOURCE_PRIMARY_VOLTAGE_SET = "SOURCE_PRIMARY_VOLTAGE_SET";
        private const string C_STR_SOURCE_IMPEDANCE_CALC = "SOURCE_IMPEDANCE_CALC";
        private const string C_STR_SECONDARY_CURRENT_CALC = "SECONDARY_CURRENT_CALC";
        private const string C_STR_INRUSH_CURRENT_PEEK_VALUE_CALC = "INRUSH_CURRENT_PEEK_VALUE_CALC";
        private const string C_STR_SECONDARY_CURRENT_CHK = "SECONDARY_CURRENT_CHK";
        private const string C_STR_IMPEDANCE_XR_SET = "IMPEDANCE_XR_SET";
        private const string C_STR_MOTOR_LOAD_CURRENT_SET = "MOTOR_LOAD_CURRENT_SET";
        private const string C_STR_GENERAL_LOAD_RATED_CURRENT_SET = "GENERAL_LOAD_RATED_CURRENT_SET";
        private const string C_STR_FIRST_WAVE_PEEK_VALUE_SET = "FIRST_WAVE_PEEK_VALUE_SET";
        private const string C_STR_LOAD_CURRENT_CALC = "LOAD_CURRENT_CALC";
        private const string C_STR_CAPACITY_CALC = "CAPACITY_CALC";
        private const string C_STR_OUTPUT_CALC = "OUTPUT_CALC";
        private const string C_STR_POWER_FACTOR_CALC = "POWER_FACTOR_CALC";
        private const string C_STR_SHAPE = "SHAPE";
        private const string C_STR_DIALOG = "DIALOG";
        private const string C_STR_CABLE_SHAPE = "CABLE_SHAPE";
        private const string C_STR_INFORMATION_DISP = "INFORMATION_DISP";
        private const string C_STR_CHG_ITEM_GET = "CHG_ITEM_GET";
        private const string C_STR_RATED_CURRENT_CALC = "RATED_CURRENT_CALC";
        private const string C_STR_STATOR_RESISTANCE_CALC = "STATOR_RESISTANCE_CALC";
        /// <summary>
        /// In the file this condition and the cable one further down are written without "_CHANGE";
        /// the constant names themselves do not appear in the file.
        /// </summary>
        private const string C_STR_BREAKER_SYSTEM_EARTHING_CHANGE = "BREAKER_SYSTEM_EARTHING";
        private const string C_STR_MOTOR_OUTPUT_SET = "MOTOR_OUTPUT_SET";
        private const string C_STR_MOTOR_SECONDARY_VOLTAGE_SET = "MOTOR_SECONDARY_VOLTAGE_SET";
        private const string C_STR_CAPACITORBANK_VOLTAGE_SET = "CAPACITORBANK_VOLTAGE_SET";
        private const string C_STR_WIRES_NUMBER_SET = "WIRES_NUMBER_SET";
        private const string C_STR_GENERAL_LOAD_SECONDARY_VOLTAGE_SET = "GENERAL_LOAD_SECONDARY_VOLTAGE_SET";
        private const string C_STR_LOAD_CURRENT_CALC_SECONDARY_VOLTAGE = "LOAD_CURRENT_CALC_SECONDARY_VOLTAGE";
        private const string C_STR_PRIMARY_CURRENT_CALC = "PRIMARY_CURRENT_CALC";
        private const string C_STR_CABLE_SYSTEM_EARTHING_CHANGE = "CABLE_SYSTEM_EARTHING";
        private const string C_STR_BUSDUCT_PARAM_INTERLOCK = "BUSDUCT_PARAM_INTERLOCK";
        private const string C_STR_REFRESH_CABLE_SYSTEM_EARTHING = "REFRESH_CABLE_SYSTEM_EARTHING";
        private const string C_STR_LOAD_CURRENT_CALC_NUMBER_OF_POLES = "LOAD_CURRENT_CALC_NUMBER_OF_POLES";
        private const string C_STR_MOTOR_COMPONENT_SET = "MOTOR_COMPONENT_SET";
        private const string C_STR_INVERTER_DC_REACTOR_SET = "INVERTER_DC_REACTOR_SET";
        private const string C_STR_INVERTER_CANDIDATE_SET = "INVERTER_CANDIDATE_SET";
        private const string C_STR_IMPEDANCE_COMPONENT_CALC = "IMPEDANCE_COMPONENT_CALC";
        private const string C_STR_RESISTANCE_BY_LENGTH_CALC = "RESISTANCE_BY_LENGTH_CALC";
        private const string C_STR_REACTANCE_BY_LENGTH_CALC = "REACTANCE_BY_LENGTH_CALC";
        private const string C_STR_WIRES_NUMBER_SET_FOR_NEUTRAL = "WIRES_NUMBER_SET_FOR_NEUTRAL";
        private const string C_STR_CROSS_SECTION_AREA_CHK = "CROSS_SECTION_AREA_CHK";

        //条件式で使用するキーワード
        public const string C_STR_CABLE = "CABLE";
        public const string C_STR_REFRESH = "REFRESH";
        public const string C_STR_INITIAL = "INITIAL";
        public const string C_STR_SELECT = "SELECT";
        public const string C_STR_CALC = "CALC";
        public const string C_STR_VALTAGE_DROP_CALC = "VOLTAGEDROPCALC";
        public const string C_STR_MODEL = "MODEL";
        public const string C_STR_CURRENT = "CURRENT";
        public const string C_STR_FREQUENCY = "FREQUENCY";
        public const string C_STR_SECTIONALAREA = "SECTIONALAREA";
        public const string C_STR_RELAY = "RELAY";
        public const string C_STR_IK3 = "IK3";
        public const string C_STR_IK1 = "IK1";
        public const string C_STR_IK1PE = "IK1PE";
        public const string C_STR_VOLTAGEDROP = "VOLTAGEDROP";
        public const string C_STR_VOLTAGEDROPPERCENTAGE = "VOLTAGEDROPPERCENTAGE";
        public const string C_STR_LOAD = "LOAD";
        public const string C_STR_CAPA = "CAPA";
        public const string C_STR_OUT = "OUT";

        //定義ファイル情報リスト
        private bool mIsReaded;
        /// <summary>
        /// One entry per non-comment line in file order, filled by LoadData; it feeds the tree and
        /// every lookup.
        /// </summary>
        private List<ClsPartsParamDefInfo> mPartsParamDefInfoList;
        /// <summary>
        /// Each validated line's key as "ID,SUBID" with the Id upper-cased, duplicates included;
        /// used only to resolve condition references.
        /// </summary>
        private List<string> mIdSubidList;
        /// <summary>
        /// Self-file references collected from conditions during CheckData and checked against
        /// mIdSubidList after all lines are read.
        /// </summary>
        private List<string> mConditionsIdSubidList;
        /// <summary>
        /// Keys of non-combo lines, used to reject a second non-combo line with the same Id and
        /// SubId.
        /// </summary>
        private List<string> mIdSubidOfNotComboBoxList;
        /// <summary>
        /// One ten-slot array per line that reached the condition check, in the order
        /// mPartsParamDefInfoList is filled; LoadData reads it by position.
        /// </summary>
        private List<ClsPartConditionItems[]> mConditionsList; 

        //定義ファイルの項目ツリー構造
        private bool mIsTreeCreated;
        /// <summary>
        /// Cached tree filled by CreatePartsParamTree on the first GetPartsParameterTree call; it
        /// starts empty.
        /// </summary>
        private ClsPartsParameterTree mPartsParameterTree;

    }//ClsPartsParameterModel

}//namespace TelroVia.Source.Models.DataModel
