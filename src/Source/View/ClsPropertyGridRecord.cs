using DevExpress.XtraEditors.Repository;

namespace TelroVia.Source.View
{
    /// <summary>
    /// プロパティ一覧（グリッド）の1行
    /// </summary>
    public class ClsPropertyGridRecord
    {
        /// <summary>項目名</summary>
        public string Name { get; set; }

        /// <summary>設定値</summary>
        public string Value { get; set; }

        /// <summary>単位（文字列または画像）</summary>
        public object Unit { get; set; }

        /// <summary>ロック状態</summary>
        public bool Lock { get; set; }

        /// <summary>ロック可能か</summary>
        public bool Lockabled { get; set; }

        /// <summary>編集可能か</summary>
        public bool Enabled { get; set; }

        /// <summary>設定値の編集に使うエディタ</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }
}
