/*
 * Represents one E_INVERTER device: the reactor values and model name are strings in the base
 * class's property store under fixed keys, while the list of model names, the multiple-ratings
 * value and the breaker rated current are fields of this class. Equals and Clone first defer to
 * the base class and then cover exactly those three fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia
{
    [Serializable]
    public class ClsInverterInfo : ClsDeviceInfo
    {
        /// <summary> AC Reactorの値 </summary>
        public String ACReactor
        {
            get
            {
                // Read from and written to the base property store under ACREACTOR; DCReactor and
                // ModelName follow the same pattern with their own keys.
                return GetPropertyValue("ACREACTOR");
            }
            set
            {
                SetPropertyValue("ACREACTOR", value);
            }
        }

        /// <summary> DC Reactorの値 </summary>
        public String DCReactor
        {
            get
            {
                return GetPropertyValue("DCREACTOR");
            }
            set
            {
                SetPropertyValue("DCREACTOR", value);
            }
        }
        /// <summary> 機器型式 </summary>
        public String ModelName
        {
            get
            {
                return GetPropertyValue("MODELNAME");
            }
            set
            {
                SetPropertyValue("MODELNAME", value);
            }
        }

        /// <summary> 機器型式リスト </summary>
        private List<String> mModelNameList;
        public List<String> ModelNameList
        {
            get
            {
                // The list is created on first read, so callers always get a list, even after the
                // setter was given null.
                if (mModelNameList == null)
                {
                    mModelNameList = new List<String>();
                }
                return mModelNameList;
            }
            set
            {
                mModelNameList = value;
            }
        }

        /// <summary> 複数定格区分 </summary>
        private string mMultipleRatings = string.Empty;
        public string MultipleRatings
        {
            get
            {
                // A null value is turned into empty on read, so an instance whose value was set to
                // null compares equal to one holding an empty string.
                if (mMultipleRatings == null)
                {
                    mMultipleRatings = string.Empty;
                }
                return mMultipleRatings;
            }
            set
            {
                mMultipleRatings = value;
            }
        }

        /// <summary> ブレーカ定格電流 </summary>
        private string mBreakerRatedCurrent = string.Empty;
        public string BreakerRatedCurrent
        {
            get
            {
                // Same null-to-empty normalisation as MultipleRatings.
                if (mBreakerRatedCurrent == null)
                {
                    mBreakerRatedCurrent = string.Empty;
                }
                return mBreakerRatedCurrent;
            }
            set
            {
                mBreakerRatedCurrent = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsInverterInfo(ClsModuleInfo parent, string shapeID)
            : base(parent, shapeID)
        {
            // Runs after the base constructor; it fixes the device type and starts every
            // field-backed value empty.
            Type = E_DEVICE_TYPES.E_INVERTER;

            SubType = String.Empty;
            ModelNameList = new List<String>();

            MultipleRatings = string.Empty;
            BreakerRatedCurrent = string.Empty;
        }

        #region インターフェース

        /// <summary>
        /// 等価判定
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>true : 一致, false : 不一致</returns>
        public override bool Equals(object obj)
        {
            //親クラスによる判定
            if (!base.Equals(obj))
            {
                return false;
            }

            ClsInverterInfo target = obj as ClsInverterInfo;

            // Model names are compared by count and then position by position, so the same names
            // in a different order make the objects unequal.
            if (ModelNameList.Count != target.ModelNameList.Count)
            {
                return false;
            }
            for (int i = 0; i < ModelNameList.Count; i++)
            {
                if (ModelNameList[i] != target.ModelNameList[i])
                {
                    return false;
                }
            }

            // Ordinal string comparison; both getters return empty instead of null.
            if (MultipleRatings != target.MultipleRatings)
            {
                return false;
            }

            if (BreakerRatedCurrent != target.BreakerRatedCurrent)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// ディープコピー生成
        /// </summary>
        /// <returns>生成オブジェクト</returns>
        public override ClsDeviceInfo Clone()
        {
            // base.Clone makes the copy; the list is then replaced with a new List holding the
            // same names, so changes to the clone's list do not reach this one, and the two
            // strings are copied by assignment.
            ClsInverterInfo info = (ClsInverterInfo)base.Clone();

            info.ModelNameList = new List<string>(ModelNameList);
            info.MultipleRatings = MultipleRatings;
            info.BreakerRatedCurrent = BreakerRatedCurrent;

            return info;
        }

        /// <summary>
        /// 比較に使うハッシュ値を作る
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
