using System.Collections.Generic;

namespace TelroVia.Source.Controller.DiagramController {
	/// <summary>
	/// 選択に関するインターフェース
	/// </summary>
	public interface ISelectionRule {

		/// <summary>
		/// 実行
		/// </summary>
		/// <returns>処理結果</returns>
		ClsResult Execute();

		/// <summary>
		/// 選択結果
		/// </summary>
		/// <returns>選択結果</returns>
		List<ClsSelectionResult> GetErrorList();
	}
}
