/*
 * Keeps the list of alert rows shown to the user and the operations that change it. AddAlert
 * removes any row equal to the new one before appending, so a repeated alert moves to the end
 * instead of appearing twice. ClearAlert empties the list or drops one alert type. Alerts and
 * GetAllAlerts both expose the same live list rather than a copy, and UpdateProgress only forwards
 * to whoever subscribed to ViewProgressEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static TelroVia.Source.Models.ViewModel.ClsAlertViewRecord;

namespace TelroVia.Source.Models.ViewModel
{
    public class ClsAlertViewModel
    {
        //------< Delegate >---------------------------------------------------------------

        public delegate void ViewEventHandler();

        //------< field >--------------------------------------------------------------

        // メッセージリスト
        private List<ClsAlertViewRecord> mAlertList;

        //------< property >--------------------------------------------------------------

        /// <summary>
        /// アラート表示用データ行リスト
        /// </summary>
        public List<ClsAlertViewRecord> Alerts
        {
            get
            {
                return mAlertList;
            }
        }

        //------< Event >---------------------------------------------------------------

        public event ViewEventHandler ViewProgressEvent;

        //------< Constractor >---------------------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsAlertViewModel()
        {
            ViewProgressEvent = null;
            mAlertList = new List<ClsAlertViewRecord>();
        }

        public BindingList<ClsAlertViewRecord> GetAllAlerts()
        {
            // BindingList wraps the list it is given instead of copying it, so edits made through
            // it change mAlertList, while direct changes to mAlertList raise no ListChanged on it.
            return new BindingList<ClsAlertViewRecord>(mAlertList);
        }

        /// <summary>
        /// アラートリストのクリア
        /// </summary>
        public void ClearAlert()
        {
            mAlertList.Clear();
        }

        public void ClearAlert(E_ALERT_TYPE type)
        {
            mAlertList.RemoveAll(value
                => { return value.AlertType == type; });
        }

        /// <summary>
        /// アラートリストへ標準アラートを追加
        /// </summary>
        /// <param name="record">アラート行</param>
        public void AddAlert(ClsAlertViewRecord record)
        {
            //同じ警報があるかを検索する
            ClsAlertViewRecord duplicateRecord = mAlertList.Find(target => target.Equals(record));

            //あれば、削除してから最後に追加する
            if (duplicateRecord != null)
            {
                // Matching uses ClsAlertViewRecord.Equals field by field, so every row equal to
                // the new one goes. Example: [A, B] plus A2 equal to A gives [B, A2].
                mAlertList.RemoveAll(target => target.Equals(duplicateRecord));
            }

            mAlertList.Add(record);
        }

        /// <summary>
        /// 進行状況描画
        /// </summary>
        public void UpdateProgress()
        {
            // With no subscriber the call does nothing.
            if (ViewProgressEvent != null)
                ViewProgressEvent();
        }
    }
}
