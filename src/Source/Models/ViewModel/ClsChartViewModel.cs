/*
 * Holds what a chart view draws from: device records, a selected device key, a list of voltage
 * strings and the active panel. Each record gets a line color when AddRecord stores it. The
 * selection counts only while a record with that key exists. Callers fill the model, then call
 * UpdateProgress, which raises ViewProgressEvent and afterwards sets ActivePanel to NONE. The Get
 * methods return the live lists rather than copies.
 */
using System.Collections.Generic;
using System.Drawing;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// ジャンクション温度グラフビューモデル
    /// </summary>
    public class ClsChartViewModel
    {
        /// <summary>
        /// 状態監視
        /// </summary>
        public enum E_ACTIVE_PANEL
        {
            /// <summary>
            /// なし
            /// </summary>
            NONE = 1,
            /// <summary>
            /// チャートパネル
            /// </summary>
            PANEL_OF_CHART = 1 << 1,
            /// <summary>
            /// プロパティパネル
            /// </summary>
            PANEL_OF_PROPERTY = 1 << 2,
        }

        private List<ClsChartViewRecord>    mRecords;
        private string                      mSelectedDeviceKey = string.Empty;
        private List<string>                mCurrentValtages;

        /// <summary>
        /// 選択していた部品の識別キー
        /// </summary>
        public string SelectedDeviceKey
        {
            get
            {
                var selectedDeviceKey = mSelectedDeviceKey;
                // This is checked again on every read. If the record has since gone, for example
                // after ClearRecords or Init, the getter returns an empty key even though the
                // field still holds the old value.
                var deviceInfoRecord = mRecords.Find(r => r.DeviceInfo.DeviceKey == mSelectedDeviceKey);
                if (deviceInfoRecord == null)
                {
                    selectedDeviceKey = string.Empty;
                }

                return selectedDeviceKey;
            }

            set
            {
                var selectedDeviceKey = value;
                // Assigning a key that no record has clears the selection. A key set before its
                // record is added through AddRecord is therefore lost.
                var deviceInfoRecord = mRecords.Find(r => r.DeviceInfo.DeviceKey == value);
                if (deviceInfoRecord != null)
                {
                    mSelectedDeviceKey = selectedDeviceKey;
                }
                else
                {
                    mSelectedDeviceKey = string.Empty;
                }
            }
        }

        /// <summary>
        /// This single value is neither checked against the list from AddCurrentVoltage nor added
        /// to it.
        /// </summary>
        public string CurrentVoltage { get; set; }

        /// <summary>
        /// 描画要求のイベントハンドラのデリゲート
        /// </summary>
        public delegate void ViewEventHandler();

        /// <summary>
        /// 表示パネル
        /// </summary>
        public E_ACTIVE_PANEL ActivePanel { get; set; }

        /// <summary>
        /// 描画要求イベント
        /// </summary>
        public event ViewEventHandler ViewProgressEvent = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsChartViewModel()
        {
            this.ViewProgressEvent = null;
            mRecords = new List<ClsChartViewRecord>();
            mCurrentValtages = new List<string>();
            this.CurrentVoltage = string.Empty;
            // The model starts on the property panel, and UpdateProgress later sets NONE. Note
            // that NONE is 1, not 0.
            ActivePanel = E_ACTIVE_PANEL.PANEL_OF_PROPERTY;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            mRecords.Clear();
            mCurrentValtages.Clear();
            CurrentVoltage = string.Empty;
            mSelectedDeviceKey = string.Empty;
        }

        /// <summary>
        /// 線の色一覧
        /// </summary>
        public static readonly List<Color> C_CHART_LINE_COLOR_LIST = new List<Color>{
        Color.FromName( "Maroon" ),
        Color.FromName( "MediumAquamarine" ),
        Color.FromName( "MediumBlue" ),
        Color.FromName( "MediumOrchid" ),
        Color.FromName( "MediumPurple" ),
        Color.FromName( "MediumSeaGreen" ),
        Color.FromName( "MediumSlateBlue" ),
        Color.FromName( "MediumSpringGreen"),
        Color.FromName( "MediumVioletRed" ),
        Color.FromName( "Magenta" ) };

        //-----------------------------------------------------
        // 電圧系統関連
        //-----------------------------------------------------
        /// <summary>
        /// 電圧系統追加
        /// </summary>
        /// <param name="currentVoltage"></param>
        public void AddCurrentVoltage( string currentVoltage )
        {
            // Null is ignored. Duplicates fail the Contains check below, so the list is sorted
            // only when it grows.
            if ( currentVoltage == null ) return;

            if( !mCurrentValtages.Contains( currentVoltage ))
            {
                mCurrentValtages.Add( currentVoltage );

                // The strings are ordered as integers, not as text. With "100" and "200" present,
                // adding "50" gives 50, 100, 200, whereas an ordinal string sort would put "50"
                // last. int.Parse throws FormatException on anything that is not integer text.
                mCurrentValtages.Sort( ( a, b ) => {
                    int at = int.Parse(a);
                    int bt = int.Parse(b);
                    return at.CompareTo(bt);
                });
            }
        }

        /// <summary>
        /// 電圧系統クリア
        /// </summary>
        public void ClearCurrentVoltage()
        {
            mCurrentValtages.Clear();
        }

        /// <summary>
        /// 電圧系統
        /// </summary>
        /// <returns></returns>
        public List<string> GetCurrentVoltages()
        {
            return mCurrentValtages;
        }

        //-----------------------------------------------------
        // 部品情報
        //-----------------------------------------------------
        /// <summary>
        /// レコードを追加
        /// </summary>
        /// <param name="record"></param>
        public void AddRecord(ClsChartViewRecord record)
        {
            // Colors cycle through the 10 entries. The first record gets index 0 (Maroon), the
            // eleventh (Count 10) wraps back to 0, and the twelfth gets 1. The color is written
            // onto the caller's own record.
            int index = mRecords.Count % C_CHART_LINE_COLOR_LIST.Count;
            Color color = C_CHART_LINE_COLOR_LIST[index];
            record.DeviceInfo.LineColor = color;
            mRecords.Add(record);
        }

        /// <summary>
        /// 追加した部品の情報をクリア
        /// </summary>
        public void ClearRecords()
        {
            // The selection field is left untouched, but SelectedDeviceKey then reads as empty.
            // The next AddRecord starts the colors again at Maroon.
            mRecords.Clear();
        }

        /// <summary>
        /// グラフに表示する部品情報のレコード
        /// </summary>
        /// <returns></returns>
        public List<ClsChartViewRecord> GetViewRecords()
        {
            // Records added directly to this returned list skip AddRecord and get no line color.
            return mRecords;
        }

        /// <summary>
        /// 指定したデバイスキーで表示する部品情報のレコード
        /// </summary>
        /// <returns></returns>
        public ClsChartViewDeviceInfo GetViewRecord( string deviceKey )
        {
            ClsChartViewDeviceInfo  viewInfo = null;
            var deviceInfoRecord = mRecords.Find( value => value.DeviceInfo.DeviceKey == deviceKey );
            if( deviceInfoRecord != null )
            {
                viewInfo = deviceInfoRecord.DeviceInfo;
            }
            return viewInfo;
        }

        /// <summary>
        /// 選択している部品の情報
        /// </summary>
        /// <returns></returns>
        public ClsChartViewDeviceInfo GetSelectedDeviceInfo()
        {
            ClsChartViewDeviceInfo viewInfo = null;
            // This goes through the SelectedDeviceKey getter, so a stale selection matches no
            // record and null is returned.
            var deviceInfoRecord = mRecords.Find(value => value.DeviceInfo.DeviceKey == SelectedDeviceKey);
            if (deviceInfoRecord != null)
            {
                viewInfo = deviceInfoRecord.DeviceInfo;
            }
            return viewInfo;
        }

        /// <summary>
        /// 選択している部品の情報
        /// </summary>
        /// <returns></returns>
        public ClsChartViewChartsData GetSelectedChartInfo()
        {
            ClsChartViewChartsData viewChart = null;
            var deviceInfoRecord = mRecords.Find(value => value.DeviceInfo.DeviceKey == SelectedDeviceKey);
            if (deviceInfoRecord != null)
            {
                viewChart = deviceInfoRecord.Charts;
            }
            return viewChart;
        }

        /// <summary>
        /// グラフを再描画する
        /// </summary>
        public void UpdateProgress()
        {
            if( ViewProgressEvent != null )
            {
                // Handlers run while ActivePanel still holds the value set before this call.
                ViewProgressEvent();
            }
            // This is reset on every call, even when nothing is subscribed.
            ActivePanel = E_ACTIVE_PANEL.NONE;
        }
    }
}
