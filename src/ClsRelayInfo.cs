/*
 * Keeps an ordered list of characteristic-curve property entries and offers lookup, read and
 * update by ID. Entries are added with renumbered priorities. A string update notifies subscribers
 * through RelayInfoProgressEvent. Equals compares the lists entry by entry, and Clone gives the
 * copy its own list of cloned entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
//------------------------------------
// [ファイル]
//      ClsRelayInfo.cs
//
// [クラス]
//      ClsRelayInfo : プロジェクトに存在するパラメータ一覧を保持するクラス
//------------------------------------
#pragma warning disable 1591

namespace TelroVia
{
    [Serializable]
    public class ClsRelayInfo
    {
        #region プロパティ定義

        /// <summary>
        /// Created by Initialize in the constructor; every method dereferences it without a null
        /// check.
        /// </summary>
        private List<ClsCharacteristicCurvePropertyInfo> mPropertyList = null;

        #endregion

        public delegate void RelayInfoEventHandler();

        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribed handlers are
        /// left out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event RelayInfoEventHandler RelayInfoProgressEvent;

        // 外部にリスト取得用プロパティを作成
        public List<ClsCharacteristicCurvePropertyInfo> Properties
        {
            get { return this.mPropertyList; }
            set { this.mPropertyList = value; }
        }

        // コンストラクタ
        public ClsRelayInfo()
        {
            Initialize();
        }

        // Equalsメソッドをオーバーライド
        public override bool Equals(object obj)
        {
            // 空ならfalseを返す
            if ((obj == null) || !GetType().Equals(obj.GetType()))
            {
                return false;
            }
            // 型検査
            ClsRelayInfo info = obj as ClsRelayInfo;
            // count判定
            if (this.Properties.Count != info.Properties.Count)
            {
                return false;
            }
            // 中身を総当たりで評価する
            for (int i = 0; i < this.Properties.Count; i++)
            {
                if (!this.Properties[i].Equals(info.Properties[i]))
                {
                    return false;
                }
            }
            // equalな場合true
            return true;
        }

        // GetHashCodeメソッドをオーバーライド
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region メソッド
        // クローンメソッド -------------------------------------------
        public virtual ClsRelayInfo Clone()
        {
            // MemberwiseClone also copies the event's delegate field, so the clone starts with the
            // same subscribers.
            ClsRelayInfo info = (ClsRelayInfo)this.MemberwiseClone();
            // A fresh list stops the clone from sharing the source list, and each entry is cloned,
            // so later edits on either side stay separate.
            info.mPropertyList = new List<ClsCharacteristicCurvePropertyInfo>();
            foreach (ClsCharacteristicCurvePropertyInfo characteristicInfo in this.mPropertyList)
            {
                info.mPropertyList.Add(characteristicInfo.Clone());
            }
            return info;
        }

        // 指定されたIDのプロパティ情報を取得 ------------------------
        public ClsCharacteristicCurvePropertyInfo GetProperty(E_CHART_PARAMETER_TYPES_ID id)
        {
            // Returns the first entry with that ID, or null if none matches.
            return this.mPropertyList.Find(info => info.ID == id);
        }

        // プロパティ情報の追加
        public void AddProperty(ClsCharacteristicCurvePropertyInfo info)
        {
            int localPriority = 1;
            // Existing entries are sorted by priority and renumbered 1..n, and the new entry gets
            // n+1. For example, priorities 5, 2, 9 become 1, 2, 3, and the added entry gets 4.
            // Entries with equal priority may end up in either order.
            this.mPropertyList.Sort((left, right) => left.Priority.CompareTo(right.Priority));
            for (int i = 0; i < this.mPropertyList.Count; i++)
            {
                this.mPropertyList[i].Priority = localPriority;
                localPriority++;
            }
            info.Priority = localPriority;
            this.mPropertyList.Add(info);
        }

        /// <summary>
        /// 特性曲線のプロパティ一覧からプロパティを削除
        /// </summary>
        public void ClearProperties()
        {
            this.mPropertyList.Clear();
        }

        /// <summary>
        /// プロパティの値を取得
        /// </summary>
        /// <param name="targetID">値を取得するプロパティID</param>
        /// <returns>保存されているプロパティの値。該当プロパティがない場合は空文字でreturn。</returns>
        public string GetPropertyValue(E_CHART_PARAMETER_TYPES_ID targetID)
        {
            // Stays empty when no entry has the ID.
            string value = string.Empty;
            ClsCharacteristicCurvePropertyInfo info = this.mPropertyList.Find(prop => prop.ID == targetID);
            if (info != null)
            {
                value = info.Value;
            }
            return value;
        }

        /// <summary>
        /// 指定されたプロパティ情報を更新
        /// </summary>
        /// <param name="targetID">変更対象のプロパティID</param>
        /// <param name="value">値</param>
        public void UpdatePropertyValue(E_CHART_PARAMETER_TYPES_ID targetID, object value)
        {
            ClsCharacteristicCurvePropertyInfo info = this.mPropertyList.Find(prop => prop.ID == targetID);
            // A missing ID or a non-string value, including null, changes nothing and raises no
            // event.
            if (info != null && value is string)
            {
                info.Value = value.ToString();
                this.UpdateProgress();
            }
        }

        /// <summary>
        /// 進捗を更新する
        /// </summary>
        public void UpdateProgress()
        {
            // The event is null when nothing has subscribed.
            if (RelayInfoProgressEvent != null)
            {
                RelayInfoProgressEvent();
            }
        }
        #endregion
        private void Initialize()
        {
            this.mPropertyList = new List<ClsCharacteristicCurvePropertyInfo>();
            RelayInfoProgressEvent = null;
        }
    }
}

#pragma warning restore 1591
