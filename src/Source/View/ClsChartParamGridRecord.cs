/*
 * One row of a chart property grid. It holds a name, a value, the DevExpress RepositoryItem used
 * to edit that value and a control type. All of these are fixed at construction except the value.
 */
using System;
using DevExpress.XtraEditors.Repository;

namespace TelroVia.Source.View
{
    /// <summary>
    /// プロジェクトシートチャートのPropertiesGridプロパティアイテムクラス
    /// </summary>
    /// <remarks>
    /// ・このクラスは、プロジェクトシートチャートのPropertiesGridプロパティアイテムクラスです。
    /// </remarks>
    public class ClsChartParamGridRecord
    {
        /// <summary>パラメータ名</summary>
        private string mName;
        /// <summary>値</summary>
        private object mValue;
        /// <summary>コントロールが持つアイテム</summary>
        private RepositoryItem mRepositoryItem;
        /// <summary>コントロールの種類</summary>
        private E_CHART_PROPERTY_CONTROL_TYPE mType;

        #region メンバのget/setプロパティ
        #region Nameプロパティ
        /// <summary>
        /// Nameプロパティのget処理
        /// パラメータ名を取得する。
        /// </summary>
        public string Name
        {
            get { return mName; }
        }
        #endregion

        #region Valueプロパティ
        /// <summary>
        /// Valueプロパティのget/set処理
        /// 値にget/setする。
        /// </summary>
        public object Value
        {
            get { return mValue; }
            // Value is the only member that can change after construction; name, editor item and
            // type keep what the constructor received.
            set { mValue = value; }
        }
        #endregion

        #region RepositoryItemプロパティ
        /// <summary>
        /// RepositoryItemプロパティのget処理
        /// アイテムを取得する。
        /// </summary>
        public RepositoryItem RepositoryItem
        {
            // The item is held by reference, so any change made to it elsewhere is seen through
            // every record that holds the same item.
            get { return mRepositoryItem; }
        }
        #endregion

        #region Typeプロパティ
        /// <summary>
        /// Typeプロパティのget処理
        /// コントロールのタイプを取得する。
        /// </summary>
        public E_CHART_PROPERTY_CONTROL_TYPE Type
        {
            get { return mType; }
        }
        #endregion
        #endregion

        #region ClsChartParamGridRecord(RepositoryItem repositoryItem, string name, object value, E_CHART_PROPERTY_CONTROL_TYPE type)
        /// <summary>
        /// プロジェクトシートチャートのプロパティアイテムクラスのコンストラクタ
        /// </summary>
        /// <param name="repositoryItem">アイテム</param>
        /// <param name="name">パラメータ名</param>
        /// <param name="value">値</param>
        /// <param name="type">コントロールの種類</param>
        public ClsChartParamGridRecord(RepositoryItem repositoryItem, string name, object value, E_CHART_PROPERTY_CONTROL_TYPE type)
        {
            // Arguments are stored as given, with no checks, so a null name, value or repository
            // item is accepted and later returned as null.
            mRepositoryItem = repositoryItem;
            mName = name;
            mValue = value;
            mType = type;
        }
        #endregion
    }
}
