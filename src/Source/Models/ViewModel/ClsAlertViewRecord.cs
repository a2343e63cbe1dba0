/*
 * Describes one alert row: its type, importance, module and item names, and message text. The
 * four-argument constructor files the row as a normal alert, while the five-argument one takes the
 * type. The type cannot change afterward, but the other fields stay settable. Icon draws a system
 * icon chosen by importance, and Equals compares all five fields, which is what
 * ClsAlertViewModel.AddAlert uses to find duplicates.
 */
using System;
using System.Drawing;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// アラートが見るデータ行
    /// </summary>
    public class ClsAlertViewRecord
    {

        public enum E_RIMPORTANCE_CODE
        {
            E_RIMPORTANCE_CRITICAL = 0,// 危険
            E_RIMPORTANCE_EXCLAMATION = 1,// 注意
            E_RIMPORTANCE_INFORMATION = 2,// 案内
        }

        public enum E_ALERT_TYPE
        {
            E_NORMAL_ALERT,//標準アラート
            E_OVERLAP_ALERT,//重複アラート
            E_PROPERTY_ALERT,//プロパティアラート
            E_SELECTION_ALERT,//選定結果アラート
            E_CALCULATION_ALERT,//計算結果アラート
            E_SELECTIVE_ALERT,// 選定性検証結果アラート
            E_CASCADE_ALERT // 重複装置選定結果アラート
        }
        /// <summary>
        /// アラートの種類
        /// </summary>
        private E_ALERT_TYPE mAlertType;

        /// <summary>
        /// アラートの種類プロパティ
        /// </summary>
        public E_ALERT_TYPE AlertType
        {
            get
            {
                return mAlertType;
            }
        }
        /// <summary>
        /// 重要度
        /// </summary>
        public E_RIMPORTANCE_CODE Importance { get; set; }

        public Image Icon
        {
            get
            {
                // Each read builds a new 32 by 32 bitmap, so the caller owns the returned image,
                // and repeated reads give separate objects.
                Bitmap icon = new Bitmap(32, 32);
                Graphics graphics = Graphics.FromImage(icon);

                switch (Importance)
                {
                    case E_RIMPORTANCE_CODE.E_RIMPORTANCE_CRITICAL:
                        //危険
                        graphics.DrawIcon(System.Drawing.SystemIcons.Error, 0, 0);
                        break;
                    case E_RIMPORTANCE_CODE.E_RIMPORTANCE_EXCLAMATION:
                        //注意
                        graphics.DrawIcon(System.Drawing.SystemIcons.Warning, 0, 0);
                        break;
                    case E_RIMPORTANCE_CODE.E_RIMPORTANCE_INFORMATION:
                    // Any Importance value outside the three named codes, such as a cast integer
                    // 5, also gets the information icon.
                    default:
                        //案内
                        graphics.DrawIcon(System.Drawing.SystemIcons.Information, 0, 0);
                        break;
                }

                // Only the Graphics is released here; the bitmap is returned undisposed for the
                // caller.
                graphics.Dispose();

                return icon;
            }
        }
        /// <summary>
        /// 変数群名
        /// </summary>
        public String ModuleName { get; set; }
        /// <summary>
        /// 項目名
        /// </summary>
        public String PartsName { get; set; }
        /// <summary>
        /// メッセージ
        /// </summary>
        public String Messages { get; set; }

        public ClsAlertViewRecord(E_RIMPORTANCE_CODE importance, String moduleName, String partsName, String messages)
        {
            mAlertType = E_ALERT_TYPE.E_NORMAL_ALERT;
            Importance = importance;
            ModuleName = moduleName;
            PartsName = partsName;
            Messages = messages;
        }
        public ClsAlertViewRecord(E_ALERT_TYPE alertType, E_RIMPORTANCE_CODE importance, String moduleName, String partsName, String messages)
        {
            mAlertType = alertType;
            Importance = importance;
            ModuleName = moduleName;
            PartsName = partsName;
            Messages = messages;
        }

        /// <summary>
        /// Compares field by field; string == compares text, so two null names also match. This is
        /// an overload, not an override of object.Equals, so List methods that use default
        /// equality, such as Contains or Remove, still compare references. The lambdas in
        /// ClsAlertViewModel call this overload directly because both sides are typed
        /// ClsAlertViewRecord.
        /// </summary>
        public bool Equals(ClsAlertViewRecord tarRecord)
        {
            bool result = false;
            if (this.AlertType == tarRecord.AlertType
                && this.Importance == tarRecord.Importance 
                && this.ModuleName == tarRecord.ModuleName 
                && this.PartsName == tarRecord.PartsName 
                && this.Messages == tarRecord.Messages)
            {
                result = true;
            }

            return result;
        }
    }
}
