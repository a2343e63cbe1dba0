/*
 * Supplies a curve-parameter set whose tolerance factors are fixed at construction, with setters
 * and getters that forward to the inherited ClsCurveParams members. The constructor writes the
 * min, mid and max factors for five settings through the hiding setters, so each new instance
 * starts from these defaults and callers may overwrite them afterwards. GetTsd differs from the
 * base: for the three fixed time steps 0.1, 0.2 and 0.3 it returns fixed band edges instead of a
 * factored value, and otherwise defers to the base. GetInCT scales In_CT by the inherited voltage
 * ratio.
 */
using System;

namespace TelroVia.Source.Controller
{
    public class ClsCurveParamWWS : ClsCurveParams
    {
        private const String C_INST_MAX_TIME = "0.04";

        #region Constants

        /// <summary>
        /// Ir band factors centre on 1.15, with min and max 0.10 below and above it (1.05 and
        /// 1.25), so unlike the other settings this band is not centred on 1.0.
        /// </summary>
        private static readonly decimal C_IR_MID_FACTOR = 1.15m;
        private static readonly decimal C_IR_MIN_FACTOR = 1.05m;
        private static readonly decimal C_IR_MAX_FACTOR = 1.25m;

        /// <summary>
        /// TL factors give a band of plus or minus 20% around 1.0, while the Isd, Tsd and Ii groups
        /// below give plus or minus 15%.
        /// </summary>
        private static readonly decimal C_TL_MID_FACTOR = 1.0m;
        private static readonly decimal C_TL_MIN_FACTOR = 0.8m;
        private static readonly decimal C_TL_MAX_FACTOR = 1.2m;

        private static readonly decimal C_ISD_MID_FACTOR = 1.0m;
        private static readonly decimal C_ISD_MIN_FACTOR = 0.85m;
        private static readonly decimal C_ISD_MAX_FACTOR = 1.15m;

        private static readonly decimal C_TSD_MID_FACTOR = 1.0m;
        private static readonly decimal C_TSD_MIN_FACTOR = 0.85m;
        private static readonly decimal C_TSD_MAX_FACTOR = 1.15m;

        /// <summary>
        /// Tsd steps that GetTsd recognises exactly, each with its own fixed band: 0.1 gives 0.07
        /// to 0.13 (0.03 either side), 0.2 gives 0.16 to 0.24 (0.04) and 0.3 gives 0.25 to 0.35
        /// (0.05); these replace the factored band for these three values only.
        /// </summary>
        private static readonly decimal C_TSD_MID_VALUE1 = 0.1m;
        private static readonly decimal C_TSD_MIN_VALUE1 = 0.07m;
        private static readonly decimal C_TSD_MAX_VALUE1 = 0.13m;

        private static readonly decimal C_TSD_MID_VALUE2 = 0.2m;
        private static readonly decimal C_TSD_MIN_VALUE2 = 0.16m;
        private static readonly decimal C_TSD_MAX_VALUE2 = 0.24m;

        private static readonly decimal C_TSD_MID_VALUE3 = 0.3m;
        private static readonly decimal C_TSD_MIN_VALUE3 = 0.25m;
        private static readonly decimal C_TSD_MAX_VALUE3 = 0.35m;

        private static readonly decimal C_II_MID_FACTOR = 1.0m;
        private static readonly decimal C_II_MIN_FACTOR = 0.85m;
        private static readonly decimal C_II_MAX_FACTOR = 1.15m;

        private static readonly decimal C_TL_COEFFICIENT_125 = 125.0m;
        private static readonly decimal C_TL_COEFFICIENT_200 = 200.0m;
        private static readonly decimal C_TL_COEFFICIENT_100 = 100.0m;
        private static readonly decimal C_TL_EXPONENT_2 = 2.0m;
        private static readonly decimal C_TL_EXPONENT_D25 = 0.25m;
        private static readonly decimal C_TL_EXPONENT_6 = 6.0m;
        #endregion Constants

        /// <summary>
        /// The set-only properties below hide the base ones with new and store each value straight
        /// into the inherited member, so the value lives in the base and is read back by the base
        /// Get methods rather than by this class.
        /// </summary>
        public new String In
        {
            set
            {
                base.In = value;
            }
        }
        public new decimal IrMidFactor
        {
            set
            {
                base.IrMidFactor = value;
            }
        }
        public new decimal IrMinFactor
        {
            set
            {
                base.IrMinFactor = value;
            }
        }
        public new decimal IrMaxFactor
        {
            set
            {
                base.IrMaxFactor = value;
            }
        }

        public new String TL
        {
            set
            {
                base.TL = value;
            }
        }
        public new decimal TLMidFactor
        {
            set
            {
                base.TLMidFactor = value;
            }
        }
        public new decimal TLMinFactor
        {
            set
            {
                base.TLMinFactor = value;
            }
        }
        public new decimal TLMaxFactor
        {
            set
            {
                base.TLMaxFactor = value;
            }
        }
        public new String TL2
        {
            set
            {
                base.TL2 = value;
            }
        }

        public new String Isd
        {
            set
            {
                base.Isd = value;
            }
        }
        public new decimal IsdMidFactor
        {
            set
            {
                base.IsdMidFactor = value;
            }
        }
        public new decimal IsdMinFactor
        {
            set
            {
                base.IsdMinFactor = value;
            }
        }
        public new decimal IsdMaxFactor
        {
            set
            {
                base.IsdMaxFactor = value;
            }
        }

