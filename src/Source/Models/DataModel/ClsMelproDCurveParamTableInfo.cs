/*
 * Holds the setting parameters for one model type: current transformer values, an OC4 pickup
 * group, an operation time multiplier group, time curve types, and three instantaneous groups
 * (OC3, OC2 and OC1), each with a current and a time. Numeric settings are kept as an initial
 * value, minimum, maximum, variation and decimal place count, while candidate lists are plain
 * strings. A row is either built empty and filled property by property, or built in one call
 * through the long constructor.
 */
namespace TelroVia.Source.Models.DataModel
{
    public class ClsMelproDCurveParamTableInfo
    {
        public string ModelType { get; set; }
        /// <summary>
        /// The CT secondary current is an integer, while the primary current candidates and the
        /// initial choice are kept as strings and are not parsed or checked here.
        /// </summary>
        public int CTSecondaryCurrent { get; set; }
        public string CTPrimaryCurrentCandidate { get; set; }
        public string CTPrimaryCurrentInitial { get; set; }
        /// <summary>
        /// An int setting leads the OC4 group and is held apart from the group's float range
        /// values; the same layout repeats for the OC3, OC2 and OC1 groups below.
        /// </summary>
        public int InitialvalueOC4PicupSetting{ get; set; }
        public float OC4PicupCurrentInitial { get; set; }
        public float OC4PicupCurrentMin { get; set; }
        public float OC4PicupCurrentMax { get; set; }
        public float OC4PicupCurrentVariation { get; set; }
        /// <summary>
        /// Each range ends with an integer count of decimal places; nothing in this class rounds
        /// the float values to that count.
        /// </summary>
        public int OC4PickupNumberOfDecimalPlace { get; set; }
        public float OperationTimeMultiplierInitial { get; set; }
        public float OperationTimeMultiplierMin { get; set; }
        public float OperationTimeMultiplierMax { get; set; }
        public float OperationTimeMultiplierVariation { get; set; }
        public int OperationTimeMultiplierNumberOfDecimalPlace { get; set; }
        /// <summary>
        /// The time curve type candidates and the initial value are strings, like the CT primary
        /// current pair, rather than numeric ranges.
        /// </summary>
        public string TimeCurveTypeCandidate { get; set; }
        public string TimeCurveTypeInitial { get; set; }
        /// <summary>
        /// The OC3 instantaneous group carries two ranges after its int setting, current first and
        /// then time, each with its own decimal place count.
        /// </summary>
        public int InitialvalueOC3InstSetting{ get; set; }
        public float OC3InstCurrentInitial { get; set; }
        public float OC3InstCurrentMin { get; set; }
        public float OC3InstCurrentMax { get; set; }
        public float OC3InstCurrentVariation { get; set; }
        public int OC3InstCurrentNumberOfDecimalPlace { get; set; }
        public float OC3InstTimeInitial { get; set; }
        public float OC3InstTimeMin { get; set; }
        public float OC3InstTimeMax { get; set; }
        public float OC3InstTimeVariation { get; set; }
        public int OC3InstTimeNumberOfDecimalPlace { get; set; }

        /// <summary>
        /// OC2 uses the same eleven-member layout as OC3: one int setting, five current members and
        /// five time members.
        /// </summary>
        public int InitialvalueOC2InstSetting{ get; set; }
        public float OC2InstCurrentInitial { get; set; }
        public float OC2InstCurrentMin { get; set; }
        public float OC2InstCurrentMax { get; set; }
        public float OC2InstCurrentVariation { get; set; }
        public int OC2InstCurrentNumberOfDecimalPlace { get; set; }
        public float OC2InstTimeInitial { get; set; }
        public float OC2InstTimeMin { get; set; }
        public float OC2InstTimeMax { get; set; }
        public float OC2InstTimeVariation { get; set; }
        public int OC2InstTimeNumberOfDecimalPlace { get; set; }
        /// <summary>
        /// OC1 repeats that layout once more and closes the list of groups, in the same order the
        /// full constructor takes them.
        /// </summary>
        public int InitialvalueOC1InstSetting { get; set; }
        public float OC1InstCurrentInitial { get; set; }
        public float OC1InstCurrentMin { get; set; }
        public float OC1InstCurrentMax { get; set; }
        public float OC1InstCurrentVariation { get; set; }
        public int OC1InstCurrentNumberOfDecimalPlace { get; set; }
        public float OC1InstTimeInitial { get; set; }
        public float OC1InstTimeMin { get; set; }
        public float OC1InstTimeMax { get; set; }
        public float OC1InstTimeVariation { get; set; }
        public int OC1InstTimeNumberOfDecimalPlace { get; set; }

        /// <summary>
        /// Leaves every string null and every number zero; callers using this constructor must
        /// assign each property they later read.
        /// </summary>
        public ClsMelproDCurveParamTableInfo()
        {
        }

