/*
 * Parses a variable-length CSV detail row describing what to display. Column 1 selects the display
 * type: refresh stores only that type, while the initial, select, calc and voltage-drop types also
 * need a format string in column 2 and accept any number of parameter columns from index 3. Each
 * parameter becomes a numbered item in mItems and is also appended, in column order, to the list
 * behind ParameterDataList. The format is then test-run with string.Format against those items, so
 * a row whose placeholders outnumber its parameters is rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia.Source.Models.DataModel
{
    //=========================================================
    /// <summary>
    /// 情報表示を持つメソッドを提供します。
    /// </summary>
    public class ClsInformationDisp : ClsPartConditionItems
    {
        //=========================================================
        /// <summary>
        /// CSV明細サイズ
        /// </summary>
        private const int C_CONDITION_SIZE = 2;
        /// <summary>
        /// CSV明細：表示タイプ
        /// </summary>
        private const int C_COL_DISP_TYPE = 1;
        /// <summary>
        /// CSV明細：表示体裁
        /// </summary>
        private const int C_COL_FORMAT = 2;
        /// <summary>
        /// CSV明細内パラメータ出力位置
        /// </summary>
        private const int C_INFORMATION_DISP_PARAM_INDEX = 3;
        /// <summary>
        /// CSVパラメータ出力情報：種別
        /// </summary>
        private const int C_INFORMATION_DISP_PARAM_DATA = 1;
        /// <summary>
        /// CSVパラメータ出力情報：ID
        /// </summary>
        private const int C_INFORMATION_DISP_ID_DATA = 2;

        /// <summary>
        /// 変数
        /// </summary>
        private List<ClsPartConditionItem> mParameterDataList = new List<ClsPartConditionItem>();
        //=========================================================
        /// <summary>
        /// 表示情報を取得します。
        /// </summary>
        public ClsPartConditionItem PartInfo
        {
            get
            {
                // Holds the display type from column 1; null when column 1 was not a known type.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_PART_INFO, out item);
                return item;
            }
        }

        /// <summary>
        /// 表示体裁を取得します。
        /// </summary>
        public ClsPartConditionItem Format
        {
            get
            {
                // Null for the refresh type and for rows that stopped before column 2.
                ClsPartConditionItem item = null;
                mItems.TryGetValue(C_STR_CONDITIONS_KEY_FORMAT, out item);
                return item;
            }
        }

        /// <summary>
        /// パラメータ表示情報を取得します。
        /// </summary>
        public List<ClsPartConditionItem> ParameterDataList
        {
            // Returns the field itself, not a copy; element 0 is the parameter stored under key
            // suffix 1.
            get { return mParameterDataList; }
        }

        //=========================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">CSV明細</param>
        public ClsInformationDisp(string[] data) : base(data)
        {
        }

        /// <summary>
        /// CSV明細の内容から処理要件に準ずる様に各メンバ変数に情報を格納します。
        /// </summary>
        /// <returns>
        /// <c>true</c> : 成功<br/>
        /// <c>false</c> : 失敗
        /// </returns>
        public override bool CheckCondition()
        {
            ClsPartConditionItem item = null;
            String []strParameters;
            String strConditionsSubId;
            String strConditionsId;
            String strParameterKey;
            int iPatameterCount = 1;

            // 基底
            if (false == base.CheckCondition()) {
                return false;
            }

            // サイズチェック
            if (false == (Data.Length >= C_CONDITION_SIZE)) {
                return false;
            }

            // 項目１
            bool blnFlag = true;
            String strDispType = Data[1];
            switch (strDispType) {
                case C_STR_REFRESH:
                  // リフレッシュ
                    item = new ClsPartConditionItem();
                    item.ItemType = E_PARAM_ITEM_TYPE.E_NONE;
                    item.ItemParam = Data[1];
                    item.Id = String.Empty;
                    item.SubId = String.Empty;
                    // Refresh stores only the display type; columns after index 1 are ignored.
                    mItems.Add(C_STR_CONDITIONS_KEY_PART_INFO, item);
                    break;
                case C_STR_INITIAL:
                case C_STR_SELECT:
                case C_STR_CALC:
                case C_STR_VOLTAGE_DROP_CALC:
                    // 初期、候補表示、計算表示、電圧降下計算表示
                    item = new ClsPartConditionItem();
                    item.ItemType = E_PARAM_ITEM_TYPE.E_NONE;
                    item.ItemParam = Data[1];
                    item.Id = String.Empty;
                    item.SubId = String.Empty;
                    // The display type is stored before the length check below, so a two-column
                    // row returns false yet leaves PartInfo set.
                    mItems.Add(C_STR_CONDITIONS_KEY_PART_INFO, item);
                    
                    // 項目２
                    if (false == (Data.Length >= 3)) {
                        blnFlag = false;
                        // This break leaves the switch, skipping both the parameter loop and the
                        // format check.
                        break;
                    }

                    item = new ClsPartConditionItem();
                    item.ItemType = E_PARAM_ITEM_TYPE.E_FORMAT;
                    item.ItemParam = Data[2];
                    item.Id = String.Empty;
                    item.SubId = String.Empty;
                    mItems.Add(C_STR_CONDITIONS_KEY_FORMAT, item);

                    // Parameters start at index 3 and the counter starts at 1, so a six-column row
                    // yields keys ending in 1, 2 and 3.
                    for (int i = 3; i < Data.Length; i++) {
                        // Splitting on commas picks the form: one part is a literal value, two
                        // parts are an id and sub id, three or more fail the row.
                        strParameters = Data[i].Split(',');
                        if (1 == strParameters.Length) {
                            //  パラメータ取得
                            strConditionsId = C_STR_CONDITIONS_KEY_PARAMETER_DATA + iPatameterCount.ToString();
                            item = new ClsPartConditionItem();
                            item.ItemType = E_PARAM_ITEM_TYPE.E_PARAMETER_DATA;
                            item.ItemParam = Data[i];
                            item.Id = String.Empty;
                            item.SubId = String.Empty;
                            mItems.Add(strConditionsId, item);

                            mParameterDataList.Add(item);
                        }
                        else if (2 == strParameters.Length) {
                            // The whole field, not the split parts, is passed to
                            // CheckConditionsIdData.
                            if (false == CheckConditionsIdData(
                                            Data[i],
                                            out strConditionsId,
                                            out strConditionsSubId)) {
                                blnFlag = false;
                                // This break exits only the for loop; the format check below still
                                // runs, but blnFlag is already false.
                                break;
                            }
                            strParameterKey = C_STR_CONDITIONS_KEY_PARAMETER_DATA + iPatameterCount.ToString();
                            item = new ClsPartConditionItem();
                            item.ItemType = E_PARAM_ITEM_TYPE.E_SELF_FILE;
                            item.ItemParam = String.Empty;
                            item.Id = strConditionsId;
                            item.SubId = strConditionsSubId;
                            mItems.Add(strParameterKey, item);

                            mParameterDataList.Add(item);
                        }
                        else {
                            blnFlag = false;
                            break;
                        }

                        // The counter advances only after a parameter is stored, so the keys stay
                        // consecutive.
                        iPatameterCount++;
                    }
                    // フォーマット整合チェック
                    try {
                        // The formatted result is discarded; the call serves only as a check. With
                        // format "{0} {1}" and one parameter, string.Format throws
                        // FormatException, caught below, while parameters beyond the placeholders
                        // do not throw. The item array is passed as the object array of arguments.
                        string.Format(Format.ItemParam, ParameterDataList.ToArray());
                    }
                    catch( Exception ex) {
                        // Any exception here, not only a format error, fails the row and is
                        // logged.
                        blnFlag = false;
                        ClsLogger.Error(ex);
                    }
                    break;


                default:
                    blnFlag = false;
                    break;
            }

            if (false == blnFlag) {
                return false;
            }

            // 正常に処理が終わったので戻る
            return true;
        }
    }
}
