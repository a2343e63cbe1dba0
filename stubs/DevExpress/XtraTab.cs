// Stand-in for the DevExpress tab control (DevExpress.XtraTab), which no package registry here serves.
// Only the types and members TelroVia calls (FrmProjectEdit's two tab pages): XtraTabControl is a Windows Forms
// TabControl and XtraTabPage a TabPage, so the pages, their children and the selected page behave for real;
// the appearance objects are cosmetic.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>タブの外観(表示のみ)。</summary>
    public class PageAppearance
    {
        private readonly AppearanceObject mHeader = new AppearanceObject();
        private readonly AppearanceObject mHeaderActive = new AppearanceObject();
        private readonly AppearanceObject mHeaderDisabled = new AppearanceObject();
        private readonly AppearanceObject mHeaderHotTracked = new AppearanceObject();
        private readonly AppearanceObject mPageClient = new AppearanceObject();

        public AppearanceObject Header { get { return mHeader; } }
        public AppearanceObject HeaderActive { get { return mHeaderActive; } }
        public AppearanceObject HeaderDisabled { get { return mHeaderDisabled; } }
        public AppearanceObject HeaderHotTracked { get { return mHeaderHotTracked; } }
        public AppearanceObject PageClient { get { return mPageClient; } }
    }

    /// <summary>タブページ。</summary>
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>タブコントロール。TabPages.AddRange(XtraTabPage[]) でページを追加する。</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private readonly PageAppearance mAppearancePage = new PageAppearance();

        public AppearanceObject Appearance { get { return mAppearance; } }
        public PageAppearance AppearancePage { get { return mAppearancePage; } }

        /// <summary>選択中のページ。</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