        /// <summary>
        /// Takes one argument per property, in declaration order. Many neighbouring arguments share
        /// the float type, so swapping two of them, such as a minimum and a maximum, compiles
        /// without error and stores the values in the wrong properties. The decimal place
        /// parameters are mostly named in the plural while the properties are singular.
        /// </summary>
        public ClsMelproDCurveParamTableInfo(string modelType, int ctSecondaryCurrent, string ctPrimaryCurrentCandidate, string ctPrimaryCurrentInitial, int initialvalueOC4PicupSetting, float oc4PicupCurrentInitial, float oc4PicupCurrentMin, float oc4PicupCurrentMax, float oc4PicupCurrentVariation, int oc4PickupNumberOfDecimalPlace, float operationTimeMultiplierInitial, float operationTimeMultiplierMin, float operationTimeMultiplierMax, float operationTimeMultiplierVariation, int operationTimeMultiplierNumberOfDecimalPlaces, string timeCurveTypeCandidate, string timeCurveTypeInitial, int initialvalueOC3InstSetting, float oc3InstCurrentInitial, float oc3InstCurrentMin, float oc3InstCurrentMax, float oc3InstCurrentVariation, int oc3InstCurrentNumberOfDecimalPlaces, float oc3InstTimeInitial, float oc3InstTimeMin, float oc3InstTimeMax, float oc3InstTimeVariation, int oc3InstTimeNumberOfDecimalPlaces, int initialvalueOC2InstSetting, float oc2InstCurrentInitial, float oc2InstCurrentMin, float oc2InstCurrentMax, float oc2InstCurrentVariation, int oc2InstCurrentNumberOfDecimalPlaces, float oc2InstTimeInitial, float oc2InstTimeMin, float oc2InstTimeMax, float oc2InstTimeVariation, int oc2InstTimeNumberOfDecimalPlaces, int initialvalueOC1InstSetting, float oc1InstCurrentInitial, float oc1InstCurrentMin, float oc1InstCurrentMax, float oc1InstCurrentVariation, int oc1InstCurrentNumberOfDecimalPlaces, float oc1InstTimeInitial, float oc1InstTimeMin, float oc1InstTimeMax, float oc1InstTimeVariation, int oc1InstTimeNumberOfDecimalPlaces)
        {
            // Assignments follow the signature order one to one, so a new setting belongs at the
            // same position in the property list, the parameter list and this block.
            this.ModelType = modelType;
            this.CTSecondaryCurrent = ctSecondaryCurrent;
            this.CTPrimaryCurrentCandidate = ctPrimaryCurrentCandidate;
            this.CTPrimaryCurrentInitial = ctPrimaryCurrentInitial;
            this.InitialvalueOC4PicupSetting = initialvalueOC4PicupSetting;
            this.OC4PicupCurrentInitial = oc4PicupCurrentInitial;
            this.OC4PicupCurrentMin = oc4PicupCurrentMin;
            this.OC4PicupCurrentMax = oc4PicupCurrentMax;
            this.OC4PicupCurrentVariation = oc4PicupCurrentVariation;
            this.OC4PickupNumberOfDecimalPlace = oc4PickupNumberOfDecimalPlace;
            this.OperationTimeMultiplierInitial = operationTimeMultiplierInitial;
            this.OperationTimeMultiplierMin = operationTimeMultiplierMin;
            this.OperationTimeMultiplierMax = operationTimeMultiplierMax;
            this.OperationTimeMultiplierVariation = operationTimeMultiplierVariation;
            this.OperationTimeMultiplierNumberOfDecimalPlace = operationTimeMultiplierNumberOfDecimalPlaces;
            // Strings are stored as given, without any null or format check, so an empty or null
            // candidate list passes through unchanged.
            this.TimeCurveTypeCandidate = timeCurveTypeCandidate;
            this.TimeCurveTypeInitial = timeCurveTypeInitial;
            this.InitialvalueOC3InstSetting = initialvalueOC3InstSetting;
            this.OC3InstCurrentInitial = oc3InstCurrentInitial;
            this.OC3InstCurrentMin = oc3InstCurrentMin;
            this.OC3InstCurrentMax = oc3InstCurrentMax;
            this.OC3InstCurrentVariation = oc3InstCurrentVariation;
            this.OC3InstCurrentNumberOfDecimalPlace = oc3InstCurrentNumberOfDecimalPlaces;
            this.OC3InstTimeInitial = oc3InstTimeInitial;
            this.OC3InstTimeMin = oc3InstTimeMin;
            this.OC3InstTimeMax = oc3InstTimeMax;
            this.OC3InstTimeVariation = oc3InstTimeVariation;
            this.OC3InstTimeNumberOfDecimalPlace = oc3InstTimeNumberOfDecimalPlaces;
            this.InitialvalueOC2InstSetting = initialvalueOC2InstSetting;
            this.OC2InstCurrentInitial = oc2InstCurrentInitial;
            this.OC2InstCurrentMin = oc2InstCurrentMin;
            this.OC2InstCurrentMax = oc2InstCurrentMax;
            this.OC2InstCurrentVariation = oc2InstCurrentVariation;
            this.OC2InstCurrentNumberOfDecimalPlace = oc2InstCurrentNumberOfDecimalPlaces;
            this.OC2InstTimeInitial = oc2InstTimeInitial;
            this.OC2InstTimeMin = oc2InstTimeMin;
            this.OC2InstTimeMax = oc2InstTimeMax;
            this.OC2InstTimeVariation = oc2InstTimeVariation;
            this.OC2InstTimeNumberOfDecimalPlace = oc2InstTimeNumberOfDecimalPlaces;
            this.InitialvalueOC1InstSetting = initialvalueOC1InstSetting;
            this.OC1InstCurrentInitial = oc1InstCurrentInitial;
            this.OC1InstCurrentMin = oc1InstCurrentMin;
            this.OC1InstCurrentMax = oc1InstCurrentMax;
            this.OC1InstCurrentVariation = oc1InstCurrentVariation;
            this.OC1InstCurrentNumberOfDecimalPlace = oc1InstCurrentNumberOfDecimalPlaces;
            this.OC1InstTimeInitial = oc1InstTimeInitial;
            this.OC1InstTimeMin = oc1InstTimeMin;
            this.OC1InstTimeMax = oc1InstTimeMax;
            this.OC1InstTimeVariation = oc1InstTimeVariation;
            // No range is validated here: a minimum above its maximum, or a negative decimal place
            // count, is stored as given.
            this.OC1InstTimeNumberOfDecimalPlace = oc1InstTimeNumberOfDecimalPlaces;
        }
    }
}