        public new String Tsd
        {
            set
            {
                base.Tsd = value;
            }
        }
        public new decimal TsdMidFactor
        {
            set
            {
                base.TsdMidFactor = value;
            }
        }
        public new decimal TsdMinFactor
        {
            set
            {
                base.TsdMinFactor = value;
            }
        }
        public new decimal TsdMaxFactor
        {
            set
            {
                base.TsdMaxFactor = value;
            }
        }

        public new String Ii
        {
            set
            {
                base.Ii = value;
            }
        }
        public new decimal IiMidFactor
        {
            set
            {
                base.IiMidFactor = value;
            }
        }
        public new decimal IiMinFactor
        {
            set
            {
                base.IiMinFactor = value;
            }
        }
        public new decimal IiMaxFactor
        {
            set
            {
                base.IiMaxFactor = value;
            }
        }

        //CT I
        public decimal In_CT { get; set; }

        /// <summary>
        /// Writes every factor through the hiding setters, which forward to base, so a new instance
        /// already carries the band defaults; the settings In, TL, TL2, Isd, Tsd and Ii themselves
        /// are left for the caller to set.
        /// </summary>
        public ClsCurveParamWWS()
        {
            this.IrMidFactor = C_IR_MID_FACTOR;
            this.IrMinFactor = C_IR_MIN_FACTOR;
            this.IrMaxFactor = C_IR_MAX_FACTOR;

            this.TLMidFactor = C_TL_MID_FACTOR;
            this.TLMinFactor = C_TL_MIN_FACTOR;
            this.TLMaxFactor = C_TL_MAX_FACTOR;

            this.IsdMidFactor = C_ISD_MID_FACTOR;
            this.IsdMinFactor = C_ISD_MIN_FACTOR;
            this.IsdMaxFactor = C_ISD_MAX_FACTOR;

            this.TsdMidFactor = C_TSD_MID_FACTOR;
            this.TsdMinFactor = C_TSD_MIN_FACTOR;
            this.TsdMaxFactor = C_TSD_MAX_FACTOR;

            this.IiMidFactor = C_II_MID_FACTOR;
            this.IiMinFactor = C_II_MIN_FACTOR;
            this.IiMaxFactor = C_II_MAX_FACTOR;
        }
        /// <summary>
        /// These Get methods hide the base ones but only pass addFactor through unchanged, so their
        /// results match calling the base directly.
        /// </summary>
        public new decimal GetIn(Boolean addFactor)
        {
            return base.GetIn(addFactor);
        }
        public new decimal GetIr(Boolean addFactor)
        {
            return base.GetIr(addFactor);
        }
        public new decimal GetTL(Boolean addFactor)
        {
            return base.GetTL(addFactor);
        }
        public new decimal GetTL2(Boolean addFactor)
        {
            return base.GetTL2(addFactor);
        }
        public new decimal GetIsd(Boolean addFactor)
        {
            return base.GetIsd(addFactor);
        }
        public new decimal GetIi(Boolean addFactor)
        {
            return base.GetIi(addFactor);
        }

        /// <summary>
        /// Only MIN and MAX differ from the base: the unfactored Tsd is read and, if it equals one
        /// of the three fixed steps, the matching band edge is returned; any other value, and MID
        /// or an unknown type, falls back to base.GetTsd(true).
        /// </summary>
        public new decimal GetTsd(ClsCurveParams.CurveTypes type)
        {
            decimal returnValue = 0.0m;

            switch (type)
            {
                case CurveTypes.MIN:
                    // Read without the factor so the comparison uses the raw setting; decimal
                    // Equals compares numeric value, so a stored 0.20 matches 0.2.
                    decimal tsd = base.GetTsd(false);
                    if (C_TSD_MID_VALUE1.Equals(tsd))
                    {
                        // For example, a Tsd of 0.1 yields 0.07 here, whereas 0.1 times the 0.85
                        // min factor would be 0.085.
                        returnValue = C_TSD_MIN_VALUE1;
                    }
                    else if (C_TSD_MID_VALUE2.Equals(tsd))
                    {
                        returnValue = C_TSD_MIN_VALUE2;
                    }
                    else if (C_TSD_MID_VALUE3.Equals(tsd))
                    {
                        returnValue = C_TSD_MIN_VALUE3;
                    }
                    else
                    {
                        // Any other step, such as 0.15, goes to the base with addFactor true, and
                        // the base alone decides which factor that applies.
                        returnValue = base.GetTsd(true);
                    }
                    break;
                case CurveTypes.MAX:
                    // Same lookup as MIN but returning the upper edges, so 0.3 yields 0.35; tsd
                    // reuses the variable declared in the MIN case, which C# allows because all
                    // switch sections share one scope, and it is assigned here before use.
                    tsd = base.GetTsd(false);
                    if (C_TSD_MID_VALUE1.Equals(tsd))
                    {
                        returnValue = C_TSD_MAX_VALUE1;
                    }
                    else if (C_TSD_MID_VALUE2.Equals(tsd))
                    {
                        returnValue = C_TSD_MAX_VALUE2;
                    }
                    else if (C_TSD_MID_VALUE3.Equals(tsd))
                    {
                        returnValue = C_TSD_MAX_VALUE3;
                    }
                    else
                    {
                        returnValue = base.GetTsd(true);
                    }
                    break;
                // MID and any unlisted CurveTypes value skip the table and return the base result
                // with addFactor true, even when Tsd is 0.1, 0.2 or 0.3.
                case CurveTypes.MID:
                default:
                    returnValue = base.GetTsd(true);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns In_CT multiplied by the inherited GetVoltageRatio(); for example, In_CT 5 with a
        /// ratio of 80 gives 400. In_CT is 0 until it is set, so until then the result is 0.
        /// </summary>
        public decimal GetInCT()
        {
            return this.In_CT * GetVoltageRatio();
        }
    }
}
