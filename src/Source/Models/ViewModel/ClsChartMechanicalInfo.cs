using TelroVia.Source.Common;
using System.Collections.Generic;

namespace TelroVia.Source.Models.ViewModel
{
	/// <summary>
	/// Chart mechanical info.
	/// ClsChartMechanicalInfo
	/// </summary>
	public class ClsChartMechanicalInfo : ClsChartParameterInfo
	{
		/// <summary>
		/// Mechanicals the interlock info.
		/// </summary>
		/// <param name="inValue">The IN value.</param>
		/// <param name="ratedCurrentInCandidate">The rated current IN candidate.</param>
		/// <param name="minRatedCurrent">The minimum rated current.</param>
		public ClsChartMechanicalInfo(string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent)
		{
			ClearProperties();

			ClearProperties();
			CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);

			AddLineProperties();
		}

		/// <summary>
		/// Mechanicals the interlock info.
		/// </summary>
		/// <param name="inValue">The IN value.</param>
		/// <param name="ratedCurrentInCandidate">The rated current IN candidate.</param>
		/// <param name="minRatedCurrent">The minimum rated current.</param>
		/// <param name="iiValue">The II value.</param>
		public ClsChartMechanicalInfo(string inValue, List<string> ratedCurrentInCandidate, string minRatedCurrent,string iiValue)
		{
			ClearProperties();

			ClearProperties();
			CreateIn(inValue, ratedCurrentInCandidate, minRatedCurrent);
			// The property must already exist, so this comes after CreateIn. Only the variant with
			// an II value relabels E_IN.
			GetProperty(E_CHART_PARAMETER_TYPES_ID.E_IN).StringsID = "ID0101229";

			// The list is a new copy, so edits to the combobox items never change the shared
			// static array.
			CreateComboboxEditParam(
				E_CHART_PARAMETER_TYPES_ID.E_II,
				E_CHART_PROPERTY_CONTROL_TYPE.E_COMBOBOX_TYPE_WITH_NEXT_PREVIEW,
				"ID0101230",
				iiValue,
				new List<string>(C_INST_PICKUP_CURRENT_LIST)
				);

			// Runs after every parameter is created, in both constructors.
			AddLineProperties();
		}

		/// <summary>
		/// The instantaneous pickup current list.
		/// </summary>
		private static readonly string[] C_INST_PICKUP_CURRENT_LIST = new string[] { "4", "7", "10", "13" };
	}
}
