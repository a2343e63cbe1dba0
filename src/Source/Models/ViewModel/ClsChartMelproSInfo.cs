using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// Class to manage the data required to draw a protective relay chart for M-PRO300 and M-PRO300S
    /// </summary>
    public class ClsChartMelproSInfo : ClsChartParameterInfo
    {
        #region Public Method

        /// <summary>
        /// Set the parameters for displaying a Protective relay chart for M-PRO300 and M-PRO300S.
        /// </summary>
        /// <param name="CTPrimaryCurrent">Initial value of CT primary current.</param>
        /// <param name="CTPrimaryCurrentCandidate">List of candidate values for CT primary current.</param>
        /// <param name="CTSecondaryCurrent">CT secondary current.</param>
        /// <param name="LongtermCurrent">Initial value of long term current.</param>
        /// <param name="LongtermCurrentCandidate">List of candidate values for long term current.</param>
        /// <param name="OperationTimeMultiplier">Initial value of time multiplier.</param>
        /// <param name="OperationTimeMultiplierCandidate">List of candidate values for time multiplier.</param>
        /// <param name="TimeCurveType">Current curve type UK,THREEP,UK ANSI,ANSI.</param>
        /// <param name="TimeCurveTypeCandidate">List of candidate values for Current curve type.</param>
        /// <param name="InstCurrent">Pickup current A1.</param>
        /// <param name="InstCurrentCandidate">List of candidate values for instantaneous operation setting value.</param>
        public ClsChartMelproSInfo(
            string CTPrimaryCurrent,
            List<string> CTPrimaryCurrentCandidate,
            string CTSecondaryCurrent,
            string LongtermCurrent,
            List<string> LongtermCurrentCandidate,
            string OperationTimeMultiplier,
            List<string> OperationTimeMultiplierCandidate,
            string TimeCurveType,
            List<string> TimeCurveTypeCandidate,
            string InstCurrent,
            List<string> InstCurrentCandidate)
        {
            // Properties are cleared first so the settings are rebuilt from scratch; this model
            // has no stage on/off settings.
            ClearProperties();
            CreateComboboxNumParam(E_CHART_PARAMETER_TYPES_ID.E_CT_PRIMARY_CURRENT,
                E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW,
                "ID0101181",
                targetValue: CTPrimaryCurrent,
                candidateList: CTPrimaryCurrentCandidate);

            CreateLabelParam(E_CHART_PARAMETER_TYPES_ID.E_CT_SECONDARY_CURRENT,
                "ID0101182",
                targetValue: CTSecondaryCurrent);

            // Unlike the CT primary current, these comboboxes are built with
            // CreateComboboxEditParam.
            CreateComboboxEditParam(E_CHART_PARAMETER_TYPES_ID.E_LONGTERM_CURRENT,
                E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW,
                "ID0101183",
                targetValue: LongtermCurrent,
                candidateList: LongtermCurrentCandidate);

            CreateComboboxEditParam(E_CHART_PARAMETER_TYPES_ID.E_OPERATION_TIME_MULTIPLIER,
                E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_UP_DOWN,
                "ID0101184",
                targetValue: OperationTimeMultiplier,
                candidateList: OperationTimeMultiplierCandidate);

            // The curve type is built by the local helper, so its candidate text equals the raw
            // value and it cannot be edited.
            CreateCurveTypeCombobox(
                    TimeCurveType, TimeCurveTypeCandidate);

            CreateComboboxEditParam(E_CHART_PARAMETER_TYPES_ID.E_INST_CURRENT,
                E_CHART_PROPERTY_CONTROL_TYPE.E_EDITABLE_COMBOBOX_TYPE_WITH_NEXT_PREVIEW,
                "ID0101186",
                targetValue: InstCurrent,
                candidateList: InstCurrentCandidate);

            // Line properties are added after the relay settings.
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
            parameter.StringsID = "ID0101185";
            parameter.Candidates = new List<ClsChartCandidate>();
            // A null candidate list leaves the curve type property unregistered.
            if (candidateList == null) { return; }
            string Text = string.Empty;
            foreach (string i in candidateList)
            {
                Text = i;
                parameter.Candidates.Add(new ClsChartCandidate { Text = Text, Value = i });
            }

            // A null or empty target value becomes an empty string, never null.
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
