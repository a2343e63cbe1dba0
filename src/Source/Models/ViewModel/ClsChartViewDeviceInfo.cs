/*
 * Keeps one device's identity and the line appearance used on a chart: band display, color, weight
 * and style. Each appearance setter stores the value in a backing field and also pushes it into
 * the ClsChartParameterInfo instance, so both match after every assignment. UpdateChartParameter
 * goes the other way: it converts a raw parameter value back to a bool, Color or enum and assigns
 * it through those same setters, forwarding any other id unchanged.
 */
using System;
using System.Drawing;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// 機器情報クラス
    /// </summary>
    public class ClsChartViewDeviceInfo
    {
        /// <summary>
        /// Widths that LineThickness returns for each E_LineWeight value; the thin width is also
        /// the fallback.
        /// </summary>
        private const Int32 E_LINE_THICKNESS_THIN = 1;      //...線の太さ.細
        private const Int32 E_LINE_THICKNESS_MEDIUM = 2;    //...線の太さ.中
        private const Int32 E_LINE_THICKNESS_THICK = 3;     //...線の太さ.太

        /// <summary>
        /// パラメータ種別
        /// </summary>
        public enum E_PARAMETER_SETTING_TYPE
        {
            E_MECHANICAL = 0,   //…機械
            E_ELECTRONIC,       //…電子
        }

        /// <summary>
        /// 線の太さ
        /// </summary>
        public enum E_LineWeight
        {
            E_THIN=0,   //…細
            E_MEDIUM,   //…中
            E_THICK,    //…太
        }

        /// <summary>
        /// 実線種類
        /// </summary>
        public enum E_LineStyle
        {
            E_SOLID = 0,   //…直線
            E_DASH,        //…破線
            E_DOT          //…点線
        }

        public String DeviceKey
        {
            get;
            set;
        }

        public String DeviceName
        {
            get;
            set;
        }

        /// <summary>
        /// 機種名
        /// </summary>
        public String ModelName
        {
            get;set;
        }


        /// <summary>
        /// Initialised directly rather than through the setter, so a new instance has not yet
        /// written a band value into ChartParameterInfo.
        /// </summary>
        private Boolean mIsBandDisplay = false;
        public Boolean isBandDisplay
        {
            get
            {
                return mIsBandDisplay;
            }
            set
            {
                mIsBandDisplay = value;
                string stb;
                if (value)
                    stb = "1";
                else
                    stb = "0";
                // Band state is mirrored as the text "1" or "0", the same form
                // UpdateChartParameter reads back for E_LINE_BAND.
                ChartParameterInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LINE_BAND, stb);
            }
        }

        /// <summary>
        /// 線の色
        /// </summary>
        private Color mLineColor= Color.Transparent;
        public Color LineColor
        {
            get
            {
                return mLineColor;
            }
            set
            {
                mLineColor = value;
                // Unlike the other setters, the color is passed on as a Color object, not as text;
                // UpdateChartParameter likewise accepts only a Color for E_LINE_COLOR.
                ChartParameterInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LINE_COLOR, value);
            }
        }

        /// <summary>
        /// 線の太さ(細、中、太)
        /// </summary>
        public E_LineWeight LineWeight
        {
            get
            {
                return mLineWeight;
            }
            set
            {
                mLineWeight = value;
                // The weight is stored as its numeric text, for example E_THICK becomes "2", which
                // UpdateChartParameter parses back.
                ChartParameterInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LINE_WEIGHT, ((Int32)value).ToString());
            }
        }

        /// <summary>
        /// Defaults to E_THIN (0) until set, giving a thickness of 1.
        /// </summary>
        private E_LineWeight mLineWeight;
        /// <summary>
        /// 線の太さ(線描画実施）
        /// </summary>
        public Int32 LineThickness
        {
            get
            {
                Int32 thickness = 0;
                switch (LineWeight)
                {
                    case E_LineWeight.E_THIN:
                        thickness = E_LINE_THICKNESS_THIN;      //細
                        break;
                    case E_LineWeight.E_MEDIUM:
                        thickness = E_LINE_THICKNESS_MEDIUM;    //中
                        break;
                    case E_LineWeight.E_THICK:
                        thickness = E_LINE_THICKNESS_THICK;     //太
                        break;
                    // Reached when the weight holds an undefined number, such as 5 parsed from
                    // parameter text; such values give the thin width 1.
                    default:
                        thickness = E_LINE_THICKNESS_THIN;      //細
                        break;
                }
                return thickness;
            }
        }

        private E_LineStyle mLineStyle;
        /// <summary>
        /// 実線種類
        /// </summary>
        public E_LineStyle LineStyle
        {
            get
            {
                return mLineStyle;
            }
            set
            {
                mLineStyle = value;
                ChartParameterInfo.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_LINE_STYLE, ((Int32)value).ToString());
            }
        }

        /// <summary>
        /// 遮断器種類.機械
        /// </summary>
        public String BreakerType
        {
            get;
            set;
        }

        /// <summary>
        /// トリップリレー種類.機械
        /// </summary>
        public String TrippingRelay
        {
            get;
            set;
        }

        /// <summary>
        /// Created up front so the setters can write into it before SetChartParameter is called;
        /// there is no public setter, so only SetChartParameter replaces it.
        /// </summary>
        private ClsChartParameterInfo mChartParameterInfo=new ClsChartParameterInfo();
        public ClsChartParameterInfo ChartParameterInfo
        {
            get
            {
                return mChartParameterInfo;
            }
        }

        /// <summary>
        /// コンストラクタ(機種情報あり）
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="deviceName">機器名</param>
        /// <param name="modelName">機種名</param>
        public ClsChartViewDeviceInfo(String deviceKey, String deviceName, String modelName)
        {
            DeviceKey = deviceKey;
            DeviceName = deviceName;
            ModelName = modelName;
        }
        /// <summary>
        /// チャートパラメータの設定
        /// </summary>
        /// <param name="parameterInfo">時間電流Main.xmlの[ChartParameter]からパラメータリスト</param>
        public void SetChartParameter(ClsChartParameterInfo parameterInfo)
        {
            // A null argument keeps the current instance. The backing fields for band, color,
            // weight and style are not re-read from a new instance; only later setter calls write
            // into it.
            if (parameterInfo != null)
            {
                mChartParameterInfo = parameterInfo;
            }
        }

        /// <summary>
        ///チャートパラメータ更新メソッド
        /// </summary>
        /// <param name="id">チャートパラメータ種類ID</param>
        /// <param name="value">値</param>
        public void UpdateChartParameter(E_CHART_PARAMETER_TYPES_ID id, Object value)
        {
            // Known line ids go through their property setters so the backing field and
            // ChartParameterInfo are both updated; a value of the wrong type is ignored for those
            // ids.
            switch (id)
            {
                case E_CHART_PARAMETER_TYPES_ID.E_LINE_BAND:
                    if (value is String)
                    {
                        // Only the exact text "1" turns the band on; any other string, such as
                        // "true" or "0", turns it off.
                        if (((String)value).Equals("1"))
                        {
                            //バンド表示有り
                            isBandDisplay = true;
                        }
                        else
                        {
                            //バンド表示なし
                            isBandDisplay = false;
                        }
                    }
                    break;
                case E_CHART_PARAMETER_TYPES_ID.E_LINE_COLOR:
                    if (value != null)
                    {
                        if (value is Color)
                        {
                            Color tmp = (Color)value;
                            LineColor = tmp;
                        }
                    }

                    break;
                case E_CHART_PARAMETER_TYPES_ID.E_LINE_WEIGHT:
                    if (value is String)
                    {
                        Int32 weight;
                        // If parsing fails, TryParse leaves weight at 0, so text such as "abc"
                        // results in E_THIN.
                        Int32.TryParse((String)value, out weight);
                        // Enum.ToObject accepts numbers outside the enum, so "7" is stored as an
                        // undefined weight that LineThickness maps to 1.
                        LineWeight = (E_LineWeight)Enum.ToObject(typeof(E_LineWeight), weight);
                    }
                    break;
                case E_CHART_PARAMETER_TYPES_ID.E_LINE_STYLE:
                    if (value is String)
                    {
                        Int32 style;
                        // Parsed like the weight: unparsable text gives 0, which is E_SOLID, and
                        // out-of-range numbers are kept as undefined styles.
                        Int32.TryParse((String)value, out style);
                        LineStyle = (E_LineStyle)Enum.ToObject(typeof(E_LineStyle), style);
                    }
                    break;
                default:
                    // Other ids have no property here and go straight to ChartParameterInfo with
                    // the value unconverted.
                    ChartParameterInfo.UpdatePropertyValue(id, value);
                    break;
            }
        }
    }
}
