/*
 * An ArrayList of chart property rows for a DevExpress property grid, with a typed read-only
 * indexer and an Add overload that builds each row from its parts.
 */
using System.Collections;
using DevExpress.XtraEditors.Repository;

namespace TelroVia.Source.View
{
    /// <summary>
    /// プロジェクトシートチャートのPropertiesGridプロパティアイテムコレクションクラス
    /// </summary>
    /// <remarks>
    /// ・このクラスは、プロジェクトシートチャートのPropertiesGridプロパティアイテムコレクションクラスです。
    /// </remarks>
    public class ClsChartParamCollection : ArrayList
    {
        #region クラス初期化処理
        #region ClsChartParamCollection()
        /// <summary>
        /// パラメータコレクションのコンストラクタ
        /// </summary>
        public ClsChartParamCollection()
        {
        }
        #endregion
        #endregion

        #region Itemプロパティ
        #region this[int index] 
        public new ClsChartParamGridRecord this[int index]
        {
            get
            {
                // Returns null rather than throwing when the element is not a
                // ClsChartParamGridRecord; an out-of-range index still throws from ArrayList.
                return base[index] as ClsChartParamGridRecord;
            }
        }
        #endregion
        #endregion

        #region Add(RepositoryItem repositoryItem, string name, object value, E_CHART_PROPERTY_CONTROL_TYPE type)
        /// <summary>
        /// パラメータの作成
        /// </summary>
        public void Add(RepositoryItem repositoryItem, string name, object value, E_CHART_PROPERTY_CONTROL_TYPE type)
        {
            // Resolves to ArrayList.Add(object), so the new record is appended at the end.
            this.Add(new ClsChartParamGridRecord(repositoryItem, name, value, type));
        }
        #endregion
    }
}
