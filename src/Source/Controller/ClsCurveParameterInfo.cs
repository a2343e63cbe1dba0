/*
 * Holds one model's setting table as the constructor receives it. Delimited text lines become
 * candidate lists by splitting on '-', and float limits and accuracy factors become doubles by
 * going through their printed text and a decimal. Initial values and identifiers are copied
 * unchanged. The class only stores data: after construction nothing is recomputed, and the
 * constructor performs no validation of its own.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Controller
{
    public class ClsCurveParameterInfo
    {

        /// <summary>
        /// 複数の候補値を文字列1行に並べる際の区切り文字
        /// </summary>
        private const char C_VALUES_CANDIDATE_SEPARATOR = '-';


        /// <summary>
        /// The model type and tear-off relay strings are stored exactly as passed, with no check.
        /// </summary>
        public string ModelType { get; set; }

        public string TearOffRelay { get; set; }

        /// <summary>
        /// Each setting keeps a list of allowed values, split from one text line, and an initial
        /// value kept as its raw string. Nothing checks that the initial value appears in the list.
        /// </summary>
        public List<string> RatedCurrentInCandidate { get; set; }
        public string RatedCurrentInInitial { get; set; }

        public List<string> RatedCurrentSettingIrCandidate { get; set; }
        public string RatedCurrentSettingIrInitial { get; set; }
        /// <summary>
        /// Min, Max and Variation are filled from irMinValue, irMaxValue and irIncrement. Nothing
        /// here checks that Min is below Max or that the step is positive.
        /// </summary>
        public double RatedCurrentSettingIrMin { get; set; }
        public double RatedCurrentSettingIrMax { get; set; }
        public double RatedCurrentSettingIrVariation { get; set; }
        /// <summary>
        /// The three accuracy values are filled from irMinFactor, irMidFactor and irMaxFactor.
        /// Every later accuracy group follows the same Min, Mid, Max to Min, Center, Max mapping.
        /// </summary>
        public double RatedCurrentSettingIrVariationMinAccuracy { get; set; }
        public double RatedCurrentSettingIrVariationCenterAccuracy { get; set; }
        public double RatedCurrentSettingIrVariationMaxAccuracy { get; set; }

        public List<string> ContinuousEnergizingCurrentIuCandidate { get; set; }
        public string ContinuousEnergizingCurrentIuInitial { get; set; }
        public double ContinuousEnergizingCurrentIuMinAccuracy { get; set; }
        public double ContinuousEnergizingCurrentIuCenterAccuracy { get; set; }
        public double ContinuousEnergizingCurrentIuMaxAccuracy { get; set; }
        public List<string> LongtermCurrentILCandidate { get; set; }
        public string LongtermCurrentILInitial { get; set; }
        public double LongtermCurrentILMinAccuracy { get; set; }
        public double LongtermCurrentILCenterAccuracy { get; set; }
        public double LongtermCurrentILMaxAccuracy { get; set; }

        public List<string> LonglimitTimeTLCandidate { get; set; }
        /// <summary>
        /// This second time list is filled from tL2Values. Unlike the other lists, it has no
        /// matching initial-value property.
        /// </summary>
        public List<string> Operating125pTimeTL2 { get; set; }
        public string LonglimitTimeTLInitial { get; set; }
        public double LonglimitTimeTLMinAccuracy { get; set; }
        public double LonglimitTimeTLCenterAccuracy { get; set; }
        public double LonglimitTimeTLMaxAccuracy { get; set; }
        /// <summary>
        /// The aL setting has candidates and an initial value but no accuracy factors.
        /// </summary>
        public List<string> LongtimeCurveSettingaCandidate { get; set; }
        public string LongtimeCurveSettingaInitial { get; set; }

        public List<string> ShorttimeCurrentISDCandidate { get; set; }
        public string ShorttimeCurrentISDInitial { get; set; }
        public double ShorttimeCurrentISDMinAccuracy { get; set; }
        public double ShorttimeCurrentISDCenterAccuracy { get; set; }
        public double ShorttimeCurrentISDMaxAccuracy { get; set; }
        /// <summary>
        /// The I2t and I6t initial settings and the INST/MCR type are integers copied as passed,
        /// unlike the string initial values of the other settings.
        /// </summary>
        public int InitialValueOfI2TSetting { get; set; }

        /// <summary>
        /// There are two TSD candidate lists, from tsdI2tOnValues and tsdI2tOffValues, but one
        /// shared initial value and one set of accuracy factors serve both.
        /// </summary>
        public List<string> ShorttimelimitTSDI2tOnCandidate { get; set; }
        public List<string> ShorttimelimitTSDI2tOffCandidate { get; set; }
        public string ShorttimelimitTSDInitial { get; set; }
        public double ShorttimelimitTSDMinAccuracy { get; set; }
        public double ShorttimelimitTSDCenterAccuracy { get; set; }
        public double ShorttimelimitTSDMaxAccuracy { get; set; }
        public int INSTMCRInitial { get; set; }

        /// <summary>
        /// Likewise, the instantaneous current has separate INST and MCR candidate lists but one
        /// initial value and one accuracy set.
        /// </summary>
        public List<string> InstantaneousCurrentIiINSTCandidate { get; set; }
        public List<string> InstantaneousCurrentIiMCRCandidate { get; set; }
        public string InstantaneousCurrentIiInitial { get; set; }
        public double InstantaneousCurrentIiMinAccuracy { get; set; }
        public double InstantaneousCurrentIiCenterAccuracy { get; set; }
        public double InstantaneousCurrentIiMaxAccuracy { get; set; }
        /// <summary>
        /// Filled from instMaxTime and converted like the other floats.
        /// </summary>
        public double MaxInterruptionTime { get; set; }
        public int InitialvalueOfI6TSetting { get; set; }


        /// <summary>
        /// Parameters map to properties in the order the properties are declared. Every float goes
        /// through ConvertFloatToDouble, and every delimited string goes through
        /// CreateValuesCandidate.
        /// </summary>
        public ClsCurveParameterInfo(string modelType, string tearOffRelay, string inValues, string inDefault, string irValues, string irDefault, float irMinValue,
            float irMaxValue, float irIncrement, float irMinFactor, float irMidFactor, float irMaxFactor, string iuValues, string iuDefault, float iuMinFactor, float iuMidFactor,
            float iuMaxFactor, string iLValues, string iLDefault, float iLMinFactor, float iLMidFactor, float iLMaxFactor, string tLValues, string tL2Values, string tLDefault, float tLMinFactor, float tLMidFactor,
            float tLMaxFactor, string aLValues, string aLDefault, string isdValues, string isdDefault, float isdMinFactor, float isdMidFactor,
            float isdMaxFactor, int i2TDefault, string tsdI2tOnValues, string tsdI2tOffValues, string tsdDefault, float tsdMinFactor, float tsdMidFactor, float tsdMaxFactor, int instMcrType, string iiInstValues,
            string iiMcrValues, string iiDefault, float iiMinFactor, float iiMidFactor, float iiMaxFactor, float instMaxTime, int i6TDefault)
        {

            ModelType = modelType;
            TearOffRelay = tearOffRelay;

            // CreateValuesCandidate never returns null, so every candidate list is non-null after
            // construction, even when its source string is null or blank.
            RatedCurrentInCandidate = CreateValuesCandidate(inValues);
            RatedCurrentInInitial = inDefault;

            RatedCurrentSettingIrCandidate = CreateValuesCandidate(irValues);
            RatedCurrentSettingIrInitial = irDefault;
            RatedCurrentSettingIrMin = ConvertFloatToDouble(irMinValue);
            RatedCurrentSettingIrMax = ConvertFloatToDouble(irMaxValue);
            RatedCurrentSettingIrVariation = ConvertFloatToDouble(irIncrement);
            RatedCurrentSettingIrVariationMinAccuracy = ConvertFloatToDouble(irMinFactor);
            RatedCurrentSettingIrVariationCenterAccuracy = ConvertFloatToDouble(irMidFactor);
            RatedCurrentSettingIrVariationMaxAccuracy = ConvertFloatToDouble(irMaxFactor);

            ContinuousEnergizingCurrentIuCandidate = CreateValuesCandidate(iuValues);
            ContinuousEnergizingCurrentIuInitial = iuDefault;
            ContinuousEnergizingCurrentIuMinAccuracy = ConvertFloatToDouble(iuMinFactor);
            ContinuousEnergizingCurrentIuCenterAccuracy = ConvertFloatToDouble(iuMidFactor);
            ContinuousEnergizingCurrentIuMaxAccuracy = ConvertFloatToDouble(iuMaxFactor);

            LongtermCurrentILCandidate = CreateValuesCandidate(iLValues);
            LongtermCurrentILInitial = iLDefault;
            LongtermCurrentILMinAccuracy = ConvertFloatToDouble(iLMinFactor);
            LongtermCurrentILCenterAccuracy = ConvertFloatToDouble(iLMidFactor);
            LongtermCurrentILMaxAccuracy = ConvertFloatToDouble(iLMaxFactor);

            LonglimitTimeTLCandidate = CreateValuesCandidate(tLValues);
            // Unlike its neighbours, this list is stored without a paired initial value; tLDefault
            // belongs to the TL candidates.
            Operating125pTimeTL2 = CreateValuesCandidate(tL2Values);
            LonglimitTimeTLInitial = tLDefault;
            LonglimitTimeTLMinAccuracy = ConvertFloatToDouble(tLMinFactor);
            LonglimitTimeTLCenterAccuracy = ConvertFloatToDouble(tLMidFactor);
            LonglimitTimeTLMaxAccuracy = ConvertFloatToDouble(tLMaxFactor);
            LongtimeCurveSettingaCandidate = CreateValuesCandidate(aLValues);
            LongtimeCurveSettingaInitial = aLDefault;

            ShorttimeCurrentISDCandidate = CreateValuesCandidate(isdValues);
            ShorttimeCurrentISDInitial = isdDefault;
            ShorttimeCurrentISDMinAccuracy = ConvertFloatToDouble(isdMinFactor);
            ShorttimeCurrentISDCenterAccuracy = ConvertFloatToDouble(isdMidFactor);
            ShorttimeCurrentISDMaxAccuracy = ConvertFloatToDouble(isdMaxFactor);
            InitialValueOfI2TSetting = i2TDefault;

            ShorttimelimitTSDI2tOnCandidate = CreateValuesCandidate(tsdI2tOnValues);
            ShorttimelimitTSDI2tOffCandidate = CreateValuesCandidate(tsdI2tOffValues);
            ShorttimelimitTSDInitial = tsdDefault;
            ShorttimelimitTSDMinAccuracy = ConvertFloatToDouble(tsdMinFactor);
            ShorttimelimitTSDCenterAccuracy = ConvertFloatToDouble(tsdMidFactor);
            ShorttimelimitTSDMaxAccuracy = ConvertFloatToDouble(tsdMaxFactor);
            // Integer codes are stored without any range check.
            INSTMCRInitial = instMcrType;

            InstantaneousCurrentIiINSTCandidate = CreateValuesCandidate(iiInstValues);
            InstantaneousCurrentIiMCRCandidate = CreateValuesCandidate(iiMcrValues);
            InstantaneousCurrentIiInitial = iiDefault;
            InstantaneousCurrentIiMinAccuracy = ConvertFloatToDouble(iiMinFactor);
            InstantaneousCurrentIiCenterAccuracy = ConvertFloatToDouble(iiMidFactor);
            InstantaneousCurrentIiMaxAccuracy = ConvertFloatToDouble(iiMaxFactor);
            MaxInterruptionTime = ConvertFloatToDouble(instMaxTime);
            InitialvalueOfI6TSetting = i6TDefault;
        }


        /// <summary>
        /// Splits on '-' only, with no trimming and no removal of empty entries. For example,
        /// "10-20-30" gives three items, "10--20" gives "10", "" and "20", and a trailing '-' adds
        /// a final empty string.
        /// </summary>
        private List<string> CreateValuesCandidate(string srcData)
        {
            List<string> valuesCandidate = new List<string>();

            // Null, empty or all-whitespace input yields an empty list rather than a list holding
            // one blank item.
            if (!string.IsNullOrWhiteSpace(srcData))
            {
                valuesCandidate.AddRange(srcData.Split(C_VALUES_CANDIDATE_SEPARATOR));
            }

            return valuesCandidate;
        }

        private double ConvertFloatToDouble(float floatValue)
        {
            // The float is formatted with ToString, and that text is passed to
            // ClsCalculation.ToDecimal before the cast to double. The value therefore goes through
            // its printed text rather than a direct widening cast, which for 0.1f would give
            // 0.100000001490116. float.ToString follows the current culture, so the separator in
            // that text depends on it.
            return (double) ClsCalculation.ToDecimal(floatValue.ToString());
        }
    }

}
