using System;

namespace TelroVia
{
    /// <summary>
    /// プロジェクト一覧用 1 レコード分のデータクラス
    /// </summary>
    public class ClsProjectRecord
    {
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// プロジェクトコメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// プロジェクト国名
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// プロジェクト更新日
        /// </summary>
        public DateTime ModifiedDate { get; set; }
    }
}
