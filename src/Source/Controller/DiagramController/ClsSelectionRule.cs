/// <summary>
/// 選定持続に適用されるビジネスルールの実装
/// </summary>
namespace TelroVia.Source.Controller.DiagramController
{
    using System.Collections.Generic;

    /// <summary>
    /// Selection rules keep ClsSelectionResult entries the same way diagram action rules keep
    /// theirs, with an error list and a default Execute that does nothing.
    /// </summary>
    public class ClsSelectionRule : ISelectionRule
    {
        /// <summary>
        /// エラー情報のリスト
        /// </summary>
        protected List<ClsSelectionResult> mErrorInfoList;

        /// <summary>
        /// エラー情報のリスト
        /// </summary>
        public virtual List<ClsSelectionResult> ErrorList
        {
            get
            {
                // Recreated if a subclass sets the field to null, so ErrorList never returns null.
                if (null == this.mErrorInfoList)
                {
                    // 未生成の場合は生成する
                    this.mErrorInfoList = new List<ClsSelectionResult>();
                }
                return this.mErrorInfoList;
            }
        }

        /// <summary>
        /// 処理結果情報
        /// </summary>
        protected ClsResult mRetVal = new ClsResult();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsSelectionRule()
            : base()
        {
            // ルール適用時のエラーデータ生成
            this.mErrorInfoList = new List<ClsSelectionResult>();
        }

        /// <summary>
        /// 処理の実行。
        /// </summary> 
        /// <returns>処理結果情報</returns>
        public virtual ClsResult Execute()
        {
            // Returns the result object made at construction, unchanged.
            return this.mRetVal;
        }

        /// <summary>
        /// エラー情報一覧の取得
        /// </summary>
        /// <returns>エラー情報一覧</returns>
        public virtual List<ClsSelectionResult> GetErrorList()
        {
            // 成功以外のみ取り出して返す
            return this.ErrorList.FindAll(delegate(ClsSelectionResult target)
            {
                // Success is the default state of a new ClsSelectionResult, so untouched entries
                // are filtered out here; the returned list is newly built.
                return (ClsSelectionResult.E_RESULT_CODE.E_RESULT_SUCCESS != target.Result);
            });
        }
    }
}
