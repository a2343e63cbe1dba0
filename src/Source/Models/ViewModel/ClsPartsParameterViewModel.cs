using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// 個別選択肢
    /// </summary>
    public class ClsSelectCandidate
    {
        /// <summary>
        /// 表示名称
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSelectCandidate()
        {
            Text = string.Empty;
            Value = string.Empty;
        }
    }

    /// <summary>
    /// パラメータビューレコード
    /// </summary>
    public class ClsPartsParameterViewRecord
    {
        /// <summary>
        /// メインとなる部品識別ID
        /// </summary>
        public string MainID { get; set; }
        /// <summary>
        /// 部品識別ID
        /// </summary>
        public string SubID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// コントロールタイプ 0:非表示 1:テキスト 2:コンボボックス 3:色選択
        /// </summary>
        public E_PROPERTY_CONTROL_TYPE Type { get; set; }

        /// <summary>
        /// 数値のみの場合は、０−９、小数点のみ登録可。
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 表示単位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 設備画像ファイル
        /// </summary>
        public string ImageFile { get; set; }
        /// <summary>
        /// 個別選択肢
        /// </summary>
        public List<ClsSelectCandidate> Candidates { get; set; }
        /// <summary>
        /// 選択可否
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// ロック可否
        /// </summary>
        public bool IsLockabled { get; set; }
        /// <summary>
        /// ロック版
        /// </summary>
        public bool IsLocked { get; set; }
        /// <summary>
        /// 最小値
        /// </summary>
        public string MinValue { get; set; }
        /// <summary>
        /// 最大値
        /// </summary>
        public string MaxValue { get; set; }
        /// <summary>
        /// 分割ダイアログの型
        /// </summary>
        public E_DIALOG_TYPE DialogType { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsPartsParameterViewRecord()
        {
            MainID = string.Empty;
            SubID = string.Empty;
            Name = string.Empty;
            Type = E_PROPERTY_CONTROL_TYPE.E_INVISIBLE;
            Value = string.Empty;
            Unit = string.Empty;
            ImageFile = string.Empty;
            Candidates = new List<ClsSelectCandidate>();
            IsEnabled = false;
            IsLockabled = false;
            IsLocked = false;
            MinValue = string.Empty;
            MaxValue = string.Empty;
        }

        /// <summary>
        /// 個別選択肢を用意する
        /// </summary>
        /// <returns></returns>
        public OrderedDictionary GetCandidateList()
        {
            // Candidates are keyed by Value, with Text as the entry. OrderedDictionary.Add throws
            // on a duplicate Value, and also throws on a null Value.
            var list = new OrderedDictionary();
            if ( Candidates == null )
            {
                return list;
            }
            foreach ( var candidate in Candidates )
            {
                // Insertion order is kept, so choices appear in the order of Candidates.
                list.Add( candidate.Value, candidate.Text );
            }
            return list;
        }
    }

    /// <summary>
    /// パーツパラメータビューモデル
    /// </summary>
    public class ClsPartsParameterViewModel
    {
        private string                              mDeviceKey;
        private List<ClsPartsParameterViewRecord>   mPropertyInfoList = new List<ClsPartsParameterViewRecord>();

        /// <summary>
        /// 表示の手続き
        /// </summary>
        public delegate void ViewEventHandler();

        /// <summary>
        /// 描画要求イベント
        /// </summary>
        public event ViewEventHandler ViewProgressEvent = null;

        /// <summary>
        /// Constractor
        /// </summary>
        public ClsPartsParameterViewModel()
        {
            mPropertyInfoList = new List<ClsPartsParameterViewRecord>();
            ViewProgressEvent = null;
        }

        /// <summary>
        /// 部品の識別キーを取得する
        /// </summary>
        /// <returns></returns>
        public string GetDeviceKey()
        {
            // This is null until ClearPropertyInfo or UpdateDiagramInfo is called, and empty after
            // a clear.
            return mDeviceKey;
        }

        /// <summary>
        /// 部品の情報を取得する
        /// </summary>
        /// <returns></returns>
        public List<ClsPartsParameterViewRecord> GetAllProperties()
        {
            return mPropertyInfoList;
        }

        /// <summary>
        /// モジュール情報をクリアする
        /// </summary>
        public void ClearPropertyInfo()
        {
            mDeviceKey = string.Empty;
            // This clears the current list in place. A list returned earlier by GetAllProperties
            // is emptied too, unless UpdateDiagramInfo has replaced it since.
            mPropertyInfoList.Clear();
        }

        /// <summary>
        /// 機器情報を更新する
        /// </summary>
        /// <param name="infoList">機器情報リスト</param>
        public void UpdateDiagramInfo( string deviceKey, List<ClsPartsParameterViewRecord> infoList )
        {
            mDeviceKey = deviceKey;
            // The list is copied, so later changes to the caller's list do not reach the view.
            // Passing a null infoList throws ArgumentNullException and leaves mDeviceKey already
            // updated.
            mPropertyInfoList = new List<ClsPartsParameterViewRecord>( infoList );
        }

        /// <summary>
        /// ビューの描画要求
        /// </summary>
        public void UpdateProgress()
        {
            if ( ViewProgressEvent != null )
            {
                ViewProgressEvent();
            }
        }
    }
}
