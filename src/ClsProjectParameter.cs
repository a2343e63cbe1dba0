/*
 * Holds the project's selection-criteria settings as strings, with value equality and cloning. The
 * constructor sets every property to an empty string. The four properties with backing fields
 * never return null. RatedSaftyFactorCB returns the default "125" whenever its stored value is
 * null or empty. Equals compares all eleven properties through their getters, so that default
 * applies on both sides before they are compared, and Clone returns a shallow copy.
 */
using TelroVia.Properties;
using System;

namespace TelroVia
{
    /// <summary>
    /// プロジェクトパラメータクラス
    /// </summary>
    [Serializable]
    public class ClsProjectParameter
    {
        /// <summary>
        /// 電源周波数<br/>
        /// 選定基準設定タブの電源周波数
        /// </summary>
        public string NetworkFrequency { get; set; }

        /// <summary>
        /// 選定基準<br/>
        /// 選定基準設定タブの選定優先型式タイプ
        /// </summary>
        public string SelectPriorityType { get; set; }

        /// <summary>
        /// 低圧幹線ケーブル断面積<br/>
        /// 選定基準設定タブの低圧幹線ケーブルの最大断面積
        /// </summary>
        public string LVcableSectionalArea { get; set; }

        /// <summary>
        /// 低圧幹線ケーブル周囲温度<br/>
        /// 選定基準設定タブの低圧幹線ケーブルの周囲温度
        /// </summary>
        public string LVcableTemperature { get; set; }

        /// <summary>
        /// 低圧幹線ケーブル電圧降下<br/>
        /// 選定基準設定タブの低圧幹線ケーブルの許容電圧降下
        /// </summary>
        public string LVcableVoltageDrop { get; set; }

        /// <summary>
        /// 主幹導体温度<br/>
        /// 選定基準設定タブの主幹導体の許容温度
        /// </summary>
        public string BusbarTtemperature { get; set; }

        /// <summary>
        /// 主幹導体電圧降下<br/>
        /// 選定基準設定タブの主幹導体の許容電圧降下
        /// </summary>
        public string BusbarVoltageDrop { get; set; }

        /// <summary>
        /// 遮断器定格以下の使用率<br/>
        /// 選定基準設定タブの遮断器定格以下の安全率
        /// </summary>
        public string RatedSaftyFactorCB
        {
            get
            {
                // Null and empty both count as unset. The default is returned but not stored, so
                // the field stays empty and a later set still takes effect.
                if (String.IsNullOrEmpty(mRatedSaftyFactorCB)) 
                {
                    return C_DEFAULT_SAFETY_FACTOR;
                }

                // Any non-empty value, including one made only of spaces, is returned exactly as
                // stored.
                return mRatedSaftyFactorCB;
            }
            set
            {
                // Stores the value as given, so assigning null or "" brings the "125" default back
                // on the next read.
                mRatedSaftyFactorCB = value;
            }
        }

        /// <summary>
        /// 最大許容電圧降下<br/>
        /// 選定基準設定タブの許容電圧降下
        /// </summary>
        public string VoltageDrop
        {
            get
            {
                // Replaces a stored null with an empty string, so neither callers nor Equals ever
                // see null here; e.g. after VoltageDrop = null, the getter stores and returns "".
                if (String.IsNullOrEmpty(mVoltageDrop)) 
                {
                    mVoltageDrop = String.Empty;
                }

                return mVoltageDrop;
            }
            set
            {
                // Null is stored as-is; the getter turns it into an empty string on the next read.
                mVoltageDrop = value;
            }
        }

        /// <summary>
        /// バスダクト導体温度<br/>
        /// 選定基準設定タブのバスダクト導体の許容温度
        /// </summary>
        public string BusductTemperature 
        {
            get 
            {
                // Same null-to-empty rule as VoltageDrop; the getter writes the empty string back
                // into the field.
                if (String.IsNullOrEmpty(mBusductTemperature)) 
                {
                    mBusductTemperature = String.Empty;
                }

                return mBusductTemperature;
            }
            set 
            {
                mBusductTemperature = value;
            }
        }

