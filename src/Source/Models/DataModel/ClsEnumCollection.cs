/*
 * Holds rows of three lookup tables as plain objects: rated-current entries, protection-curve
 * parameters and cable carrying-capacity entries. Each class has one constructor that copies every
 * argument straight into a public auto-property, with no conversion, range check or null check.
 * All properties keep public setters, so values can be replaced after construction. Candidate and
 * initial values for most curve settings stay as strings that these classes never split or parse,
 * while limits and accuracy factors are floats and switch states are ints. The classes share no
 * state and need no call order beyond construction.
 */
using DevExpress.XtraGrid.Columns;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// 定格テーブル情報管理クラス
    /// </summary>
    public class ClsRatedCurrentTableInfo
    {
        public float RatedCurrent { get; set; } // IN候補コンボボックス初期化時に使用
        public string TypeOfCircuitBreakers { get; set; } // 用いない
        public int AvailableAdjustment { get; set; }
        public int RatedCurrentId { get; set; } // 用いない


        /// <summary>
        /// Arguments are stored as given, so a null typeOfCircuitBreakers stays null and a negative
        /// ratedCurrent is not rejected.
        /// </summary>
        public ClsRatedCurrentTableInfo(float ratedCurrent, string typeOfCircuitBreakers, int availableAdjustment, int ratedCurrentId)
        {
            RatedCurrent = ratedCurrent;
            TypeOfCircuitBreakers = typeOfCircuitBreakers;
            AvailableAdjustment = availableAdjustment;
            RatedCurrentId = ratedCurrentId;
        }
    }

    /// <summary>
    /// 保護特性カーブパラメータ管理クラス
    /// </summary>
    public class ClsCurveParamTableInfo
    {
        public string ModelType { get; set; } // モード名
        public string TearOffRelay { get; set; } //引外し形式
        /// <summary>
        /// Each setting below keeps its candidates and its initial value as two separate raw
        /// strings, so nothing here checks that the initial value appears among the candidates.
        /// </summary>
        public string RatedCurrentInCandidate { get; set; } // IN候補
        public string RatedCurrentInInitial { get; set; } // IN初期値
        public string RatedCurrentSettingIrCandidate { get; set; } // Ir候補
        public string RatedCurrentSettingIrInitial { get; set; } // Ir初期値
        /// <summary>
        /// Ir is the only setting that also carries numeric bounds and a step, and nothing here
        /// checks that the minimum is below the maximum or that the step is positive.
        /// </summary>
        public float RatedCurrentSettingIrMin { get; set; } // Ir最小値
        public float RatedCurrentSettingIrMax { get; set; } // Ir最大値
        public float RatedCurrentSettingIrVariation { get; set; } // Ir調整刻み
        /// <summary>
        /// The minimum, center and maximum accuracy triple repeats for Ir, Iu, IL, TL, ISD, TSD and
        /// Ii, numbered No.1 to No.7 in order.
        /// </summary>
        public float RatedCurrentSettingIrVariationMinAccuracy { get; set; } // 設定値変動時の動作精度No.1(最小)
        public float RatedCurrentSettingIrVariationCenterAccuracy { get; set; } // 設定値変動時の動作精度No.1(中央)
        public float RatedCurrentSettingIrVariationMaxAccuracy { get; set; } // 設定値変動時の動作精度No.1(最大)
        /// <summary>
        /// Unlike Ir, Iu has no numeric minimum, maximum or step, only its strings and the accuracy
        /// triple.
        /// </summary>
        public string ContinuousEnergizingCurrentIuCandidate { get; set; } // Iu候補
        public string ContinuousEnergizingCurrentIuInitial { get; set; } // Iu初期値
        public float ContinuousEnergizingCurrentIuMinAccuracy { get; set; } // 設定値変動時の動作精度No.2(最小)
        public float ContinuousEnergizingCurrentIuCenterAccuracy { get; set; } // 設定値変動時の動作精度No.2(中央)
        public float ContinuousEnergizingCurrentIuMaxAccuracy { get; set; } // 設定値変動時の動作精度No.2(最大)
        public string LongtermCurrentILCandidate { get; set; } // IL候補
        public string LongtermCurrentILInitial { get; set; } // IL初期値
        public float LongtermCurrentILMinAccuracy { get; set; } // 設定値変動時の動作精度No.3(最小)
        public float LongtermCurrentILCenterAccuracy { get; set; } // 設定値変動時の動作精度No.3(中央)
        public float LongtermCurrentILMaxAccuracy { get; set; } // 設定値変動時の動作精度No.3(最大)
        public string LonglimitTimeTLCandidate { get; set; } // TL候補
        /// <summary>
        /// Kept apart from the TL candidates as its own raw string, and filled from the tL2Values
        /// argument.
        /// </summary>
        public string Operating125pTimeTL2 { get; set; } // 125％時動作時間
        public string LonglimitTimeTLInitial { get; set; } // TL初期値
        public float LonglimitTimeTLMinAccuracy { get; set; } // 設定値変動時の動作精度No.4(最小)
        public float LonglimitTimeTLCenterAccuracy { get; set; } // 設定値変動時の動作精度No.4(中央)
        public float LonglimitTimeTLMaxAccuracy { get; set; } // 設定値変動時の動作精度No.4(最大)
        /// <summary>
        /// The curve setting a has candidates and an initial value but no accuracy triple.
        /// </summary>
        public string LongtimeCurveSettingaCandidate { get; set; } // a候補
        public string LongtimeCurveSettingaInitial { get; set; } // a初期値
        public string ShorttimeCurrentISDCandidate { get; set; } // ISD候補
        public string ShorttimeCurrentISDInitial { get; set; } // ISD初期値
        public float ShorttimeCurrentISDMinAccuracy { get; set; } // 設定値変動時の動作精度No.5(最小)
        public float ShorttimeCurrentISDCenterAccuracy { get; set; } // 設定値変動時の動作精度No.5(中央)
        public float ShorttimeCurrentISDMaxAccuracy { get; set; } // 設定値変動時の動作精度No.5(最大)
        /// <summary>
        /// Stored as an int flag, unlike the string initial values of the other settings.
        /// </summary>
        public int InitialValueOfI2TSetting { get; set; } // I2Ｔ-Setting初期値       // 0 : I2tOff, 1 : I2tOn
        /// <summary>
        /// Two TSD candidate lists are kept, one for each I2t state, and this class does not choose
        /// between them.
        /// </summary>
        public string ShorttimelimitTSDI2tOnCandidate { get; set; } // TSD候補(I2tOn時)
        public string ShorttimelimitTSDI2tOffCandidate { get; set; } // TSD候補(I2tOff時)
        public string ShorttimelimitTSDInitial { get; set; } // TSD初期値
        public float ShorttimelimitTSDMinAccuracy { get; set; } // 設定値変動時の動作精度No.6(最小)
        public float ShorttimelimitTSDCenterAccuracy { get; set; } // 設定値変動時の動作精度No.6(中央)
        public float ShorttimelimitTSDMaxAccuracy { get; set; } // 設定値変動時の動作精度No.6(最大)
        /// <summary>
        /// An int switch state that sits alongside two Ii candidate lists, one for INST and one for
        /// MCR.
        /// </summary>
        public int INSTMCRInitial { get; set; } // I0 = -1, I1 = 0, I2 = 1, I３ = 2, I4 = 3, I5 = 4                  // INST/MCR切替初期値
        public string InstantaneousCurrentIiINSTCandidate { get; set; } // Ii候補(INST使用時)
        public string InstantaneousCurrentIiMCRCandidate { get; set; } // Ii候補(MCR使用時)
        public string InstantaneousCurrentIiInitial { get; set; } // Ii初期値
        public float InstantaneousCurrentIiMinAccuracy { get; set; } // 設定値変動時の動作精度No.7(最小)
        public float InstantaneousCurrentIiCenterAccuracy { get; set; } // 設定値変動時の動作精度No.7(中央)
        public float InstantaneousCurrentIiMaxAccuracy { get; set; } // 設定値変動時の動作精度No.7(最大)
        /// <summary>
        /// Filled from the instMaxTime argument, so the name used at the call site differs from
        /// this property name.
        /// </summary>
        public float MaxInterruptionTime { get; set; } // 遮断時限
        public int InitialvalueOfI6TSetting { get; set; } // I6T-Setting初期値              // 0 : I6sOff, 1: I6sOn

        /// <summary>
        /// Takes 51 positional parameters, one for each of the 51 properties above and in the same
        /// order. Long runs of adjacent floats and strings share a type, so swapping two of them
        /// still compiles and silently puts the wrong value in the wrong property.
        /// </summary>
        public ClsCurveParamTableInfo(string modelType, string tearOffRelay, string inValues, string inDefault,
            string irValues, string irDefault, float irMinValue, float irMaxValue, float irIncrement, float irMinFactor,
            float irMidFactor, float irMaxFactor, string iuValues, string iuDefault, float iuMinFactor,
            float iuMidFactor, float iuMaxFactor, string iLValues, string iLDefault, float iLMinFactor,
            float iLMidFactor, float iLMaxFactor, string tLValues, string tL2Values, string tLDefault,
            float tLMinFactor, float tLMidFactor, float tLMaxFactor, string aLValues, string aLDefault, string isdValues,
            string isdDefault, float isdMinFactor, float isdMidFactor, float isdMaxFactor, int i2TDefault, string tsdI2tOnValues, string tsdI2tOffValues, string tsdDefault,
            float tsdMinFactor, float tsdMidFactor, float tsdMaxFactor, int instMcrType, string iiInstValues, string iiMcrValues,
            string iiDefault, float iiMinFactor, float iiMidFactor, float iiMaxFactor, float instMaxTime, int i6TDefault)
        {
            ModelType = modelType;
            TearOffRelay = tearOffRelay;
            RatedCurrentInCandidate = inValues;
            RatedCurrentInInitial = inDefault;
            RatedCurrentSettingIrCandidate = irValues;
            RatedCurrentSettingIrInitial = irDefault;
            RatedCurrentSettingIrMin = irMinValue;
            RatedCurrentSettingIrMax = irMaxValue;
            // The irIncrement argument becomes the Variation property, and the Factor arguments
            // below become the Accuracy properties.
            RatedCurrentSettingIrVariation = irIncrement;
            RatedCurrentSettingIrVariationMinAccuracy = irMinFactor;
            RatedCurrentSettingIrVariationCenterAccuracy = irMidFactor;
            RatedCurrentSettingIrVariationMaxAccuracy = irMaxFactor;
            ContinuousEnergizingCurrentIuCandidate = iuValues;
            ContinuousEnergizingCurrentIuInitial = iuDefault;
            ContinuousEnergizingCurrentIuMinAccuracy = iuMinFactor;
            ContinuousEnergizingCurrentIuCenterAccuracy = iuMidFactor;
            ContinuousEnergizingCurrentIuMaxAccuracy = iuMaxFactor;
            LongtermCurrentILCandidate = iLValues;
            LongtermCurrentILInitial = iLDefault;
            LongtermCurrentILMinAccuracy = iLMinFactor;
            LongtermCurrentILCenterAccuracy = iLMidFactor;
            LongtermCurrentILMaxAccuracy = iLMaxFactor;
            LonglimitTimeTLCandidate = tLValues;
            // tL2Values lies between the TL candidates and the TL initial value in the parameter
            // list, matching the property order above.
            Operating125pTimeTL2 = tL2Values;
            LonglimitTimeTLInitial = tLDefault;
            LonglimitTimeTLMinAccuracy = tLMinFactor;
            LonglimitTimeTLCenterAccuracy = tLMidFactor;
            LonglimitTimeTLMaxAccuracy = tLMaxFactor;
            LongtimeCurveSettingaCandidate = aLValues;
            LongtimeCurveSettingaInitial = aLDefault;
            ShorttimeCurrentISDCandidate = isdValues;
            ShorttimeCurrentISDInitial = isdDefault;
            ShorttimeCurrentISDMinAccuracy = isdMinFactor;
            ShorttimeCurrentISDCenterAccuracy = isdMidFactor;
            ShorttimeCurrentISDMaxAccuracy = isdMaxFactor;
            // Copied unchecked, so values outside the documented 0 and 1 are kept as is.
            InitialValueOfI2TSetting = i2TDefault;
            ShorttimelimitTSDI2tOnCandidate = tsdI2tOnValues;
            ShorttimelimitTSDI2tOffCandidate = tsdI2tOffValues;
            ShorttimelimitTSDInitial = tsdDefault;
            ShorttimelimitTSDMinAccuracy = tsdMinFactor;
            ShorttimelimitTSDCenterAccuracy = tsdMidFactor;
            ShorttimelimitTSDMaxAccuracy = tsdMaxFactor;
            // Copied unchecked, so values outside the documented range are kept as is.
            INSTMCRInitial = instMcrType;
            InstantaneousCurrentIiINSTCandidate = iiInstValues;
            InstantaneousCurrentIiMCRCandidate = iiMcrValues;
            InstantaneousCurrentIiInitial = iiDefault;
            InstantaneousCurrentIiMinAccuracy = iiMinFactor;
            InstantaneousCurrentIiCenterAccuracy = iiMidFactor;
            InstantaneousCurrentIiMaxAccuracy = iiMaxFactor;
            MaxInterruptionTime = instMaxTime;
            // Last of the 51 assignments, and the only place the I6T initial value is set during
            // construction.
            InitialvalueOfI6TSetting = i6TDefault;
        }
    }

    /// <summary>
    /// ケーブルテーブル情報管理クラス
    /// </summary>
    public class ClsCableCarryingCapaTableInfo
    {
        public string AccessId { get; set; } // 使用しない
        public float SectionalArea { get; set; } // 使用しない
        public float AllowableCurrentCarryingCapacity { get; set; } // 使用しない


        /// <summary>
        /// Stores the three values as given, with no null check on accessId and no check that the
        /// area or capacity is positive.
        /// </summary>
        public ClsCableCarryingCapaTableInfo(string accessId, float sectionalArea,
                                             float allowableCurrentCarryingCapacity)
        {
            AccessId = accessId;
            SectionalArea = sectionalArea;
            AllowableCurrentCarryingCapacity = allowableCurrentCarryingCapacity;
        }
    }
}
