/*
 * Builds the multi-line label text shown on the diagram for breakers, couplings, MCs and inverter
 * cables, and rebuilds the chart view's records for a given set of device keys. The selection
 * label builders look up the parts parameter definition that matches the device's pole count and
 * return the caller's default text on any lookup miss. The calculation builders append one line
 * per short-circuit value the device has. UpdateChartView snapshots the previous voltage and
 * records before clearing the model, then uses IsUpdatedRelayInfo to decide, breaker by breaker,
 * whether to reuse the old record or recompute parameters and curves.
 */
using TelroVia.Properties;
using TelroVia.Source.Common;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace TelroVia.Source.Controller
{
	public partial class ClsDiagramController
	{
		/// <summary>
		/// Returns retDefVal unchanged when the parts parameter lookup fails, the device has no
		/// NUMBEROFPOLES property, or no definition matches its Id, SubId and current pole value.
		/// Pole counts other than "0" to "4" also fall through to the default. Example: DispName
		/// "Q1", model "M", relay "R", RatedCurrent 100, candidate text "3P", poles "3", not MCCB
		/// gives "Q1\nM R\n100A 3P\n".
		/// </summary>
		private string MakeDispDataForBreakerSelection(ClsBreakerInfo breakerInfo, string retDefVal)
		{
			string text = retDefVal;

			TelroVia.Source.Models.DataModel.ClsPartsParameterModel clsPartsParameterModel;
			if (this.mDataController.GetPartsParameter(breakerInfo.Type, breakerInfo.SubType, out clsPartsParameterModel).Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
			{
				return text;
			}
			List<TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo> partsParamDefInfoList = clsPartsParameterModel.GetPartsParamDefInfoList();
            ClsPropertyInfo polesInfo = breakerInfo.GetProperty("NUMBEROFPOLES");

			if (polesInfo == null)
			{
				return text;
			}
			
			// A definition must match the property's ID, its SubID and the selected pole value.
			// Because the count is checked next, the later FirstOrDefault calls always find an
			// entry.
			List<TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo> list = partsParamDefInfoList.FindAll((TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo s) => s.Id.Equals(polesInfo.ID) && s.SubId.Equals(polesInfo.SubID) && s.SetValue.Equals(breakerInfo.NumberOfPoles));
			if (list.Count <= 0)
			{
				return text;
			}
			string tripRelayName = string.Empty;

			// For MCCB types the tripping relay is left out of the label; every other type gets it
			// appended after a space, so the model and relay stay separated.
			if (breakerInfo.BreakerType.Equals("MCCB"))
			{
				tripRelayName = string.Empty;
			}
			else
			{
				tripRelayName = " " + breakerInfo.TrippingRelay;
			}

			// Poles "4", "0" and "1" get a fourth line with the Ik3 value. Poles "2" and "3" stop
			// after the rated-current line, leaving a trailing newline.
			if (breakerInfo.NumberOfPoles.Equals("4") || breakerInfo.NumberOfPoles.Equals("0") || breakerInfo.NumberOfPoles.Equals("1")) 
			{
				if (breakerInfo.IsModelNameSelected)
				{
					text = 	breakerInfo.DispName + "\n" +
                        breakerInfo.ModelName + tripRelayName + "\n" +
						breakerInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n" +
						"Ik3=" + breakerInfo.ShortCircuit + "kA";
				}
				else
				{
					// Without a selected model, the model-and-relay line is replaced by the text
					// from GetNoSelectionStrings; the other lines are kept.
					text = 	breakerInfo.DispName + "\n" +
                        GetNoSelectionStrings() + "\n" +
						breakerInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n" +
						"Ik3=" + breakerInfo.ShortCircuit + "kA";
				}
			}
			else if (breakerInfo.NumberOfPoles.Equals("2") || breakerInfo.NumberOfPoles.Equals("3"))
			{
				if (breakerInfo.IsModelNameSelected)
				{
					text = breakerInfo.DispName + "\n" +
                        breakerInfo.ModelName + tripRelayName + "\n" +
						breakerInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n";
				}
				else
				{
					text = breakerInfo.DispName + "\n" +
                        GetNoSelectionStrings() + "\n" +
                        breakerInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n";
				}
			}

			return text;
		}

		/// <summary>
		/// The incoming default is overwritten by DispName at once, so the result always starts
		/// with the display name. Then one line is added for each available value, in the fixed
		/// order Ik3, Ik2, Ik1, Ik1(PE). Example: HasIk3 with 12.5 and HasIk1PE with 3 gives
		/// "Q1\nIk3=12.5kA\nIk1(PE)=3kA".
		/// </summary>
		private string MakeDispDataForBreakerCalculation(ClsBreakerInfo breakerInfo, string retDefVal)
		{
			string text = retDefVal;
			text = breakerInfo.DispName;

			if (breakerInfo.HasIk3)
			{
				text += "\n" + string.Format("Ik3={0}kA", breakerInfo.ShortCircuit);
			}
			if (breakerInfo.HasIk2)
			{
				text += "\n" + string.Format("Ik2={0}kA", breakerInfo.ShortCircuitWithLine);
			}
			if (breakerInfo.HasIk1)
			{
				text += "\n" + string.Format("Ik1={0}kA", breakerInfo.ShortCircuitWithNeutral);
			}
			if (breakerInfo.HasIk1PE)
			{
				text += "\n" + string.Format("Ik1(PE)={0}kA", breakerInfo.GroundFault);
			}

			return text;
		}

		/// <summary>
		/// Builds the coupling label the same way as MakeDispDataForBreakerSelection: the same
		/// default-return cases, the same MCCB relay rule and the same pole grouping.
		/// </summary>
		private string MakeDispDataForCouplingSelection(ClsCouplingInfo couplingInfo, string retDefVal)
		{
			string text = retDefVal;

			TelroVia.Source.Models.DataModel.ClsPartsParameterModel clsPartsParameterModel;
			if (this.mDataController.GetPartsParameter(couplingInfo.Type, couplingInfo.SubType, out clsPartsParameterModel).Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
			{
				return text;
			}
			List<TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo> partsParamDefInfoList = clsPartsParameterModel.GetPartsParamDefInfoList();
            ClsPropertyInfo polesInfo = couplingInfo.GetProperty("NUMBEROFPOLES");

			if (polesInfo == null)
			{
				return text;
			}
			
			List<TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo> list = partsParamDefInfoList.FindAll((TelroVia.Source.Models.DataModel.ClsPartsParamDefInfo s) => s.Id.Equals(polesInfo.ID) && s.SubId.Equals(polesInfo.SubID) && s.SetValue.Equals(couplingInfo.NumberOfPoles));
			if (list.Count <= 0)
			{
				return text;
			}
			string tripRelayName = string.Empty;

			if (couplingInfo.BreakerType.Equals("MCCB"))
			{
				tripRelayName = string.Empty;
			}
			else
			{
				tripRelayName = " " + couplingInfo.TrippingRelay;
			}
            
			if (couplingInfo.NumberOfPoles.Equals("4") || couplingInfo.NumberOfPoles.Equals("0") || couplingInfo.NumberOfPoles.Equals("1")) 
			{
				if (couplingInfo.IsModelNameSelected)
				{
					text = 	couplingInfo.DispName + "\n" +
                        couplingInfo.ModelName + tripRelayName + "\n" +
						couplingInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n" +
						"Ik3=" + couplingInfo.ShortCircuit + "kA";
				}
				else
				{
					text = 	couplingInfo.DispName + "\n" +
						GetNoSelectionStrings() + "\n" +
						couplingInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n" +
						"Ik3=" + couplingInfo.ShortCircuit + "kA";
				}
			}
			else if (couplingInfo.NumberOfPoles.Equals("2") || couplingInfo.NumberOfPoles.Equals("3"))
			{
				if (couplingInfo.IsModelNameSelected)
				{
					text = couplingInfo.DispName + "\n" +
                        couplingInfo.ModelName + tripRelayName + "\n" +
						couplingInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n";
				}
				else
				{
					text = couplingInfo.DispName + "\n" +
						GetNoSelectionStrings() + "\n" +
                        couplingInfo.RatedCurrent + "A " + list.FirstOrDefault().SelectCandidates + "\n";
				}
			}

			return text;
		}

		/// <summary>
		/// Uses the same line order and format as the breaker calculation label. Only the lines
		/// whose Has flag is set appear, and the default is again replaced by DispName.
		/// </summary>
		private string MakeDispDataForCouplingCalculation(ClsCouplingInfo couplingInfo, string retDefVal)
		{
			string text = retDefVal;
			text = couplingInfo.DispName;

			if (couplingInfo.HasIk3)
			{
				text += "\n" + string.Format("Ik3={0}kA", couplingInfo.ShortCircuit);
			}
			if (couplingInfo.HasIk2)
			{
				text += "\n" + string.Format("Ik2={0}kA", couplingInfo.ShortCircuitWithLine);
			}
			if (couplingInfo.HasIk1)
			{
				text += "\n" + string.Format("Ik1={0}kA", couplingInfo.ShortCircuitWithNeutral);
			}
			if (couplingInfo.HasIk1PE)
			{
				text += "\n" + string.Format("Ik1(PE)={0}kA", couplingInfo.GroundFault);
			}

			return text;
		} 

		/// <summary>
		/// Toggles priorityType only when it equals prjPriorityType: "0" becomes "1" and any other
		/// value becomes "0", and the method returns true. Example: both "0" gives "1" and true;
		/// prj "0" with priority "1" returns false and leaves it unchanged; both "2" gives "0" and
		/// true.
		/// </summary>
		private bool SetNextPriorityType(string prjPriorityType, ref string priorityType)
		{
            bool result = false;

			if (string.Equals(prjPriorityType, priorityType))
			{
                if (string.Equals(priorityType, "0"))
				{
					priorityType = "1";
				}
				else
				{
					priorityType = "0";
				}
                
                result = true;
			}

            return result;
		}

		/// <summary>
		/// The label changes only when no model is selected; it then becomes DispName plus the
		/// no-selection text. Otherwise the caller's default is returned as is.
		/// </summary>
		private string MakeDispDataForMCSelection(ClsMCInfo mcInfo, string retDefVal)
		{
			string text = retDefVal;

			if (!mcInfo.IsModelNameSelected)
			{
				text = mcInfo.DispName + "\n" +
                        GetNoSelectionStrings();
			}

			return text;
		}

		/// <summary>
		/// The label changes only when no section area is selected. Inverter-fed cables get a
		/// fourth Ik3 line. Example: DispName "C1", Length 25 gives "C1\n25 m\n&lt;no-selection
		/// text&gt;\nIk3=…kA".
		/// </summary>
		private string MakeDispDataForInvCableSelection(ClsInvCableInfo invCableInfo, string retDefVal)
		{
			string text = retDefVal;

			if (!invCableInfo.IsSectionAreaSelected)
			{
				if (invCableInfo.IsInputByInverter)
				{
                    text = string.Format(
                        "{0}\n{1} m\n{2}\nIk3={3}kA",
                        invCableInfo.DispName, invCableInfo.Length,
                        GetNoSelectionStrings(), invCableInfo.ShortCircuit);
				}
				else
				{
                    text =  string.Format("{0}\n{1} m\n{2}", invCableInfo.DispName, invCableInfo.Length, GetNoSelectionStrings());
				}
			}

			return text;
		}

        /// <summary>
        /// Collects the primary supply devices found in the areas of the module's first device. If
        /// the module feeds no other module, its own transformers and generators are added too.
        /// Each collected device's earthing and voltage properties are then passed to
        /// ChangePartsParameter with the values the device already holds.
        /// </summary>
        private void UpdateRelationshipWithOtherModules(ClsModuleInfo moduleInfo)
        {
            List<ClsDeviceInfo> devices = new List<ClsDeviceInfo>();
            devices.AddRange(mModelMapEx.GetPrimarySupplyInAreas(moduleInfo.GetFirstDevice()));

            if (moduleInfo.GetDestModules().Count == 0)
            {
                devices.AddRange(moduleInfo.Devices.FindAll(target => target.Type == E_DEVICE_TYPES.E_TRANSFORMER || target.Type == E_DEVICE_TYPES.E_GENERATOR));
            }

            // After reversing, the module's own transformers and generators, added last, are
            // handled before the supply devices found through the areas.
            devices.Reverse();
            foreach (ClsDeviceInfo device in devices)
            {
                if (device != null)
                {
                    ClsPropertyInfo property;
                    switch (device.Type)
                    {
                        // Generators pass earthing first, then VOLTAGE; transformers pass earthing
                        // first, then SECONDARYVOLTAGE. Null entries and other device types are
                        // skipped.
                        case E_DEVICE_TYPES.E_GENERATOR:
                            property = device.GetProperty("TYPEOFSYSTEMEARTHING");
                            this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);

                            property = device.GetProperty("VOLTAGE");
                            this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);
                            break;
                        case E_DEVICE_TYPES.E_TRANSFORMER:
                            property = device.GetProperty("TYPEOFSYSTEMEARTHING");
                            this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);

                            property = device.GetProperty("SECONDARYVOLTAGE");
                            this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);
                            break;
                        default: 
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same for a single device, but passes SECONDARYVOLTAGE before
        /// TYPEOFSYSTEMEARTHING. A null device does nothing.
        /// </summary>
        private void ExecuteDeviceChangeParam(ClsDeviceInfo device)
        {
            if (device != null)
            {
                ClsPropertyInfo property = device.GetProperty("SECONDARYVOLTAGE");
                this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);

                property = device.GetProperty("TYPEOFSYSTEMEARTHING");
                this.ChangePartsParameter(device.DeviceKey, property.ID, property.SubID, property.Value);
            }
        }

		/// <summary>
		/// Returns success unless a step fails. Failures from MV charts, breaker kind and curve
		/// parameter lookups overwrite the result, so the last of them wins. A curve generator
		/// failure is kept only if no earlier failure was recorded.
		/// </summary>
		private ClsResult UpdateChartView(List<string> deviceKeys)
		{
			ClsResult clsResult = new ClsResult();
			ClsResult clsResult2 = null;

			// The old voltage and a copy of the old records are taken before Init, because
			// IsUpdatedRelayInfo compares against them. The copy is a separate list from the one
			// the model holds.
			string oldCurrentVoltage = this.mChartViewModel.CurrentVoltage;
			List<TelroVia.Source.Models.ViewModel.ClsChartViewRecord> oldChartViewRecordList = new List<TelroVia.Source.Models.ViewModel.ClsChartViewRecord>(this.mChartViewModel.GetViewRecords());
			this.mChartViewModel.Init();

            // Each transformer contributes its primary and secondary voltage, and each generator
            // its voltage. Entries that fail the cast are skipped.
            foreach (ClsDeviceInfo trans in this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_TRANSFORMER))
            {
                ClsTransformerInfo transformer = trans as ClsTransformerInfo;
                if (transformer == null)
                    continue;
                
                this.mChartViewModel.AddCurrentVoltage(transformer.PrimaryVoltage);
                this.mChartViewModel.AddCurrentVoltage(transformer.SecondaryVoltage);

            }

            foreach (ClsDeviceInfo gen in this.mModelMapEx.GetDevices(E_DEVICE_TYPES.E_GENERATOR))
            {
                ClsGeneratorInfo generator = gen as ClsGeneratorInfo;
                if (generator == null)
                    continue;
                this.mChartViewModel.AddCurrentVoltage(generator.Voltage);

            }
			// An MV supply base module sets CurrentVoltage from its transformer's secondary side,
			// and a generator base module from the generator voltage. Other module types leave
			// CurrentVoltage unassigned here.
			ClsModuleInfo clsModuleInfo = this.mModelMapEx.GetBaseSupplyModule();
			switch (clsModuleInfo.Type)
			{
			case E_MODULE_TYPES.E_MV_SUPPLY:
				ClsTransformerInfo clsTransformerInfo = clsModuleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
				this.mChartViewModel.CurrentVoltage = clsTransformerInfo.SecondaryVoltage;
				break;
			case E_MODULE_TYPES.E_GENERATOR:
				ClsGeneratorInfo clsGeneratorInfo = clsModuleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;
				this.mChartViewModel.CurrentVoltage = clsGeneratorInfo.Voltage;
				break;
			}

			List<ClsDeviceInfo> list = new List<ClsDeviceInfo>();
			// Keys with no matching device in the project's module map are dropped silently.
			foreach (string current in deviceKeys)
			{
                ClsDeviceInfo clsDeviceInfo = this.mNewProjectInfo.ModuleMap.GetDevice(current);
				if (clsDeviceInfo != null)
				{
					list.Add(clsDeviceInfo);
				}
			}
			// Records are added in ShortName order, then by No, so the chart list order does not
			// depend on the order of the incoming keys.
			ClsDeviceInfo[] array = list.OrderBy((ClsDeviceInfo value) => value.ShortName).ThenBy((ClsDeviceInfo value) => value.No).ToArray<ClsDeviceInfo>();
			ClsDeviceInfo[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				ClsDeviceInfo clsDeviceInfo = array2[i];
				// MV components get their own chart. Breakers are reused or rebuilt. Any other
				// device type adds no record.
				if (clsDeviceInfo is ClsMVComponent)
				{
					clsResult2 = this.CreateMVComponentChart(clsDeviceInfo);
					if (clsResult2.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
					{
						clsResult = clsResult2;
					}
				}
				else
				{
                    ClsBreakerInfo breakerInfo = clsDeviceInfo as ClsBreakerInfo;
					if (breakerInfo != null)
					{
						// An unchanged breaker keeps its previous record, curves included, and
						// skips all recalculation.
						if (!this.IsUpdatedRelayInfo(breakerInfo, oldCurrentVoltage, oldChartViewRecordList))
						{
							TelroVia.Source.Models.ViewModel.ClsChartViewRecord oldRecord = oldChartViewRecordList.Find((TelroVia.Source.Models.ViewModel.ClsChartViewRecord s) => s.DeviceInfo.DeviceKey == breakerInfo.DeviceKey);
							if (oldRecord != null)
							{
								this.mChartViewModel.AddRecord(oldRecord);
							}
						}
						else
						{
							TelroVia.Source.Models.ViewModel.ClsChartViewDeviceInfo deviceInfo = new TelroVia.Source.Models.ViewModel.ClsChartViewDeviceInfo(breakerInfo.DeviceKey, breakerInfo.DispName, breakerInfo.ModelName);
							deviceInfo.BreakerType = breakerInfo.BreakerType;
                            deviceInfo.TrippingRelay = breakerInfo.TrippingRelay;
							ClsCurveParameterInfo parameterInfo = null;
							string str = string.Empty;
							E_MODEL_SELCTION_CALC_TYPES modeSelectionType = this.mNewProjectInfo.DiagramSetting.ModelSelectionType;
							// The breaker kind string found here selects the curve parameter
							// definition. If either lookup fails, the failure is recorded but the
							// record is still created and added without chart parameters.
							clsResult2 = this.GetBreakerKind(breakerInfo, modeSelectionType, out str);
							if (clsResult2.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
							{
								clsResult2 = this.GetCurveParameterDefine(breakerInfo, str, out parameterInfo);
								if (clsResult2.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
								{
									this.InitialChartParameter(breakerInfo, str, parameterInfo);
									TelroVia.Source.Models.ViewModel.ClsChartParameterInfo chartParameterInfo = new TelroVia.Source.Models.ViewModel.ClsChartParameterInfo();
									chartParameterInfo = this.CreateChartParameterInfo(breakerInfo, str, parameterInfo);
									deviceInfo.SetChartParameter(chartParameterInfo);
								}
								else
								{
									clsResult = clsResult2;
								}
							}
							else
							{
								clsResult = clsResult2;
							}
							TelroVia.Source.Models.ViewModel.ClsChartViewRecord clsChartViewRecord = new TelroVia.Source.Models.ViewModel.ClsChartViewRecord(deviceInfo);
							ClsCurveGenerator clsCurveGenerator = null;
							// Each of the three lines is cleared and then filled only when the
							// generator returns points, so an empty set leaves that line empty.
							clsResult2 = this.CreateCurveGenerator(breakerInfo, str, parameterInfo, out clsCurveGenerator);
							if (clsResult2.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
							{
								clsChartViewRecord.Charts.CenterLine.Clear();
								if (clsCurveGenerator.GetCenterData().Count > 0)
								{
									clsChartViewRecord.Charts.CenterLine.AddRange(clsCurveGenerator.GetCenterData());
								}
								clsChartViewRecord.Charts.LowerLine.Clear();
								if (clsCurveGenerator.GetLowerData().Count > 0)
								{
									clsChartViewRecord.Charts.LowerLine.AddRange(clsCurveGenerator.GetLowerData());
								}
								clsChartViewRecord.Charts.UpperLine.Clear();
								if (clsCurveGenerator.GetUpperData().Count > 0)
								{
									clsChartViewRecord.Charts.UpperLine.AddRange(clsCurveGenerator.GetUpperData());
								}
							}
							else if (clsResult.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
							{
								clsResult = clsResult2;
							}
							this.mChartViewModel.AddRecord(clsChartViewRecord);
						}
					}
				}
			}
			return clsResult;
		}

		/// <summary>
		/// Returns true, meaning recompute, when there is no old record, the current voltage
		/// changed, the relay has no properties while the old chart had some, or the model name or
		/// tripping relay changed. Otherwise the relay properties are compared.
		/// </summary>
		private bool IsUpdatedRelayInfo(ClsBreakerInfo breakerInfo, string oldCurrentVoltage, List<TelroVia.Source.Models.ViewModel.ClsChartViewRecord> oldChartViewRecordList)
		{
			TelroVia.Source.Models.ViewModel.ClsChartViewRecord clsChartViewRecord = oldChartViewRecordList.Find((TelroVia.Source.Models.ViewModel.ClsChartViewRecord s) => s.DeviceInfo.DeviceKey == breakerInfo.DeviceKey);
			if (clsChartViewRecord == null)
			{
				return true;
			}
			if (oldCurrentVoltage != this.mChartViewModel.CurrentVoltage)
			{
				return true;
			}
			// This case covers a relay whose properties have all been removed, which the loop
			// below would never detect because it only walks the current properties.
			if (breakerInfo.RelayInfo.Properties.Count<ClsCharacteristicCurvePropertyInfo>() == 0 && 0 < clsChartViewRecord.DeviceInfo.ChartParameterInfo.GetAllPropertyInfo().Count<TelroVia.Source.Models.ViewModel.ClsChartParameterPropertyInfo>())
			{
				return true;
			}
			if (breakerInfo.ModelName != clsChartViewRecord.DeviceInfo.ModelName || breakerInfo.TrippingRelay != clsChartViewRecord.DeviceInfo.TrippingRelay)
			{
				return true;
			}
			TelroVia.Source.Models.ViewModel.ClsChartParameterInfo chartParameterInfo = clsChartViewRecord.DeviceInfo.ChartParameterInfo;
            // Each current relay property must exist in the old chart parameters with an equal
            // value, compared as strings through ToString. Extra old parameters with no current
            // counterpart do not trigger an update.
            foreach (ClsCharacteristicCurvePropertyInfo current in breakerInfo.RelayInfo.Properties)
			{
                TelroVia.Source.Models.ViewModel.ClsChartParameterPropertyInfo chartParameterPropertyInfo = chartParameterInfo.GetProperty(current.ID);
				if (chartParameterPropertyInfo == null || current.Value != chartParameterPropertyInfo.Value.ToString())
				{
					return true;
				}
			}
			return false;
		}
	}
}
