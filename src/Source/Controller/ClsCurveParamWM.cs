using System;

namespace TelroVia.Source.Controller
{
    /// <summary>
    /// Class i ClsCurveParamWM.
    /// This is a class used to store the parameters needed to draw the ACB curves.
    /// Child class for ClsCurveParams
    /// </summary>
    public class ClsCurveParamWM : ClsCurveParams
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

        //Wert von IL
        public string IL
        {
            set
            {
                base.IL = value;
            }
        }

        //Factor von IL-Mid
        public decimal ILMidFactor
        {
            set
            {
                base.ILMidFactor = value;
            }
        }

        //Factor von IL-Min
        public decimal ILMinFactor
        {
            set
            {
                base.ILMinFactor = value;
            }
        }

        //Factor von IL-Max
        public decimal ILMaxFactor
        {
            set
            {
                base.ILMaxFactor = value;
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

        /// <summary>
        /// Property zum Setzen und Auslesen des Wertes von InstMCR
        /// </summary>
        public string InstMcr
        {
            get
            {
                return base.InstMcr;
            }
            set
            {
                base.InstMcr = value;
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

        #endregion Attribute

        #region Methode

        //Konstruktor
        public ClsCurveParamWM()
        {
            // The setters pass each default straight to the base class, so a caller can still
            // overwrite any factor after construction.
            ILMidFactor = C_IL_MID_FACTOR;
            // With 0.95 and 1.05 the IL band runs from 5% below to 5% above the nominal value, for
            // example 95 to 105 around 100.
            ILMinFactor = C_IL_MIN_FACTOR;
            ILMaxFactor = C_IL_MAX_FACTOR;

            // The TL band is wider, at 0.8 to 1.2, which is 20% either side of the nominal delay.
            TLMidFactor = C_TL_MID_FACTOR;
            TLMinFactor = C_TL_MIN_FACTOR;
            TLMaxFactor = C_TL_MAX_FACTOR;

            // Isd and Ii share the same 0.85 to 1.15 band, which is 15% either side.
            IsdMidFactor = C_ISD_MID_FACTOR;
            IsdMinFactor = C_ISD_MIN_FACTOR;
            IsdMaxFactor = C_ISD_MAX_FACTOR;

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

        //public method for IL, returns the value (decimal) of IL
        public decimal GetIL(bool addFactor)
        {
            return base.GetIL(addFactor);
        }

        //public method for TL, returns the value (decimal) of TL
        public decimal GetTL(bool addFactor)
        {
            return base.GetTL(addFactor);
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
            // GetTsd(false) resolves to the base overload, because a bool does not convert to
            // CurveTypes. Decimal equality ignores trailing zeros, so 0.060 also matches.
            if (GetTsd(false) == C_TSD_LOW_VALUE)
            {
                // For 0.06 the factors would give only 0.048 to 0.072. The fixed values 0.04 and
                // 0.08 are used here instead.
                switch (type)
                {
                    case CurveTypes.MIN:
                        tsd = C_TSD_MIN_VALUE;
                        break;

                    case CurveTypes.MAX:
                        tsd = C_TSD_MAX_VALUE;
                        break;

                    // Any curve type other than MIN or MAX, including the middle curve, gets the
                    // raw setting with no factor.
                    default:
                        tsd = GetTsd(false);
                        break;
                }
            }
            else
            {
                // In this branch the curve type is not passed on. The result depends only on how
                // the base applies the Tsd factors.
                tsd = GetTsd(true);
            }

            return tsd;
        }

        #endregion Methode

        #region Konstanten

        private static readonly decimal C_IL_MID_FACTOR = 1.0M;
        private static readonly decimal C_IL_MIN_FACTOR = 0.95M;
        private static readonly decimal C_IL_MAX_FACTOR = 1.05M;

        private static readonly decimal C_TL_MID_FACTOR = 1.0M;
        private static readonly decimal C_TL_MIN_FACTOR = 0.8M;
        private static readonly decimal C_TL_MAX_FACTOR = 1.2M;

        private static readonly decimal C_ISD_MID_FACTOR = 1.0M;
        private static readonly decimal C_ISD_MIN_FACTOR = 0.85M;
        private static readonly decimal C_ISD_MAX_FACTOR = 1.15M;

        private static readonly decimal C_TSD_MID_FACTOR = 1.0M;
        private static readonly decimal C_TSD_MIN_FACTOR = 0.8M;
        private static readonly decimal C_TSD_MAX_FACTOR = 1.2M;
        /// <summary>
        /// This value is matched exactly, so a setting that only rounds to 0.06 falls through to
        /// the factor band.
        /// </summary>
        private static readonly decimal C_TSD_LOW_VALUE = 0.06M;
        private static readonly decimal C_TSD_MIN_VALUE = 0.04M;
        private static readonly decimal C_TSD_MAX_VALUE = 0.08M;

        private static readonly decimal C_II_MID_FACTOR = 1.0M;
        private static readonly decimal C_II_MIN_FACTOR = 0.85M;
        private static readonly decimal C_II_MAX_FACTOR = 1.15M;

        private static readonly decimal C_TID_COEFFICIENT_100 = 100;
        private static readonly decimal C_TID_COEFFICIENT_120 = 120;
        private static readonly decimal C_TID_EXPONENT_2 = 2;

        #endregion Konstanten
    }
}
