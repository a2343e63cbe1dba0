using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelroVia.Source.View
{
    /// <summary>
    /// ダイアグラム設計画面フォームクラス
    /// </summary>
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region 列挙子
        /// <summary>
        /// キャンバスのツールモード
        /// </summary>
        private enum E_CANVAS_TOOL_MODE
        {
            /// <summary>
            /// 選択モード
            /// </summary>
            E_ARROW_MODE = 0,
            /// <summary>
            /// ハンドモード
            /// </summary>
            E_HAND_MODE = 1
        }

        /// <summary>
        /// グラフのスピンボタンの種類
        /// </summary>
        private enum E_CHART_SPIN_BUTTON_TYPE
        {
            /// <summary>
            /// プレビュー種類
            /// </summary>
            E_PREVIEW = 0,
            /// <summary>
            /// 次へ
            /// </summary>
            E_NEXT = 1,
            /// <summary>
            /// 降順
            /// </summary>
            E_DOWN = 2,
            /// <summary>
            /// 昇順
            /// </summary>
            E_UP = 3
        }
        #endregion

        #region const Field
        /// <summary>フォーカス背景色</summary>
        private static Color E_FOCUS_COLOR = Color.FromArgb(128, Color.Orange);
        /// <summary>フォーカスに使用する線のダッシュスタイル</summary>
        private static DevExpress.XtraCharts.DashStyle E_FOCUS_STYLE = DevExpress.XtraCharts.DashStyle.Solid;
        #endregion
    }
}
