/*
 * Models a motor device. Secondary voltage, starting type, power output and self load current are
 * read and written through the base class's keyed properties. Apparent power, the generator-side
 * apparent power and contribution, and a list of power output values are fields of this class.
 * Equals and Clone defer to the base and then handle only those local fields, and Clone copies the
 * list into a new one. IsNecessityOfCalcForContribution derives its answer from StartingType, and
 * the hash is the base hash.
 */
using System;
using System.Collections.Generic;

namespace TelroVia
{
    //================================================
    /// <summary>
    /// モータ情報クラス
    /// </summary>
    //================================================
    [Serializable]
    public class ClsMotorInfo : ClsDeviceInfo
    {

        //================================================
        /// <summary>
        /// 二次電圧取得／設定
        /// </summary>
        //================================================
        public string SecondaryVoltage
        {
            // Shares the SECONDARYVOLTAGE key name with the transformer's secondary voltage, but
            // is read through this instance's own GetPropertyValue.
            get { return GetPropertyValue("SECONDARYVOLTAGE"); }
            set { SetPropertyValue("SECONDARYVOLTAGE", value); }
        }
        //================================================
        /// <summary>
        /// 起動方式取得／設定
        /// </summary>
        //================================================
        public string StartingType
        {
            // Stored under the TYPEOFSTARTING key. IsNecessityOfCalcForContribution reads it
            // through this getter.
            get { return GetPropertyValue("TYPEOFSTARTING"); }
            set { SetPropertyValue("TYPEOFSTARTING", value); }
        }
        //================================================
        /// <summary>
        /// 出力取得／設定
        /// </summary>
        //================================================
        public string PowerOutput
        {
            get { return GetPropertyValue("POWEROUTPUT"); }
            set { SetPropertyValue("POWEROUTPUT", value); }
        }
        //================================================
        /// <summary>
        /// 出力リスト取得／設定
        /// </summary>
        //================================================
        public List<string> PowerOutputList { get; set; }
        //================================================
        /// <summary>
        /// 自負荷電流取得／設定
        /// </summary>
        //================================================
        public string SelfLoadCurrent
        {
            // The value is stored under LOADCURRENT, a key that differs from the property name.
            get { return GetPropertyValue("LOADCURRENT"); }
            set { SetPropertyValue("LOADCURRENT", value); }
        }
        //================================================
        /// <summary>
        /// 皮相電力
        /// </summary>
        //================================================
        public string ApparentPower { get; set; }

        /// <summary>
        /// Backing field that the getter below never hands out as null.
        /// </summary>
        private string mApparentPowerForGenerator = string.Empty;
        //================================================
        /// <summary>
        /// 皮相電力
        /// </summary>
        //================================================
        public string ApparentPowerForGenerator
        {
            get
            {
                if(string.IsNullOrEmpty(mApparentPowerForGenerator))
                {
                    // A null stored through the setter becomes an empty string on the next read.
                    // The getter therefore never returns null, and Equals can call Equals on its
                    // result.
                    mApparentPowerForGenerator = string.Empty;
                }
                return mApparentPowerForGenerator;
            }
            set { mApparentPowerForGenerator = value; }
        }

        private string mContributionForGenerator = string.Empty;
        //================================================
        /// <summary>
        /// 発電機接続時の分流係数
        /// </summary>
        //================================================
        public string ContributionForGenerator
        {
            get
            {
                // Same normalisation as ApparentPowerForGenerator: a null or empty backing value
                // is read back as an empty string.
                if (string.IsNullOrEmpty(mContributionForGenerator))
                {
                    mContributionForGenerator = string.Empty;
                }
                return mContributionForGenerator;
            }
            set { mContributionForGenerator = value; }
        }

