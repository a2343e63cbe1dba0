/*
 * Event handlers for the characteristic-curve chart, the voltage combo box and the chart-parameter
 * grid. The key handlers and MouseMove store the result of CheckControlKeyDwon in
 * isChartScrollUseMouse. While that flag is set, MouseMove leaves the tooltip and cursor alone and
 * ObjectSelected ignores clicks. Zoom is undone unless CheckControlKeyDwon is true at that moment.
 * Every change to the chart's size or axis range ends with DisplayEqualAxis. Curve selection and
 * voltage changes are passed to mController, and the grid handler picks an editor for each cell
 * from the row record's Type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraPrinting;
using TelroVia.Source.Models.ViewModel;

namespace TelroVia.Source.View
{
    /// <summary>
    /// 画面クラスの補完部分クラス定義
    /// 
    /// まずはコントロールのイベント
    /// </summary>
    public partial class FrmDiagramDesigner : FrmRibbonBase
    {
        #region グラフに関するイベント

        /// <summary>
        /// KeyDownとKeyUpは、キーの状態を見るイベント
        ///  ※KeyUpのみで実装すると、Frm.Keyイベントを参照してDown＝falseだが、実行すると（この間に3秒くらい待つので）
        ///    この間にすぐKeyUp＝trueにならないらしい。
        ///    サ－バークライアント通信みたいに非同期的な感じになる。
        ///    そのため、DownでOFF、UpでONを見る実装とした
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chtCharacteristicCurve_KeyUpDown(object sender, KeyEventArgs e)
        {
            // Both KeyDown and KeyUp refresh the flag, so it follows the key without waiting for a
            // mouse move; MouseMove and ObjectSelected read it.
            this.isChartScrollUseMouse = this.CheckControlKeyDwon();
        }

        /// <summary>
        /// [LV継電器用 特性曲線] のサイズ変更
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void chtCharacteristicCurve_Resize(object sender, EventArgs e)
        {
            // A resize changes how many pixels each axis unit takes, so the equal-scale display is
            // recomputed.
            this.DisplayEqualAxis();
        }

        /// <summary>
        /// 特性曲線のマウスの動きを監視し、その場所からパレットコントロールの
        /// カレントポイントと選択しているサークルのキーを調べて、スケールラインを表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chtCharacteristicCurve_MouseMove(object sender, MouseEventArgs e)
        {
            // null発生を防止する
            XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            // PointToDiagram is only available on XYDiagram; any other diagram type, or none,
            // makes the handler do nothing.
            if (diagram == null)
            {
                return;
            }

            // ctlキーを押下してない場合
            this.isChartScrollUseMouse = this.CheckControlKeyDwon();
            // With the flag set, the tooltip and cursor are not touched, so the chart's own mouse
            // scrolling stays in control.
            if (!this.isChartScrollUseMouse)
            {
                // マウス位置で現在の値を取得
                // ツールチップの表示
                Point location = new Point(e.X, e.Y);
                // The cursor starts as the current one, so if PointToDiagram returns null only the
                // series hit test below can change it.
                Cursor cur = this.chtCharacteristicCurve.Cursor;
                DiagramCoordinates dc = diagram.PointToDiagram(location);
                if (dc != null)
                {
                    // 値を取得
                    double localValueX = dc.NumericalArgument;
                    double localValueY = dc.NumericalValue;
                    // A point mapping to exactly (0, 0) is treated as having no value: the tooltip
                    // is hidden and the default cursor is shown.
                    if ((localValueX == 0) && (localValueY == 0))
                    {
                        // ツールチップを非表示
                        HideToolTip();

                        // マウスカーソル変更
                        cur = Cursors.Default;
                    }
                    else
                    {
                        // ツールチップを表示
                        ShowToolTip(localValueX, localValueY);

                        // マウスカーソル変更
                        cur = Cursors.Cross;
                    }
                }

                // ラインの選択が可能な場合
                if (cur != Cursors.Arrow)
                {
                    // The match uses exact type equality, so only hit objects whose type is Series
                    // itself count, not subclasses; hovering one shows the arrow cursor to signal
                    // the line can be selected.
                    if (this.chtCharacteristicCurve.CalcHitInfo(location).HitObjects.FirstOrDefault(value => value.GetType() == typeof(Series)) != null)
                    {
                        cur = Cursors.Arrow;
                    }
                }

                // マウスカーソル変更
                if (this.chtCharacteristicCurve.Cursor != cur)
                {
                    // The cursor is assigned only when it differs, so it is not reset on every
                    // mouse move.
                    this.chtCharacteristicCurve.Cursor = cur;
                }
            }
        }

        /// <summary>
        /// [LV継電器用 特性曲線] の SeriesまたはSeriesPoint選択時の処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void chtCharacteristicCurve_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            // id stays null when neither hit object carries a string Tag, and the controller is
            // then called with null.
            string id = null;

            // ctrlキーを押下している場合
            if (this.isChartScrollUseMouse)
            {
                // While the flag is set, clicks are ignored so a scroll gesture does not change
                // the selected curve.
                return;
            }

            // 選択したConditionType特定
            ChartElement element1 = e.Object as ChartElement;
            ChartElement element3 = e.AdditionalObject as ChartElement;

            // 選択したセリー取得
            if (element1 != null && element1.Tag != null && element1.Tag is string)
            {
                // The primary object's Tag wins over AdditionalObject's Tag when both are strings.
                id = ((string)element1.Tag).ToString();
            }
            else if (element3 != null && element3.Tag != null && element3.Tag is string)
            {
                id = ((string)element3.Tag).ToString();
            }

            // コントローラ側に処理委譲
            this.mController.SelectCharacteristicCurve(id);
        }

        /// <summary>
        /// [LV継電器用 特性曲線] のCustomDrawSeriesイベント処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void chtCharacteristicCurve_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // 画像生成（グラフ情報と同じ色のSplineのマーカーを作る）
            Bitmap bitmap = new Bitmap(20, 10);
            // The 20×10 bitmap stays blank when the series view is not a SplineSeriesView, and it
            // is still used as the legend marker.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // View情報を取得（ここに描画状態を保持しているようだ）
                SplineSeriesView view = e.Series.View as SplineSeriesView;
                if (view != null)
                {
                    // 色、太さ
                    Pen pen = new Pen(view.Color, (float)view.LineStyle.Thickness);

                    // 描画パターン
                    switch (view.LineStyle.DashStyle)
                    {
                        // DevExpress dash styles are mapped onto GDI+ ones; any style other than
                        // Dot or Dash is drawn solid.
                        case DevExpress.XtraCharts.DashStyle.Dot:
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                            break;
                        case DevExpress.XtraCharts.DashStyle.Dash:
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            break;
                        default:
                        case DevExpress.XtraCharts.DashStyle.Solid:
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            break;
                    }

                    // スプラインを描画
                    g.DrawLine(pen, 0, 4, 20, 4);
                }
            }

            // 凡例のマーカーとして描画
            e.LegendMarkerImage = bitmap;
        }

        /// <summary>
        /// [LV継電器用 特性曲線] のズーム拡大縮小
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void chtCharacteristicCurve_Zoom(object sender, ChartZoomEventArgs e)
        {
            // ctlキーを押下してない場合
            // ズーム前の表示範囲に戻す
            if (!this.CheckControlKeyDwon())
            {
                // Without the key, any zoom is undone by restoring both axes to their previous
                // ranges, so zooming only takes effect while the key is held.
                e.AxisX.VisualRange.MinValue = e.OldXRange.MinValue;
                e.AxisX.VisualRange.MaxValue = e.OldXRange.MaxValue;
                e.AxisY.VisualRange.MinValue = e.OldYRange.MinValue;
                e.AxisY.VisualRange.MaxValue = e.OldYRange.MaxValue;

                return;
            }

            // スクロール有りの場合のみ比率を１に維持する
            bool isAutoScroll = e.Type == ChartZoomEventType.PanZoom;
            // Each axis is rescaled from its old range; isAutoScroll is true only for PanZoom
            // events.
            this.ScalingChartAxis(e.AxisX, e.OldXRange, isAutoScroll);
            this.ScalingChartAxis(e.AxisY, e.OldYRange, isAutoScroll);

            // グラフエリア用の値を初期化
            if ((e.AxisX.VisualRange.MinValue.ToString() == e.AxisX.WholeRange.MinValue.ToString())
            &&  (e.AxisX.VisualRange.MaxValue.ToString() == e.AxisX.WholeRange.MaxValue.ToString())
            ||  (e.AxisY.VisualRange.MinValue.ToString() == e.AxisY.WholeRange.MinValue.ToString())
            &&  (e.AxisY.VisualRange.MaxValue.ToString() == e.AxisY.WholeRange.MaxValue.ToString()))
            {
                e.AxisX.VisualRange.MinValue = e.AxisX.WholeRange.MinValue;
                e.AxisX.VisualRange.MaxValue = e.AxisX.WholeRange.MaxValue;
                e.AxisY.VisualRange.MinValue = e.AxisY.WholeRange.MinValue;
                e.AxisY.VisualRange.MaxValue = e.AxisY.WholeRange.MaxValue;
            }

            // 等倍に再表示
            this.DisplayEqualAxis();
        }

        /// <summary>
        /// [LV継電器用 特性曲線] の軸の表示範囲変更
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void cmbMinScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            if (diagram != null)
            {
                double minimumVal = 0;
                // TryParse sets the value to 0 when it fails, so empty or non-numeric text makes
                // the X minimum 0.
                double.TryParse(this.cmbMinScale.Text, out minimumVal);

                // 軸の表示範囲を全範囲に設定
                diagram.AxisX.WholeRange.MinValue = minimumVal;

                // 表示範囲をラバーバンドにする
                diagram.AxisX.VisualRange.Auto = true;
                // Setting Auto to true and back to false fits the visible range to the new whole
                // range and then leaves it under manual control for later zooms.
                diagram.AxisX.VisualRange.Auto = false;

                // 等倍に再表示
                this.DisplayEqualAxis();
            }
        }

        /// <summary>
        /// [LV継電器用 特性曲線] の軸の表示範囲変更
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント データ</param>
        private void cmbMaxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            XYDiagram diagram = this.chtCharacteristicCurve.Diagram as XYDiagram;
            if (diagram != null)
            {
                double maximumVal = 0;
                // As for the minimum, unparsable text sets the X maximum to 0.
                double.TryParse(this.cmbMaxScale.Text, out maximumVal);

                // 軸の表示範囲を全範囲に設定
                diagram.AxisX.WholeRange.MaxValue = maximumVal;

                // 表示範囲をラバーバンドにする
                diagram.AxisX.VisualRange.Auto = true;
                diagram.AxisX.VisualRange.Auto = false;

                // 等倍に再表示
                this.DisplayEqualAxis();
            }
        }


        #endregion

        #region [回路停止試験で選択した電圧値がポップアップで表示]

        /// <summary>
        /// 電圧選択コンボボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurrentVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択された電圧をコントローラに通知
            this.mController.ChangeCurrentVoltage(this.cmbCurrentVoltage.Text);
        }

        #endregion

        #region リアルタイム系（分類＞積分系）

        /// <summary>
        /// 積分グラフのセットアップ
        /// </summary>
        private void grdViewChart_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // ClsChartParamGridRecordが関連付いていなかったら
            ClsChartParamGridRecord record = this.grdViewChart.GetRow(e.RowHandle) as ClsChartParamGridRecord;
            // Rows without a ClsChartParamGridRecord keep the grid's default editor.
            if (record == null)
            {
                return;
            }

            // 上位系、下位系列部分
            if (e.Column.Equals(this.grdColNameOfValue))
            {
                // In the value column, text-box types get a new RepositoryItemTextEdit on every
                // call; other types use the record's own editor when it has one, and otherwise
                // keep the default.
                if (IsTextboxType(record.Type))
                {
                    // e.RepositoryItemにテキストボックス型を代入
                    e.RepositoryItem = new RepositoryItemTextEdit();
                }
                else if (record.RepositoryItem != null)
                {
                    e.RepositoryItem = record.RepositoryItem;
                }
            }
            // 下ボタン
            else if (e.Column.Equals(this.grdColNameOfDown))
            {
                if (IsPrevNextType(record.Type))
                {
                    // In the down column, prev/next types are checked first and get the PREVIEW
                    // button; up/down types get the DOWN button; other types keep the default
                    // editor.
                    e.RepositoryItem = this.CreateEditButtonForChartParam(E_CHART_SPIN_BUTTON_TYPE.E_PREVIEW);
                }
                else if (IsUpDownType(record.Type))
                {
                    e.RepositoryItem = this.CreateEditButtonForChartParam(E_CHART_SPIN_BUTTON_TYPE.E_DOWN);
                }
            }
            // 上ボタン
            else if (e.Column.Equals(this.grdColNameOfUp))
            {
                if (IsPrevNextType(record.Type))
                {
                    // The up column mirrors the down column: NEXT for prev/next types and UP for
                    // up/down types.
                    e.RepositoryItem = this.CreateEditButtonForChartParam(E_CHART_SPIN_BUTTON_TYPE.E_NEXT);
                }
                else if (IsUpDownType(record.Type))
                {
                    e.RepositoryItem = this.CreateEditButtonForChartParam(E_CHART_SPIN_BUTTON_TYPE.E_UP);
                }
            }
        }
        #endregion
    }
}
