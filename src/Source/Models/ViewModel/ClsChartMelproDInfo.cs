using System;
using System.Collections.Generic;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Class to manage the data required to draw a protective relay chart for general purpose overcurrent relays
    /// </summary>
    public class ClsChartMelproDInfo : ClsChartParameterInfo
    {
        /// <summary>
        /// OC4 primary current setting value
        /// </summary>
        public string CTPrimaryCurrent
        {
            set
            {
                // Setters are write-only and look up the property built by the constructor; if no
                // property with this ID exists the value is silently dropped.
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC4 primary current candidate values
        /// </summary>
        public List<string> CTPrimaryCurrentCandidate
        {
            // The property keeps no copy of the list; candidates are rebuilt through
            // CreateNumCandidateList on every set, replacing any earlier ones.
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT);
                // Null is passed as the second argument, and the result replaces the whole
                // candidate list rather than merging with it.
                if (found != null) { found.Candidates = CreateNumCandidateList(value, null); }
            }
        }

        /// <summary>
        /// OC4 PicupSetting value.
        /// </summary>
        public string OC4PicupSetting
        {
            set
            {
                // The on/off setting and the pickup current are separate properties, so toggling
                // this does not change the current, its limits or its format.
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_SETTEING);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC4 PicupCurrent value.
        /// </summary>
        public string OC4PicupCurrent
        {
            set
            {
                // Value, limits, increment and display format of the pickup current all live on
                // one property object, so each setter here overwrites only its own field.
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC4 PicupCurrent minimum value.
        /// </summary>
        public string OC4PicupCurrentMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC4 PicupCurrent maximum value.
        /// </summary>
        public string OC4PicupCurrentMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT);
                // Min, max and increment are stored as strings with no check that min does not
                // exceed max or that the value lies within them.
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC4 PicupCurrent increment value.
        /// </summary>
        public string OC4PicupCurrentVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT);
                // The increment is stored as given; nothing here rejects zero or a negative step.
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC4 PicupCurrent display format.
        /// </summary>
        public string OC4PickupDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT);
                // The display format is not passed to the constructor, so it stays empty until
                // this setter is called.
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC3 InitialvalueOC3InstSetting value.
        /// </summary>
        public string InitialvalueOC3InstSetting
        {
            set
            {
                // The OC3, OC2 and OC1 stages each repeat the same pattern: an on/off setting, an
                // instantaneous current and an instantaneous time, each on its own property ID.
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_SETTING);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC3 InstCurrent initial value.
        /// </summary>
        public string OC3InstCurrentInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT);
                // Despite the "Initial" name, this overwrites the current value, not just a
                // starting value.
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC3 InstCurrent minimum value.
        /// </summary>
        public string OC3InstCurrentMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC3 InstCurrent maximum value.
        /// </summary>
        public string OC3InstCurrentMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC3 InstCurrent increment value.
        /// </summary>
        public string OC3InstCurrentVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC3 InstCurrent display format.
        /// </summary>
        public string OC3InstCurrentDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC3 inst time initial value.
        /// </summary>
        public string OC3InstTimeInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME);
                // The time stage uses a separate property ID from the current stage, so its limits
                // and format are independent.
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC3 inst time minimum value.
        /// </summary>
        public string OC3InstTimeMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC3 inst time maximum value.
        /// </summary>
        public string OC3InstTimeMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC3 inst time increment value.
        /// </summary>
        public string OC3InstTimeVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC3 inst time display format.
        /// </summary>
        public string OC3InstTimeDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC2 InitialvalueOC2InstSetting value.
        /// </summary>
        public string InitialvalueOC2InstSetting
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_SETTING);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC2 InstCurrent initial value.
        /// </summary>
        public string OC2InstCurrentInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC2 InstCurrent minimum value.
        /// </summary>
        public string OC2InstCurrentMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC2 InstCurrent maximum value.
        /// </summary>
        public string OC2InstCurrentMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC2 InstCurrent increment value.
        /// </summary>
        public string OC2InstCurrentVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC2 InstCurrent display format.
        /// </summary>
        public string OC2InstCurrentDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC2 inst time initial value.
        /// </summary>
        public string OC2InstTimeInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC2 inst time minimum value.
        /// </summary>
        public string OC2InstTimeMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC2 inst time maximum value.
        /// </summary>
        public string OC2InstTimeMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC2 inst time increment value.
        /// </summary>
        public string OC2InstTimeVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC2 inst time display format.
        /// </summary>
        public string OC2InstTimeDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC1 InitialvalueOC1InstSetting value.
        /// </summary>
        public string InitialvalueOC1InstSetting
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_SETTING);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC1 InstCurrent initial value.
        /// </summary>
        public string OC1InstCurrentInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC1 InstCurrent minimum value.
        /// </summary>
        public string OC1InstCurrentMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC1 InstCurrent maximum value.
        /// </summary>
        public string OC1InstCurrentMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC1 InstCurrent increment value.
        /// </summary>
        public string OC1InstCurrentVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC1 InstCurrent display format.
        /// </summary>
        public string OC1InstCurrentDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC1 inst time initial value.
        /// </summary>
        public string OC1InstTimeInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME);
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC1 inst time minimum value.
        /// </summary>
        public string OC1InstTimeMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC1 inst time maximum value.
        /// </summary>
        public string OC1InstTimeMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC1 inst time increment value.
        /// </summary>
        public string OC1InstTimeVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC1 inst time display format.
        /// </summary>
        public string OC1InstTimeDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC4 operation time multiplier initial value.
        /// </summary>
        public string OperationTimeMultiplierInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER);
                // The multiplier value is written as a string; the limits set below are not
                // applied to it here.
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC4 operation time multiplier minimum value.
        /// </summary>
        public string OperationTimeMultiplierMin
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER);
                if (found != null) { found.MinValue = value; }
            }
        }
        /// <summary>
        /// OC4 operation time multiplier maximum value.
        /// </summary>
        public string OperationTimeMultiplierMax
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER);
                if (found != null) { found.MaxValue = value; }
            }
        }
        /// <summary>
        /// OC4 operation time multiplier increment value.
        /// </summary>
        public string OperationTimeMultiplierVariation
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER);
                if (found != null) { found.IncrementValue = value; }
            }
        }
        /// <summary>
        /// OC4 operation time multiplier display format.
        /// </summary>
        public string OperationTimeMultiplierDisplayFormat
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER);
                if (found != null) { found.DisplayFormat = value; }
            }
        }

        /// <summary>
        /// OC4 curve type initial value.
        /// </summary>
        public string TimeCurveTypeInitial
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE);
                // The curve type value is stored as given, with no check that it appears among the
                // candidates.
                if (found != null) { found.Value = value; }
            }
        }
        /// <summary>
        /// OC4 curve type candidate values.
        /// </summary>
        public List<string> TimeCurveTypeCandidate
        {
            set
            {
                ClsChartParameterPropertyInfo found = GetProperty(E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE);
                // This goes through CreateNumCandidateList, unlike the constructor, which builds
                // curve candidates with Text equal to Value; the two paths may therefore give
                // different candidate text.
                if (found != null) { found.Candidates = CreateNumCandidateList(value, null); }
            }
        }

        #region Public Method

        /// <summary>
        /// Set the parameters for displaying a Protective relay chart for general purpose overcurrent relays.
        /// </summary>
        /// <param name="CTPrimaryCurrent">Initial value of CT primary current.</param>
        /// <param name="CTPrimaryCurrentCandidate">List of candidate values for CT primary current.</param>
        /// <param name="CTSecondaryCurrent">CT secondary current.</param>
        /// <param name="OC4PicupSetting">OC4 PicupSetting value.</param>
        /// <param name="OC4PicupCurrent">OC4 PicupCurrent value.</param>
        /// <param name="OC4PicupCurrentMin">OC4 PicupCurrent minimum value.</param>
        /// <param name="OC4PicupCurrentMax">OC4 PicupCurrent maximum value.</param>
        /// <param name="OC4PicupCurrentVariation">OC4 PicupCurrent increment value</param>
        /// <param name="OperationTimeMultiplier">Initial value of time multiplier.</param>
        /// <param name="OperationTimeMultiplierMin">OC4 operation time multiplier minimum value.</param>
        /// <param name="OperationTimeMultiplierMax">OC4 operation time multiplier maximum value.</param>
        /// <param name="OperationTimeMultiplierVariation">OC4 operation time multiplier increment value.</param>
        /// <param name="TimeCurveType">Current curve type IEC:1.0=TMS,IEC:4=TMS,IEC:5=TD.</param>
        /// <param name="TimeCurveTypeCandidate">List of candidate values for Current curve type.</param>
        /// <param name="OC3InstSetting">OC3 InitialvalueOC3InstSetting value.</param>
        /// <param name="OC3InstCurrent">Initial value of OC3 InstCurrent.</param>
        /// <param name="OC3InstCurrentMin">OC3 InstCurrent minimum value.</param>
        /// <param name="OC3InstCurrentMax">OC3 InstCurrent maximum value.</param>
        /// <param name="OC3InstCurrentVariation">OC3 InstCurrent increment value.</param>
        /// <param name="OC3InstTime">OC3 inst_time Initial value.</param>
        /// <param name="OC3InstTimeMin">OC3 inst_time minimum value.</param>
        /// <param name="OC3InstTimeMax">OC3 inst_time maximum value.</param>
        /// <param name="OC3InstTimeVariation">OC3 inst_time increment value.</param>
        /// <param name="OC2InstSetting">OC2 InitialvalueOC2InstSetting value.</param>
        /// <param name="OC2InstCurrent">OC2 InstCurrent initial value.</param>
        /// <param name="OC2InstCurrentMin">OC2 InstCurrent minimum value.</param>
        /// <param name="OC2InstCurrentMax">OC2 InstCurrent maximum value.</param>
        /// <param name="OC2InstCurrentVariation">OC2 InstCurrent increment value.</param>
        /// <param name="OC2InstTime">OC2 inst time initial value.</param>
        /// <param name="OC2InstTimeMin">OC2 inst time minimum value.</param>
        /// <param name="OC2InstTimeMax">OC2 inst time maximum value.</param>
        /// <param name="OC2InstTimeVariation">OC2 inst time increment value.</param>
        /// <param name="OC1InstSetting">OC1 InitialvalueOC1InstSetting value.</param>
        /// <param name="OC1InstCurrent">OC1 InstCurrent initial value.</param>
        /// <param name="OC1InstCurrentMin">OC1 InstCurrent minimum value.</param>
        /// <param name="OC1InstCurrentMax">OC1 InstCurrent maximum value.</param>
        /// <param name="OC1InstCurrentVariation">OC1 InstCurrent increment value.</param>
        /// <param name="OC1InstTime">OC1 inst time initial value.</param>
        /// <param name="OC1InstTimeMin">OC1 inst time minimum value.</param>
        /// <param name="OC1InstTimeMax">OC1 inst time maximum value.</param>
        /// <param name="OC1InstTimeVariation">OC1 inst time increment value.</param>
        public ClsChartMelproDInfo(string CTPrimaryCurrent, List<string> CTPrimaryCurrentCandidate, string CTSecondaryCurrent, string OC4PicupSetting, string OC4PicupCurrent, string OC4PicupCurrentMin, string OC4PicupCurrentMax, string OC4PicupCurrentVariation, string OperationTimeMultiplier, string OperationTimeMultiplierMin, string OperationTimeMultiplierMax, string OperationTimeMultiplierVariation, string TimeCurveType, List<string> TimeCurveTypeCandidate, string OC3InstSetting, string OC3InstCurrent, string OC3InstCurrentMin, string OC3InstCurrentMax, string OC3InstCurrentVariation, string OC3InstTime, string OC3InstTimeMin, string OC3InstTimeMax, string OC3InstTimeVariation, string OC2InstSetting, string OC2InstCurrent, string OC2InstCurrentMin, string OC2InstCurrentMax, string OC2InstCurrentVariation, string OC2InstTime, string OC2InstTimeMin, string OC2InstTimeMax, string OC2InstTimeVariation, string OC1InstSetting, string OC1InstCurrent, string OC1InstCurrentMin, string OC1InstCurrentMax, string OC1InstCurrentVariation, string OC1InstTime, string OC1InstTimeMin, string OC1InstTimeMax, string OC1InstTimeVariation)
        {
            // Properties are cleared first so repeated construction cannot leave stale entries;
            // every setter depends on the properties added below.
            ClearProperties();
            // The string IDs name display captions and must stay paired with their property IDs.
            CreateComboboxNumParam(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT, E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW, "ID0101166", CTPrimaryCurrent, CTPrimaryCurrentCandidate);
            // Secondary current is only a label, so no setter exists for it and it cannot be
            // edited.
            CreateLabelParam(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT, "ID0101167", CTSecondaryCurrent);
            CreateSettingOnOffParam(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_SETTEING, "ID0101168", OC4PicupSetting);
            // Stage currents use next and previous buttons while stage times use up and down
            // buttons.
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC4_PICUP_CURRENT, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW, "ID0101169", OC4PicupCurrent, OC4PicupCurrentMin, OC4PicupCurrentMax, OC4PicupCurrentVariation);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN, "ID0101170", OperationTimeMultiplier, OperationTimeMultiplierMin, OperationTimeMultiplierMax, OperationTimeMultiplierVariation);
            // The curve type is built by the local helper rather than CreateComboboxNumParam, so
            // candidate text equals the raw value.
            CreateCurveTypeCombobox(TimeCurveType, TimeCurveTypeCandidate);

            // Each stage is added as on/off, then current, then time; this order of adding may set
            // the order of display.
            CreateSettingOnOffParam(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_SETTING, "ID0101172", OC3InstSetting);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_CURRENT, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW, "ID0101173", OC3InstCurrent, OC3InstCurrentMin, OC3InstCurrentMax, OC3InstCurrentVariation);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC3_INST_TIME, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN, "ID0101174", OC3InstTime, OC3InstTimeMin, OC3InstTimeMax, OC3InstTimeVariation);

            CreateSettingOnOffParam(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_SETTING, "ID0101175", OC2InstSetting);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_CURRENT, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW, "ID0101176", OC2InstCurrent, OC2InstCurrentMin, OC2InstCurrentMax, OC2InstCurrentVariation);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC2_INST_TIME, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN, "ID0101177", OC2InstTime, OC2InstTimeMin, OC2InstTimeMax, OC2InstTimeVariation);

            CreateSettingOnOffParam(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_SETTING, "ID0101178", OC1InstSetting);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_CURRENT, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_NEXT_PREVIEW, "ID0101179", OC1InstCurrent, OC1InstCurrentMin, OC1InstCurrentMax, OC1InstCurrentVariation);
            CreateTextboxParam(E_CHART_PARAMETER_TYPES_ID.E_OC1_INST_TIME, E_CHART_PROPERTY_CONTROL_TYPE.E_TEXTBOX_TYPE_WITH_UP_DOWN, "ID0101180", OC1InstTime, OC1InstTimeMin, OC1InstTimeMax, OC1InstTimeVariation);

            // This runs last so the line properties are added after all relay settings.
            AddLinePropertiesWithoutBand();
        }
        #endregion Public Method

        #region Private Method
        /// <summary>
        /// Set the parameters for creating combobox
        /// </summary>
        /// <param name="targetValue">Target value</param>
        /// <param name="candidateList">List of candidate values</param>
        private void CreateCurveTypeCombobox(string targetValue, List<string> candidateList)
        {
            ClsChartParameterPropertyInfo parameter = new ClsChartParameterPropertyInfo();
            parameter.ID = E_CHART_PARAMETER_TYPES_ID.E_TIME_CURVE_TYPE;
            parameter.Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITHOUT_BUTTON;
            parameter.StringsID = "ID0101171";
            // The list is replaced before the null check, so the early return leaves an empty
            // candidate list on an unregistered parameter.
            parameter.Candidates = new List<ClsChartCandidate>();
            // When the candidate list is null the parameter is never added, so the curve type
            // property does not exist and the TimeCurveType setters do nothing.
            if (candidateList == null) { return; }
            string Text = string.Empty;
            foreach (string i in candidateList)
            {
                Text = i;
                // Duplicate candidate strings are kept here, but GetCandidateList throws on
                // duplicate values.
                parameter.Candidates.Add(new ClsChartCandidate { Text = Text, Value = i });
            }
            
            // A null target value is stored as an empty string so Value is never null.
            if (string.IsNullOrEmpty(targetValue))
            {
                //// When target data does not exist
                parameter.Value = string.Empty;
            }
            else
            {
                parameter.Value = targetValue;
            }
            AddProperty(parameter);
        }
        #endregion Private Method
    }
}