        //================================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親改修データインスタンス</param>
        //================================================================================
        public ClsMotorInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            this.Type = E_DEVICE_TYPES.E_MOTOR;
            // The list starts empty rather than null, because Equals reads its Count and Clone
            // enumerates it.
            this.PowerOutputList = new List<string>();
            // The three local strings start empty so the Equals calls in Equals have a non-null
            // receiver on a newly built instance.
            this.ApparentPower = string.Empty;
            this.ApparentPowerForGenerator = string.Empty;
            this.ContributionForGenerator = string.Empty;
        }
        //================================================================================
        /// <summary>
        /// 同値判定のためのオーバーライド
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>同値判定(True:同値/False:不値)</returns>
        //================================================================================
        public override bool Equals(object obj)
        {
            // objの内容が基底クラスと同値でなければfalse
            if (base.Equals(obj) == false)
            {
                // A base mismatch ends the comparison before any motor-specific value is checked.
                return false;
            }
            // 本クラス固有プロパティの同値判定を行う
            ClsMotorInfo info = obj as ClsMotorInfo;
            // 皮相電力の同値判定
            if (!this.ApparentPower.Equals(info.ApparentPower))
            {
                // String.Equals is ordinal, so "7.5" and "7.50" are unequal apparent powers.
                return false;
            }
            // Both sides are read through the normalising getter, so a null stored on either
            // instance compares as an empty string.
            if (!this.ApparentPowerForGenerator.Equals(info.ApparentPowerForGenerator))
            {
                return false;
            }
            // 分流係数(発電機時)の同値判定
            if (!this.ContributionForGenerator.Equals(info.ContributionForGenerator))
            {
                return false;
            }
            // 出力リストの同値判定
            if (this.PowerOutputList.Count != info.PowerOutputList.Count)
            {
                // A length mismatch ends the check early, which also keeps the index loop below
                // within both lists.
                return false;
            }
            if (0 < this.PowerOutputList.Count)
            {
                // Both lists have the same length here, so each entry is compared in order.
                for (int i = 0; i < this.PowerOutputList.Count; i++)
                {
                    // String != compares values, so order matters: the lists ["1","2"] and
                    // ["2","1"] are unequal.
                    if (this.PowerOutputList[i] != info.PowerOutputList[i])
                    {
                        return false;
                    }
                } 
            }

            // Reached only when the base comparison, the three strings and every list entry match.
            return true;
        }

        //================================================================================
        /// <summary>
        /// GetHashCodeのオーバーライド
        /// </summary>
        /// <returns>Hash値</returns>
        /// <remarks>Object.Equals()をオーバーライドした時に同時にオーバーライドを推奨した為</remarks>
        //================================================================================
        public override int GetHashCode()
        {
            // Only base state feeds the hash, so motors differing only in local fields or list
            // contents share a hash.
            return base.GetHashCode();
        }
        //================================================
        /// <summary>
        /// インスタンスのクローンを生成する
        /// </summary>
        /// <returns>クローンインスタンス</returns>
        //================================================
        public override ClsDeviceInfo Clone()
        {
            ClsMotorInfo instance = (ClsMotorInfo)base.Clone();
            instance.ApparentPower = this.ApparentPower;
            instance.ApparentPowerForGenerator = this.ApparentPowerForGenerator;
            instance.ContributionForGenerator = this.ContributionForGenerator;
            // A new list is built, so adding to or removing from the copy's list leaves this
            // instance's list unchanged. The strings themselves are immutable and can be shared.
            instance.PowerOutputList = new List<string>();
            foreach (string value in this.PowerOutputList)
            {
                instance.PowerOutputList.Add(value);
            }
            return instance;
        }
        //================================================
        /// <summary>
        /// 分流係数算出判定
        /// </summary>
        //================================================
        public virtual bool IsNecessityOfCalcForContribution
        {
            get
            {
                // Only the exact strings "0" and "1" give true. Null, empty, or any other value
                // such as "2" or " 0" gives false.
                bool ret = false;
                if (!string.IsNullOrEmpty(this.StartingType))
                {
                    if (this.StartingType.Equals("0") ||
                        this.StartingType.Equals("1"))
                    {

                        ret = true;
                    }
                }
                return ret;
            }
        }
    }
}
