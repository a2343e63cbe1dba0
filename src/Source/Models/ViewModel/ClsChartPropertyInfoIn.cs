/*
 * Sets the defaults of the In chart property: its parameter ID, its string ID, a combobox control
 * type with next and previous, and an empty value.
 */
using System;

namespace TelroVia.Source.Models.ViewModel
{
    public class ClsChartPropertyInfoIn : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartPropertyInfoIn()
            : base()
        {
            ID = E_CHART_PARAMETER_TYPES_ID.E_IN;
            StringsID = "ID0101112";  // 定格電流(In) [A]
            Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW;
            Value = string.Empty;
        }
    }
}
