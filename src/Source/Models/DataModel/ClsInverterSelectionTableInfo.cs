/*
 * Holds one row of inverter selection data: the motor's voltage, output and current, the inverter
 * model with its reactor and rating fields, input and output figures, and breaker, cable and
 * contactor values. There is only a parameterless constructor, so every value is set by assigning
 * the properties after creation.
 */
using System;

namespace TelroVia.Source.Models.DataModel
{
    public class ClsInverterSelectionTableInfo
    {
        public int MotorVoltage { get; set; }
        public float MotorOutput { get; set; }
        public float MotorRatedCurrent { get; set; }
        public string InverterModel { get; set; }
        public int ACReactor { get; set; }
        public int DCReactor { get; set; }
        public int MultipleRatings { get; set; }
        public float InverterInputCurrent { get; set; }
        public float InverterOutputCurrent{ get; set; }
        public float InverterOutputCapacity{ get; set; }
        public int BreakerRatedCurrentId { get; set; }
        public float InputCableCrossSection { get; set; }
        public int InputCableNumber { get; set; }
        public float InputCableResistance { get; set; }
        public float InputCableReactance { get; set; }
        public float OutputCableCrossSection { get; set; }
        public int OutputCableNumber { get; set; }
        public float GroundCableCrossSection { get; set; }
        public string MagneticContactor { get; set; }
        public float BreakerRatedCurrent { get; set; }

        /// <summary>
        /// [メソッド]コンストラクタ
        /// </summary>
        public ClsInverterSelectionTableInfo()
        {
            this.MotorVoltage = 0;
            this.MotorOutput = 0;
            this.MotorRatedCurrent = 0;
            // Text fields start as String.Empty, not null, so reading InverterModel or
            // MagneticContactor on a row nobody filled gives an empty string.
            this.InverterModel = String.Empty;
            this.ACReactor = 0;
            this.DCReactor = 0;
            this.MultipleRatings = 0;
            this.InverterInputCurrent = 0;
            this.InverterOutputCurrent = 0;
            this.InverterOutputCapacity = 0;
            this.BreakerRatedCurrentId = 0;
            this.InputCableCrossSection = 0;
            // Both cable counts start at one while every other number starts at zero, so a row
            // whose counts are never assigned still reports one cable on each side.
            this.InputCableNumber = 1;
            this.InputCableResistance = 0;
            this.InputCableReactance = 0;
            this.OutputCableCrossSection = 0;
            this.OutputCableNumber = 1;
            this.GroundCableCrossSection = 0;
            this.MagneticContactor = String.Empty;
            this.BreakerRatedCurrent = 0;
        }
    }
}
