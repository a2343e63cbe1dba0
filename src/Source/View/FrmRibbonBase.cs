/*
 * Translates a ribbon form's captions from Tag IDs, reaching DevExpress sub-items that are not
 * child controls. TranslationForm sets the form's own Text and then calls the control-tree
 * overload, which dispatches by control type: a ribbon goes to its bar items and pages, pages go
 * on to their groups, an accordion goes to its element tree, and a grid goes to its views' columns
 * and then its child controls. Each overload catches and logs its own exceptions, so a failure
 * stops only the collection being walked at that moment.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Navigation;
using DevExpress.Utils;

namespace TelroVia.Source.View
{
    /// <summary>
    /// Ribbon機能付きフォームのベースフォームクラス
    /// </summary>
    public class FrmRibbonBase : RibbonForm
    {
        #region Method

        #region Public
        /// <summary>
        /// 文言ファイルのコードからテキストを返す
        /// </summary>
        public virtual string ConvertStringFromID(string id)
        {
            // Base lookup returns the ID unchanged; a subclass overrides it to map Tag IDs to
            // display text, and a null result leaves the current text in place.
            return id;
        }

        /// <summary>
        /// 文言反映
        /// </summary>
        public void TranslationForm()
        {
            try
            {
                // フォーム上の文言反映
                if (CheckTag(this.Tag))
                {
                    // The form's Tag is cast to string, so a non-string Tag throws here; the catch
                    // below logs it and the controls are then not translated.
                    var sText = ConvertStringFromID((string)this.Tag);
                    if (sText != null)
                    {
                        this.Text = sText;
                    }
                }

                // フォーム上のリボン以外のコントロールの文言反映
                this.SetTranslationControl(this.Controls);
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        #endregion

        #region Private
        /// <summary>
        /// 文言反映
        /// </summary>
        private void SetTranslationControl(Control.ControlCollection controls)
        {
            try
            {
                // Ribbon and accordion controls are not recursed through their Controls, so their
                // ordinary child controls stay untranslated; every other control type recurses
                // whether or not it was tagged.
                foreach (Control control in controls)
                {
                    // Controlの文言反映
                    if (CheckTag(control.Tag))
                    {
                        var sText = ConvertStringFromID((string)control.Tag);
                        if (sText != null)
                        {
                            control.Text = sText;
                        }
                    }

                    // The type checks run in the order ribbon, accordion, grid, generic, and only
                    // the first match is followed.
                    RibbonControl ribbon = control as RibbonControl;
                    if (ribbon != null)
                    {
                        // ボタン項目の文言反映
                        this.SetTranslationControl(ribbon.Items);
                        // 文言反映するページの文言反映
                        this.SetTranslationControl(ribbon.Pages);
                    }
                    else
                    {
                        AccordionControl accordionControl = control as AccordionControl;
                        if (accordionControl != null)
                        {
                            this.SetTranslationControl(accordionControl.Elements);
                        }
                        else
                        {
                            GridControl gridControl = control as GridControl;
                            if (gridControl != null)
                            {
                                this.SetTranslationControl(gridControl.Views);
                                // The grid's child controls are walked after its columns, so
                                // controls hosted inside the grid are still reached.
                                this.SetTranslationControl(gridControl.Controls);
                            }
                            else
                            {
                                this.SetTranslationControl(control.Controls);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// ボタン項目の文言反映
        /// </summary>
        private void SetTranslationControl(RibbonBarItems items)
        {
            try
            {
                // Items is the ribbon's flat item list, so each BarItem is visited without going
                // through pages or groups; the translated text goes to Caption.
                foreach (BarItem item in items)
                {
                    if (CheckTag(item.Tag))
                    {
                        var sText = ConvertStringFromID((string)item.Tag);
                        if (sText != null)
                        {
                            item.Caption = sText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// 文言反映するページの文言反映
        /// </summary>
        private void SetTranslationControl(RibbonPageCollection pages)
        {
            try
            {
                // 画面選択ページをすべて取得
                foreach (RibbonPage page in pages)
                {
                    if (CheckTag(page.Tag))
                    {
                        // Page, group, element and column tags go through ToString rather than a
                        // cast, so a non-string Tag such as a number is looked up by its text
                        // form.
                        var sText = this.ConvertStringFromID(page.Tag.ToString());
                        if (sText != null)
                        {
                            page.Text = sText;
                        }
                    }

                    //ページが所持しているページグループに対してボタン項目の文言反映
                    //ページグループがなければ反映が行われない
                    int iPgCnt = page.Groups.Count;
                    if (iPgCnt > 0)
                    {
                        this.SetTranslationControl(page.Groups);
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// ページグループに対して文言反映
        /// </summary>
        private void SetTranslationControl(RibbonPageGroupCollection pageGroups)
        {
            try
            {
                // Groups receive only their own text; the buttons inside them are already handled
                // through ribbon.Items.
                foreach (RibbonPageGroup pageGroup in pageGroups)
                {
                    if (CheckTag(pageGroup.Tag))
                    {
                        var sText = ConvertStringFromID(pageGroup.Tag.ToString());
                        if (sText != null)
                        {
                            pageGroup.Text = sText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// アコーディオンコントロールに文言反映
        /// </summary>
        private void SetTranslationControl(AccordionControlElementCollection elements)
        {
            try
            {
                foreach (AccordionControlElement element in elements)
                {
                    if (CheckTag(element.Tag))
                    {
                        var sText = ConvertStringFromID(element.Tag.ToString());
                        if (sText != null)
                        {
                            element.Text = sText;
                        }
                    }

                    // The super tip's title items are overwritten with the element's current Text
                    // after translation, so the tooltip heading follows the caption; an untagged
                    // element copies its untranslated text.
                    if (element.SuperTip != null)
                    {
                        foreach (var tipItem in element.SuperTip.Items)
                        {
                            ToolTipTitleItem titleItem = tipItem as ToolTipTitleItem;
                            if (titleItem != null)
                            {
                                titleItem.Text = element.Text;
                            }
                        }
                    }

                    // Nested elements are handled by recursion, so elements at any depth are
                    // covered.
                    if (element.Elements.Count > 0)
                    {
                        this.SetTranslationControl(element.Elements);
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// グリッドのカラムに対して文言反映
        /// </summary>
        private void SetTranslationControl(GridControlViewCollection gridControlViews)
        {
            try
            {
                foreach (var gridControlView in gridControlViews)
                {
                    // Each view is cast to GridView; any other view type throws, which is logged
                    // and skips the remaining views, while the caller still walks the grid's child
                    // controls afterwards.
                    GridView gridView = (GridView)gridControlView;
                    foreach (GridColumn col in gridView.Columns)
                    {
                        // Controlの文言反映
                        if (CheckTag(col.Tag))
                        {
                            var sText = ConvertStringFromID(col.Tag.ToString());
                            if (sText != null)
                            {
                                // Column tags set Caption, the header text of the column.
                                col.Caption = sText;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClsLogger.Error(ex);
            }
        }

        /// <summary>
        /// タグ情報
        /// </summary>
        private static bool CheckTag(object tag)
        {
            bool bResult = false;
            // True only for a non-null tag whose text is non-empty, e.g. null or "" give false and
            // any ID string gives true; whitespace-only text counts as present.
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                bResult = true;
            }
            return bResult;
        }

        #endregion

        #endregion
    }
}