        /// <summary>
        /// バスダクト導体電圧降下<br/>
        /// 選定基準設定タブのバスダクト導体の許容電圧降下
        /// </summary>
        public string BusductVoltageDrop
        {
            get 
            {
                // Same null-to-empty rule as VoltageDrop; the getter writes the empty string back
                // into the field.
                if (String.IsNullOrEmpty(mBusductVoltageDrop)) 
                {
                    mBusductVoltageDrop = String.Empty;
                }

                return mBusductVoltageDrop;
            }
            set 
            {
                mBusductVoltageDrop = value;
            }
        }
        
        /// <summary>
        /// 遮断器定格以下の安全率
        /// </summary>
        private string mRatedSaftyFactorCB = String.Empty;

        /// <summary>
        /// 最大許容電圧降下
        /// </summary>
        private string mVoltageDrop = String.Empty;

        /// <summary>
        /// バスダクト導体温度
        /// </summary>
        private string mBusductTemperature = String.Empty;

        /// <summary>
        /// バスダクト導体電圧降下
        /// </summary>
        private string mBusductVoltageDrop = String.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsProjectParameter()
        {
            // Every property starts as an empty string rather than null, so two freshly built
            // instances compare equal.
            this.NetworkFrequency      = String.Empty;
            this.SelectPriorityType    = String.Empty;
            this.LVcableSectionalArea  = String.Empty;
            this.LVcableTemperature    = String.Empty;
            this.LVcableVoltageDrop    = String.Empty;
            this.BusbarTtemperature    = String.Empty;
            this.BusbarVoltageDrop     = String.Empty;
            // Assigning an empty string here means the getter reports "125" until a non-empty
            // value is set.
            this.RatedSaftyFactorCB    = String.Empty;
            this.VoltageDrop           = String.Empty;
            this.BusductTemperature    = String.Empty;
            this.BusductVoltageDrop    = String.Empty;
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>結果</returns>
        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so null, another type or a derived class
            // instance all give false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ClsProjectParameter data =(ClsProjectParameter)obj;
            // String != compares characters ordinally and case-sensitively. Because
            // RatedSaftyFactorCB is read through its getter, an instance holding "" and one
            // holding "125" compare equal.
            if (this.NetworkFrequency      != data.NetworkFrequency      ||
                this.SelectPriorityType    != data.SelectPriorityType    ||
                this.LVcableSectionalArea  != data.LVcableSectionalArea  ||
                this.LVcableTemperature    != data.LVcableTemperature    ||
                this.LVcableVoltageDrop    != data.LVcableVoltageDrop    ||
                this.BusbarTtemperature    != data.BusbarTtemperature    ||
                this.RatedSaftyFactorCB    != data.RatedSaftyFactorCB    ||
                this.VoltageDrop           != data.VoltageDrop           ||
                this.BusductTemperature    != data.BusductTemperature    ||
                this.BusductVoltageDrop    != data.BusductVoltageDrop    ||
                this.BusbarVoltageDrop     != data.BusbarVoltageDrop      ) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ハッシュコード
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Returns the per-instance hash from object, which does not follow the property values
            // compared in Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// クローンを生成します
        /// </summary>
        /// <returns>クローン化されたインスタンス</returns>
        public ClsProjectParameter Clone()
        {
            // MemberwiseClone copies the field references. Every field is an immutable string, so
            // assigning a property on the copy leaves the original unchanged.
            return (ClsProjectParameter)this.MemberwiseClone();
        }

        #region 定数
        /// <summary>
        /// 遮断器定格以下の使用率の初期値
        /// </summary>
        private static string C_DEFAULT_SAFETY_FACTOR = "125";
        #endregion
    }
}
