namespace TelroVia.Source.Models.ViewModel
{
    /// <summary>
    /// リボンビューモデル
    /// </summary>
    public class ClsRibbonViewModel
    {
        /// <summary>
        /// 印刷時の用紙種類
        /// </summary>
        public E_PAPERKIND PaperKind { get; set; }

        /// <summary>
        /// 印刷する用紙の縦サイズ
        /// </summary>
        public int PaperHeight { get; set; }

        /// <summary>
        /// 印刷する用紙の横サイズ
        /// </summary>
        public int PaperWidth { get; set; }

        /// <summary>
        /// レポート作成時に縦長or横長を指定する
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// グリッド表示
        /// </summary>
        public bool IsShowGrid { get; set; }

        /// <summary>
        /// ルーラー表示
        /// </summary>
        public bool IsShowRulers { get; set; }

        /// <summary>
        /// ページの改ページ表示
        /// </summary>
        public bool IsShowPageBreaks { get; set; }
        
        /// <summary>
        /// パン表示
        /// </summary>
        public bool IsPanTool { get; set; }

        /// <summary>
        /// ベース遮断器を計算する時の選定条件
        /// </summary>
        public E_MODEL_SELCTION_CALC_TYPES ModelSelectionType { get; set; }

        /// <summary>
        /// ベース遮断器の選定結果
        /// </summary>
        public E_MODEL_SELCTION_RESULT ModelSelectionResult { get; set; }

        /// <summary>
        /// ダイアグラムの接続線に表示する内容
        /// </summary>
        public E_DIAGRAM_DISP_TYPES DiagramDispType { get; set; }

        /// <summary>
        /// 1:全てのレポートを作成する 2:速報としてのレポートを作成する
        /// </summary>
        public bool IsFullReport { get; set; }


        /// <summary>
        /// False:最大１点の末端機器のみ短絡計算のレポートを作成する 
        /// True :全ての末端機器の短絡計算のレポートを作成する
        /// </summary>
        public bool IsReportShortCircuit { get; set; }

        /// <summary>
        /// 描画要求のイベントハンドラのデリゲート
        /// </summary>
        public delegate void ViewEventHandler();

        /// <summary>
        /// 描画要求イベント
        /// </summary>
        public event ViewEventHandler ViewProgressEvent = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsRibbonViewModel()
        {
            // 印刷設定の初期化
            this.PaperKind = E_PAPERKIND.E_A3;      // A3
            // A width and height of 0 mean no custom size is set here. PaperKind alone chooses the
            // paper until these are assigned.
            this.PaperWidth = 0;
            this.PaperHeight = 0;
            this.Landscape = true;

            // 表示設定の初期化
            this.IsShowGrid = false;
            this.IsShowRulers = false;
            this.IsShowPageBreaks = false;
            this.IsPanTool = false;

            // ベース遮断器が計算されているか
            this.ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            // ベース遮断器の選定結果
            this.ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;

            // ダイアグラムの接続線に表示する情報
            this.DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;

            // レポート作成時に詳細設定を追加するか
            this.IsFullReport = true;

            // 短絡計算の設定
            this.IsReportShortCircuit = false;
        }

        /// <summary>
        /// ビューの更新のリクエスト
        /// </summary>
        public void UpdateProgress()
        {
            if ( ViewProgressEvent != null )
            {
                ViewProgressEvent();
            }
        }

        /// <summary>
        /// 計算済みか
        /// </summary>
        /// <returns></returns>
        public bool IsCalculated()
        {
            // Any result other than E_NONE counts as calculated, including results that are not a
            // successful selection. IsModelSelected is the stricter check.
            if( ModelSelectionResult != E_MODEL_SELCTION_RESULT.E_NONE )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 機種選定済みか
        /// </summary>
        /// <returns></returns>
        public bool IsModelSelected()
        {
            // 機種選定成功したか
            if( ModelSelectionResult == E_MODEL_SELCTION_RESULT.E_ICU_MODEL_SELECTED ||
                ModelSelectionResult == E_MODEL_SELCTION_RESULT.E_ICS_MODEL_SELECTED )
            {
                return true;
            }

            return false;
        }
    }
}
