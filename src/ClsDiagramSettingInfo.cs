/*
 * Holds a diagram's page and display settings: paper kind and size, orientation, grid, ruler and
 * page-break visibility, and the model selection and display modes. Paper width and height are
 * derived when read: the four standard kinds return fixed millimetre values, and any other kind
 * falls back to the stored fields. Equals compares through the properties, so it sees the derived
 * sizes rather than the raw fields. Clone gives an independent copy of the same settings.
 */
using System;

namespace TelroVia
{
    [Serializable]
    public class ClsDiagramSettingInfo
    {
        #region Private Fields

        /// <summary>用紙サイズ種別</summary>
        private E_PAPERKIND mPaperKind;

        /// <summary>用紙幅</summary>
        private Int32 mPaperWidth;

        /// <summary>用紙高さ</summary>
        private Int32 mPaperHeight;

        /// <summary>モデル選定結果</summary>
        private E_MODEL_SELCTION_RESULT mModelSelectionResult;

        #endregion

        #region プロパティ

        /// <summary>
        /// 用紙サイズ種別
        /// </summary>
        public E_PAPERKIND PaperKind
        {
            get { return mPaperKind; }
            set { mPaperKind = value; }
        }

        /// <summary>
        /// 用紙高さ
        /// </summary>
        public Int32 PaperHeight
        {
            get
            {
                // The four A-series kinds return fixed values and ignore mPaperHeight; only other
                // kinds return the stored value. For example, E_A3 always gives 420, whatever was
                // assigned.
                var temp = 0;
                switch (mPaperKind)
                {
                    case E_PAPERKIND.E_A1:
                        temp = 841;
                        break;
                    case E_PAPERKIND.E_A2:
                        temp = 594;
                        break;
                    case E_PAPERKIND.E_A3:
                        temp = 420;
                        break;
                    case E_PAPERKIND.E_A4:
                        temp = 297;
                        break;
                    default:
                        temp = mPaperHeight;
                        break;
                }
                return temp;
            }
            // The value is always stored, but it is only read back while PaperKind is not A1 to
            // A4.
            set { mPaperHeight = value; }
        }

        /// <summary>
        /// 用紙幅
        /// </summary>
        public Int32 PaperWidth
        {
            get
            {
                // These are portrait values; Landscape does not swap them, so E_A3 gives width 297
                // and height 420 in either orientation.
                var temp = 0;
                switch (mPaperKind)
                {
                    case E_PAPERKIND.E_A1:
                        temp = 594;
                        break;
                    case E_PAPERKIND.E_A2:
                        temp = 420;
                        break;
                    case E_PAPERKIND.E_A3:
                        temp = 297;
                        break;
                    case E_PAPERKIND.E_A4:
                        temp = 210;
                        break;
                    default:
                        temp = mPaperWidth;
                        break;
                }
                return temp;
            }
            // As with PaperHeight, the stored width only shows for kinds outside A1 to A4.
            set { mPaperWidth = value; }
        }

        /// <summary>
        /// 用紙の向き（true: 横向き, false: 縦向き）
        /// </summary>
        public bool Landscape { get; set; }

        /// <summary>
        /// グリッド表示の可(true) / 否(false)
        /// </summary>
        public bool IsShowGrid { get; set; }

        /// <summary>
        /// ルーラー表示の可(true) / 否(false)
        /// </summary>
        public bool IsShowRulers { get; set; }

        /// <summary>
        /// ページ区切りの表示の可(true) / 否(false)
        /// </summary>
        public bool IsShowPageBreaks { get; set; }

        /// <summary>
        /// モデル選定計算種別
        /// </summary>
        public E_MODEL_SELCTION_CALC_TYPES ModelSelectionType { get; set; }

        /// <summary>
        /// モデル選定結果
        /// </summary>
        public E_MODEL_SELCTION_RESULT ModelSelectionResult
        {
            get
            {
                var retValue = mModelSelectionResult;
                return retValue;
            }
            set { mModelSelectionResult = value; }
        }

        /// <summary>
        /// 図面表示モード
        /// </summary>
        public E_DIAGRAM_DISP_TYPES DiagramDispType { get; set; }

        #endregion

        #region Constructor/Destructor
        public ClsDiagramSettingInfo()
        {
            // Because the kind is E_A3, the zero width and height stored next are hidden, and the
            // properties read 297 and 420.
            PaperKind = E_PAPERKIND.E_A3;
            PaperWidth = 0;
            PaperHeight = 0;
            Landscape = true;
            IsShowGrid = false;
            IsShowRulers = false;
            IsShowPageBreaks = false;
            ModelSelectionType = E_MODEL_SELCTION_CALC_TYPES.E_NONE;
            ModelSelectionResult = E_MODEL_SELCTION_RESULT.E_NONE;
            DiagramDispType = E_DIAGRAM_DISP_TYPES.E_SETTING_VALUE;
        }
        #endregion

        #region 基本メソッド
        /// <summary>
        /// 等値チェック
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // The exact type check means an instance of a derived type never equals a base
            // instance. It also makes the cast below non-null.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var luSettig = obj as ClsDiagramSettingInfo;

            // This compares the derived sizes, not the raw fields. Two E_A3 settings whose stored
            // widths differ still compare equal, because both widths read as 297.
            if (this.PaperKind != luSettig.PaperKind
                || this.PaperHeight != luSettig.PaperHeight
                || this.PaperWidth != luSettig.PaperWidth
                || this.Landscape != luSettig.Landscape
                || this.IsShowGrid != luSettig.IsShowGrid
                || this.IsShowRulers != luSettig.IsShowRulers
                || this.IsShowPageBreaks != luSettig.IsShowPageBreaks
                || this.ModelSelectionType != luSettig.ModelSelectionType
                || this.ModelSelectionResult != luSettig.ModelSelectionResult
                || this.DiagramDispType != luSettig.DiagramDispType)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// 自分自身の複製を生成し、返却する。
        /// </summary>
        /// <returns></returns>
        public ClsDiagramSettingInfo Clone()
        {
            // 浅いコピーからのスタート
            var retValue = (ClsDiagramSettingInfo)MemberwiseClone();

            // MemberwiseClone copies every field of this object into a new instance.
            return retValue;
        }

        #endregion
    }
}
