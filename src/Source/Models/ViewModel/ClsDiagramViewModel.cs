/*
 * Holds the data a diagram view draws from: a module list and a diagram byte stream, plus one
 * template module for each type and subtype. Both the list and the stream are copied on
 * assignment. Their setters never store null, so readers of ModuleInfoList and DiagramData get an
 * empty list or stream instead. UpdateProgress passes an E_UPDATE_TYPE to ViewProgressEvent
 * subscribers so they can redraw everything or only the device information.
 */
using DevExpress.Diagram.Core.Shapes;

using System.Collections.Generic;
using System.IO;

namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// ダイアグラムのビューモデル
    /// </summary>
    public class ClsDiagramViewModel
    {
        /// <summary>
        /// ビューを更新する種類
        /// </summary>
        public enum E_UPDATE_TYPE
        {
            /// <summary>
            /// 全て
            /// </summary>
            E_ALL,
            /// <summary>
            /// デバイス情報のみ
            /// </summary>
            E_DEVICE_INFO
        }

        private List<ClsModuleInfo> mModuleInfoList;
        private MemoryStream        mDiagramData;

        /// <summary>
        /// 表示の手続き
        /// </summary>
        /// <param name="a"></param>
        public delegate void ViewEventHandler( E_UPDATE_TYPE a );

        /// <summary>
        /// 描画要求イベント
        /// </summary>
        public event ViewEventHandler ViewProgressEvent = null;

        /// <summary>
        /// モジュール情報リスト
        /// </summary>
        public List<ClsModuleInfo> ModuleInfoList
        {
            get
            {
                return mModuleInfoList;
            }
            set
            {
                if ( value != null )
                {
                    // This copies the list, not the modules. Later adds or removes on the caller's
                    // list do not reach this model, but changes made to a shared module do.
                    mModuleInfoList = new List<ClsModuleInfo>( value );
                }
                else
                {
                    mModuleInfoList = new List<ClsModuleInfo>();
                }
            }
        }

        /// <summary>
        /// ダイアグラムデータ
        /// </summary>
        public MemoryStream DiagramData
        {
            get
            {
                return mDiagramData;
            }
            set
            {
                if ( value != null )
                {
                    // ToArray copies the whole buffer regardless of the source's Position, and the
                    // new stream starts at position 0. The getter hands out this same instance, so
                    // every reader shares its position.
                    mDiagramData = new MemoryStream( value.ToArray() );
                }
                else
                {
                    mDiagramData = new MemoryStream();
                }
            }
        }

        /// <summary>
        /// ダイアグラムで利用するテンプレートリスト
        /// </summary>
        public ShapeTemplates ShapeTemplates { get; set; }

        /// <summary>
        /// Holds at most one entry per Type and SubType pair, as AddModuleInfoStationery enforces.
        /// </summary>
        private List<ClsModuleInfo> mModuleInfoStationerys = new List<ClsModuleInfo>();

        /// <summary>
        /// Constractor
        /// </summary>
        public ClsDiagramViewModel()
        {
            mModuleInfoList = new List<ClsModuleInfo>();
            mDiagramData = new MemoryStream();
            ShapeTemplates = null;
        }

        /// <summary>
        /// ビューの描画要求
        /// </summary>
        public void UpdateProgress( E_UPDATE_TYPE type )
        {
            if ( ViewProgressEvent != null )
            {
                ViewProgressEvent( type );
            }
        }

        /// <summary>
        /// 機器識別キーでモジュールを検索する
        /// </summary>
        /// <param name="moduleKey">機器識別キー</param>
        public ClsModuleInfo GetModuleInfo( string moduleKey )
        {
            // Returns the first module with that key, or null.
            return mModuleInfoList.Find( value => value.ModuleKey == moduleKey );
        }

        /// <summary>
        /// 現在のモジュールサイズ
        /// </summary>
        /// <returns></returns>
        public int GetModuleCount()
        {
            return mModuleInfoList.Count;
        }

        /// <summary>
        /// 機器種類毎の文房具
        /// </summary>
        /// <param name="moduleInfo">追加するモジュール</param>
        public void AddModuleInfoStationery( ClsModuleInfo moduleInfo )
        {
            // Removing any match before adding makes the newest module replace the old one for
            // that Type and SubType.
            mModuleInfoStationerys.RemoveAll( value => value.Type == moduleInfo.Type && value.SubType == moduleInfo.SubType );
            mModuleInfoStationerys.Add( moduleInfo );
        }

        /// <summary>
        /// 機器種類毎の文房具
        /// </summary>
        /// <param name="type">機器種類</param>
        /// <param name="subType">機器サブ種類</param>
        public ClsModuleInfo GetModuleInfoStationery( E_MODULE_TYPES type, string subType = "" )
        {
            ClsModuleInfo moduleInfo = null;
            // The default subType of empty string matches only entries whose SubType is also
            // empty. The stored entry itself is never returned, only the result of its NewClone.
            // Null is returned when nothing matches.
            var info = mModuleInfoStationerys.Find( value => value.Type == type && value.SubType == subType ); 
            if ( info != null )
            {
                moduleInfo = info.NewClone();
            }
            return moduleInfo;
        }
    }
}
