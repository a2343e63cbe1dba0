/*
 * Sets the defaults of the TL chart property: its parameter ID, its string ID, an up/down combobox
 * control type, and an empty value.
 */
using System;

namespace TelroVia.Source.Models.ViewModel
{
    public class ClsChartPropertyInfoTL : ClsChartParameterPropertyInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartPropertyInfoTL()
            : base()
        {
            ID = E_CHART_PARAMETER_TYPES_ID.E_TL;
            StringsID = "ID0101120";  // 長限時間[s]
            Type = E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_UP_DOWN;
            Value = string.Empty;
        }
    }
}
