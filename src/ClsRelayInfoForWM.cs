/*
 * Holds the eight setting parameters of a wide-range relay as strings, each kept as an entry in
 * the inherited Properties list under its own chart-parameter identifier. The constructor builds
 * that list once, creating one property-info entry per identifier in a fixed order. Each public
 * property then reads or writes its entry through the base class using that same identifier.
 * Adding a parameter therefore takes three matching pieces: a property keyed by a new identifier,
 * a creator method, and a call to that creator from Initialize.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace TelroVia
{
    /// <summary>
    /// 整定パラメータ情報管理クラス【ワイドレンジ】
    /// </summary>

    [Serializable]
    public class ClsRelayInfoForWM : ClsRelayInfo
    {

        ////********************************************************
        //// プロパティ (2)
        ////********************************************************

        public string In
        {
            get
            {
                // Values are strings, not numbers; the getter passes the E_IN identifier to the
                // inherited lookup and returns whatever it yields for that entry.
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN);
            }

            set
            {
                // The setter writes through the base class under the same E_IN identifier the
                // getter reads, so the two accessors must name the same identifier for a stored
                // value to be read back.
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IN, value);
            }
        }
        public string Il
        {
            get
            {
                // The remaining properties repeat the same get/update pattern, each with its own
                // identifier and no conversion or validation of the string.
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IL);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_IL, value);
            }
        }
        public string Tl
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TL, value);
            }
        }
        public string Isd
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_ISD, value);
            }
        }
        public string I2t
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_I2T, value);
            }
        }
        public string Tsd
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_TSD, value);
            }
        }
        public string InstMcr
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR, value);
            }
        }
        public string Ii
        {
            get
            {
                return this.GetPropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II);
            }

            set
            {
                this.UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID.E_II, value);
            }
        }

        ////********************************************************
        //// メンバ関数 (1)
        ////********************************************************

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ClsRelayInfoForWM()
        {
            // 初期化処理
            this.Initialize();
        }

        /// <summary>
        /// インスタンス変数の初期化を行います。
        /// </summary>
        private void Initialize()
        {
            /* プロパティ */
            this.Properties = new List<ClsCharacteristicCurvePropertyInfo>();
            // Properties was set to a new empty list just before this, and the creators are called
            // only from here. Entries are handed over in the order In, Il, TL, ISD, I2T, TSD,
            // InstMcr, Ii.
            this.CreateInInfo();
            this.CreateIlInfo();
            this.CreateTLInfo();
            this.CreateISDInfo();
            this.CreateI2TInfo();
            this.CreateTSDInfo();
            this.CreateInstMcrInfo();
            // Ii is handed over last; a creator call added below this line sends its entry after
            // all existing ones.
            this.CreateIiInfo();
        }

        /// <summary>
        /// 定格電流のプロパティ情報を生成します。
        /// </summary>
        private void CreateInInfo()
        {
            // The entry is built from its identifier alone; no value is supplied, so it starts
            // with whatever the property-info constructor sets.
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IN);
            // The entry goes to the inherited AddProperty instead of being written into Properties
            // directly.
            this.AddProperty(work);
        }

        /// <summary>
        /// 不動作電流のプロパティ情報を生成します。
        /// </summary>
        private void CreateIlInfo()
        {
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_IL);
            this.AddProperty(work);
        }

        /// <summary>
        /// 限時素子時限のプロパティ情報を生成します。
        /// </summary>
        private void CreateTLInfo()
        {
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TL);
            this.AddProperty(work);
        }

        ///// <summary>
        ///// 瞬時要素短絡電流のプロパティ情報を生成します。
        ///// </summary>
        private void CreateISDInfo()
        {
            // Same shape as the creators above, differing only in the identifier passed to the
            // property-info constructor.
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_ISD);
            this.AddProperty(work);
        }

        ///// <summary>
        ///// I2t要素短絡電流のプロパティ情報を生成します。
        ///// </summary>
        private void CreateI2TInfo()
        {
            // Each creator uses a distinct identifier; copying one without changing it would pass
            // the same identifier to AddProperty twice.
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_I2T);
            this.AddProperty(work);
        }

        ///// <summary>
        ///// 短絡時限のプロパティ情報を生成します。
        ///// </summary>
        private void CreateTSDInfo()
        {
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_TSD);
            this.AddProperty(work);
        }

        ///// <summary>
        ///// 瞬時素子時間ダイアルのプロパティ情報を生成します。
        ///// </summary>
        private void CreateInstMcrInfo()
        {
            // InstMcr is exposed as a string like the current-related settings, so any numeric
            // meaning is left to the code that reads it.
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_INST_MCR);
            this.AddProperty(work);
        }

        ///// <summary>
        ///// II要素短絡電流のプロパティ情報を生成します。
        ///// </summary>
        private void CreateIiInfo()
        {
            // The E_II identifier here must match the one used by the Ii property's accessors.
            ClsCharacteristicCurvePropertyInfo work = new ClsCharacteristicCurvePropertyInfo(E_CHART_PARAMETER_TYPES_ID.E_II);
            this.AddProperty(work);
        }


    }
}
