/*
 * Holds the rows shown in the property grid as a BindingList, so a bound grid is notified as rows
 * are added. The extra Add overload builds one ClsPropertyGridRecord from a row's editor, label,
 * value, unit, and lock and edit flags.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace TelroVia.Source.View
{
    /// <summary>
    /// プロパティ一覧（グリッド）のデータソース：行ごとのエディタを持つ行の一覧
    /// </summary>
    public class ClsGridEditorCollection : BindingList<ClsPropertyGridRecord>
    {
        /// <summary>
        /// 行を追加する
        /// </summary>
        /// <param name="repositoryItem">設定値のエディタ</param>
        /// <param name="name">項目名</param>
        /// <param name="value">設定値</param>
        /// <param name="unit">単位（文字列または画像）</param>
        /// <param name="isLocked">ロック状態</param>
        /// <param name="isLockabled">ロック可能か</param>
        /// <param name="isEnabled">編集可能か</param>
        public void Add(RepositoryItem repositoryItem, string name, string value, object unit, bool isLocked, bool isLockabled, bool isEnabled)
        {
            // Passes the new record to the base BindingList Add, which raises its list-change
            // notification. No check is made here for duplicate names or a null editor.
            this.Add(new ClsPropertyGridRecord()
            {
                RepositoryItem = repositoryItem,
                Name = name,
                Value = value,
                Unit = unit,
                Lock = isLocked,
                Lockabled = isLockabled,
                Enabled = isEnabled,
            });
        }
    }
}
