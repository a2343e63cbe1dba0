using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;


namespace TelroVia {
  /// <summary>
  /// Word操作用の共通インターフェース
  /// </summary>
  public interface IWordObject : IDisposable {

      /// <summary>
      /// 新規ファイルの作成
      /// </summary>
      ClsResult CreateNewFile(string templateFilePath);

      /// <summary>
      /// 別名で保存
      /// </summary>
      ClsResult SaveAs(string saveFilePath);

      
      /// <summary>
      /// 文字列置き換え
      /// </summary>
      void ReplaceText(string targetText, string replaceText);


      /// <summary>
      /// ブックマークの前に指定した文字列を挿入する
      /// </summary>
      void InsertBeforeText(string bookmarkName, string text, ClsWordObject.FormatStyles style = ClsWordObject.FormatStyles.None);


      /// <summary>
      /// ブックマーク前に改行を挿入する
      /// </summary>
      void InsertParagraphBefore(string bookmarkName);

      /// <summary>
      /// テーブルのデータを取得する
      /// </summary>
      void GetTableData(
          string bookmarkName,
          out object tableInfo,
          out List<List<string>> tableData);


      /// <summary>
      /// 目次をアップデートする
      /// </summary>
      void UpdateContents();

      /// <summary>
      /// 新規テーブルにデータを作る
      /// </summary>
      void AddTableRow(string bookmarkName, object[] columnData);


      /// <summary>
      /// 新規テーブルを次に指定したブックマークの前に挿入する。
      /// また、指定した列数のテーブルにデータを作る
      /// </summary>
      void InsertBeforeTable(string bookmarkName, int privCount, object tableInfo, List<List<string>> tableData);


      /// <summary>
      /// 指定したブックマークからテーブルを削除
      /// </summary>
      void DeleteTable(string bookmarkName);

      /// <summary>
      /// 指定した行以下をすべて削除
      /// </summary>
      void DeleteRange(string bookmarkName);

      /// <summary>
      /// 指定したブックマークを削除
      /// </summary>
      void DeleteBookmark(string bookmarkName);

      /// <summary>
      /// 指定したブックマークに画像を挿入
      /// </summary>
      void AddImage(string bookmarkName, string imageFilePath);

      /// <summary>
      /// 印刷プレビューを呼ぶ
      /// </summary>
      void PrintPreview();
    }
}
