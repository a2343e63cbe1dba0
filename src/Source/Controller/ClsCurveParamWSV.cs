using System;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// Class i ClsCurveParamWSV.
    /// This is a class used to store the parameters needed to draw the ACB/MCCB curves.
    /// Child class for ClsCurveParams
    /// </summary>
    public class ClsCurveParamWSV : ClsCurveParams
    {
        #region Attribute

        /// <summary>
        /// This constant is not read anywhere in this class.
        /// </summary>
        private const string C_INST_MAX_TIME = "0.04";

        //Wert von In
        public string In
        {
            set
            {
                base.In = value;
            }
        }

        //Factor von Ir-Mid
        public decimal IrMidFactor
        {
            set
            {
                base.IrMidFactor = value;
            }
        }

        //Factor von Ir-Min
        public decimal IrMinFactor
        {
            set
            {
                base.IrMinFactor = value;
            }
        }

        //Factor von Ir-Max
        public decimal IrMaxFactor
        {
            set
            {
                base.IrMaxFactor = value;
            }
        }

        /// <summary>
        /// Property zum Setzen und Auslesen des Wertes von I>6t-Ir
        /// </summary>
        public string I6T
        {
            get
            {
                return base.I6T;
            }
            set
            {
                base.I6T = value;
            }
        }

        //Wert von TL
        public string TL
        {
            set
            {
                base.TL = value;
            }
        }

        //Factor von TL-Mid
        public decimal TLMidFactor
        {
            set
            {
                base.TLMidFactor = value;
            }
        }

        //Factor von TL-Min
        public decimal TLMinFactor
        {
            set
            {
                base.TLMinFactor = value;
            }
        }

        //Factor von TL-Max
        public decimal TLMaxFactor
        {
            set
            {
                base.TLMaxFactor = value;
            }
        }

        //Wert von TL2
        public string TL2
        {
            set
            {
                base.TL2 = value;
            }
        }

        //Wert von Isd
        public string Isd
        {
            set
            {
                base.Isd = value;
            }
        }

        //Factor von Isd-Mid
        public decimal IsdMidFactor
        {
            set
            {
                base.IsdMidFactor = value;
            }
        }

        //Factor von Isd-Min
        public decimal IsdMinFactor
        {
            set
            {
                base.IsdMinFactor = value;
            }
        }

        //Factor von Isd-Max
        public decimal IsdMaxFactor
        {
            set
            {
                base.IsdMaxFactor = value;
            }
        }

        /// <summary>
        /// Property zum Setzen und Auslesen des Wertes von I>²t-In
        /// </summary>
        public string I2T
        {
            get
            {
                return base.I2T;
            }
            set
            {
                base.I2T = value;
            }
        }

        //Wert von Tsd
        public string Tsd
        {
            set
            {
                base.Tsd = value;
            }
        }

        //Factor von Tsd-Mid
        public decimal TsdMidFactor
        {
            set
            {
                base.TsdMidFactor = value;
            }
        }

        //Factor von Tsd-Min
        public decimal TsdMinFactor
        {
            set
            {
                base.TsdMinFactor = value;
            }
        }

        //Factor von Tsd-Max
        public decimal TsdMaxFactor
        {
            set
            {
                base.TsdMaxFactor = value;
            }
        }

        //Wert von Ii
        public string Ii
        {
            set
            {
                base.Ii = value;
            }
        }

        //Factor von Ii-Mid
        public decimal IiMidFactor
        {
            set
            {
                base.IiMidFactor = value;
            }
        }

        //Factor von Ii-Min
        public decimal IiMinFactor
        {
            set
            {
                base.IiMinFactor = value;
            }
        }

        //Factor von Ii-Max
        public decimal IiMaxFactor
        {
            set
            {
                base.IiMaxFactor = value;
            }
        }

        //Wert von In_CT (CT primary rated current)
        public decimal In_CT
        {
            // This is a plain auto-property that the base class does not see, so it stays 0 unless
            // a caller sets it.
            get;
            set;
        }


        //Wert von InstIr14
        public string InstIr14
        {
            // This is also a plain auto-property that this class never reads.
            get;
            set;
        }

        #endregion Attribute

        #region Methode

        //Konstruktor
        public ClsCurveParamWSV()
        {
            // This class has no Ir value setter of its own. Only the Ir factors are set here, and
            // the Ir value itself must reach the base class by another route.
            IrMidFactor = C_IR_MID_FACTOR;
            // An Ir of 100 gives 105, 115 and 125 for the min, mid and max curves.
            IrMinFactor = C_IR_MIN_FACTOR;
            IrMaxFactor = C_IR_MAX_FACTOR;

            TLMidFactor = C_TL_MID_FACTOR;
            TLMinFactor = C_TL_MIN_FACTOR;
            TLMaxFactor = C_TL_MAX_FACTOR;

            IsdMidFactor = C_ISD_MID_FACTOR;
            IsdMinFactor = C_ISD_MIN_FACTOR;
            IsdMaxFactor = C_ISD_MAX_FACTOR;

            // The Tsd factors are 0.85 to 1.15 here, narrower than the 0.8 to 1.2 in the other two
            // classes. They apply only to settings other than 0.10, 0.20 and 0.30.
            TsdMidFactor = C_TSD_MID_FACTOR;
            TsdMinFactor = C_TSD_MIN_FACTOR;
            TsdMaxFactor = C_TSD_MAX_FACTOR;

            IiMidFactor = C_II_MID_FACTOR;
            IiMinFactor = C_II_MIN_FACTOR;
            IiMaxFactor = C_II_MAX_FACTOR;
        }

        //public method for In, returns the value (decimal) of In
        public decimal GetIn(bool addFactor)
        {
            return base.GetIn(addFactor);
        }

        //public method for Ir, returns the value (decimal) of Ir
        public decimal GetIr(bool addFactor)
        {
            return base.GetIr(addFactor);
        }

        //public method for TL, returns the value (decimal) of TL
        public decimal GetTL(bool addFactor)
        {
            return base.GetTL(addFactor);
        }

        //public method for TL2, returns the value (decimal) of TL2
        public decimal GetTL2(bool addFactor)
        {
            return base.GetTL2(addFactor);
        }

        //public method for Isd, returns the value (decimal) of Isd
        public decimal GetIsd(bool addFactor)
        {
            return base.GetIsd(addFactor);
        }

        //public method for Id, returns the value (decimal) of Ii
        public decimal GetIi(bool addFactor)
        {
            return base.GetIi(addFactor);
        }

        //public method for Tsd, returns the value (decimal) of Tsd
        public decimal GetTsd(CurveTypes type)
        {
            decimal tsd = 0;
            switch (type)
            {
                case CurveTypes.MIN:
                    // Each case calls GetTsd(false) only once and then compares that single
                    // result.
                    decimal tsdMinVal = GetTsd(false);  // メソッド内部で1回だけ参照

                    // For 0.10 the factors would give 0.085 to 0.115, but the fixed values widen
                    // this to 0.07 to 0.13.
                    if (C_TSD_MID_VALUE1.Equals(tsdMinVal))
                    {
                        tsd = C_TSD_MIN_VALUE1;
                        break;
                    }
                    else if (C_TSD_MID_VALUE2.Equals(tsdMinVal))
                    {
                        tsd = C_TSD_MIN_VALUE2;
                        break;
                    }
                    else if (C_TSD_MID_VALUE3.Equals(tsdMinVal))
                    {
                        tsd = C_TSD_MIN_VALUE3;
                        break;
                    }
                    else
                    {
                        tsd = GetTsd(true);
                        break;
                    }

                case CurveTypes.MAX:
                    // MAX uses the same three settings as MIN and takes the upper fixed value for
                    // each.
                    decimal tsdMaxVal = GetTsd(false);  // メソッド内部で1回だけ参照

                    if (C_TSD_MID_VALUE1.Equals(tsdMaxVal))
                    {
                        tsd = C_TSD_MAX_VALUE1;
                        break;
                    }
                    else if (C_TSD_MID_VALUE2.Equals(tsdMaxVal))
                    {
                        tsd = C_TSD_MAX_VALUE2;
                        break;
                    }
                    else if (C_TSD_MID_VALUE3.Equals(tsdMaxVal))
                    {
                        tsd = C_TSD_MAX_VALUE3;
                        break;
                    }
                    else
                    {
                        tsd = GetTsd(true);
                        break;
                    }

                // Unlike the other two classes, the default case here returns the factored value,
                // not the raw setting.
                default:
                    tsd = GetTsd(true);
                    break;
            }

            return tsd;
        }

        //CT 1次側定格電流 * PT補正倍率の値を返却する
        public decimal GetInCT()
        {
            return In_CT * GetVoltageRatio();
        }

        #endregion Methode

        #region Konstanten
        private static readonly decimal C_IR_MID_FACTOR = 1.15M;
        private static readonly decimal C_IR_MIN_FACTOR = 1.05M;
        private static readonly decimal C_IR_MAX_FACTOR = 1.25M;

        private static readonly decimal C_TL_MID_FACTOR = 1.0M;
        private static readonly decimal C_TL_MIN_FACTOR = 0.8M;
        private static readonly decimal C_TL_MAX_FACTOR = 1.2M;

        private static readonly decimal C_ISD_MID_FACTOR = 1.0M;
        private static readonly decimal C_ISD_MIN_FACTOR = 0.85M;
        private static readonly decimal C_ISD_MAX_FACTOR = 1.15M;

        private static readonly decimal C_TSD_MID_FACTOR = 1.0M;
        private static readonly decimal C_TSD_MIN_FACTOR = 0.85M;
        private static readonly decimal C_TSD_MAX_FACTOR = 1.15M;
        /// <summary>
        /// The mid, min and max values of each of the three groups must stay in step with each
        /// other. The settings are matched exactly, so 0.1 and 0.10 both match, but a value such as
        /// 0.105 does not.
        /// </summary>
        private static readonly decimal C_TSD_MID_VALUE1 = 0.10M;
        private static readonly decimal C_TSD_MIN_VALUE1 = 0.07M;
        private static readonly decimal C_TSD_MAX_VALUE1 = 0.13M;
        private static readonly decimal C_TSD_MID_VALUE2 = 0.20M;
        private static readonly decimal C_TSD_MIN_VALUE2 = 0.16M;
        private static readonly decimal C_TSD_MAX_VALUE2 = 0.24M;
        private static readonly decimal C_TSD_MID_VALUE3 = 0.30M;
        private static readonly decimal C_TSD_MIN_VALUE3 = 0.25M;
        private static readonly decimal C_TSD_MAX_VALUE3 = 0.35M;

        private static readonly decimal C_II_MID_FACTOR = 1.0M;
        private static readonly decimal C_II_MIN_FACTOR = 0.85M;
        private static readonly decimal C_II_MAX_FACTOR = 1.15M;

        private static readonly decimal C_TL_COEFFICIENT_125 = 125;
        private static readonly decimal C_TL_COEFFICIENT_200 = 200;
        private static readonly decimal C_TL_COEFFICIENT_100 = 100;
        private static readonly decimal C_TL_EXPONENT_2 = 2;
        private static readonly decimal C_TL_EXPONENT_D25 = 0.25M;
        private static readonly decimal C_TL_EXPONENT_6 = 6;

        #endregion Konstanten
    }
}
