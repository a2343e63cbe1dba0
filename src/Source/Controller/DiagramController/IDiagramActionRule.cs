using System.Collections.Generic;


namespace TelroVia.Source.Controller.DiagramController {
  /// <summary>
  /// 図形物に対するアクションのインターフェース
  /// </summary>
  public interface IDiagramActionRule {
    /// <summary>
    /// アクションの実行
    /// </summary>
    ClsResult Execute();

    /// <summary>
    /// 選択結果
    /// </summary>
    /// <returns>選択結果</returns>
    List<ClsDiagramActionResult> GetErrorList();
  }
}
