// Stand-in for the DevExpress skin namespaces (DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.UserSkins),
// which no package registry here serves. Skins are purely cosmetic: the stand-in controls draw with the plain
// Windows Forms look, so these members only store their values or do nothing.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>スキン設定(表示のみ)。</summary>
    public class UserLookAndFeel
    {
        /// <summary>スキン名。</summary>
        public string SkinName { get; set; }

        /// <summary>スキンを設定する(名前を覚えるだけ)。</summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }

    /// <summary>アプリケーション既定のスキン設定(表示のみ)。</summary>
    public class DefaultLookAndFeel : Component
    {
        private readonly UserLookAndFeel mLookAndFeel = new UserLookAndFeel();

        /// <summary>スキン設定。</summary>
        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel; } }
    }
}

namespace DevExpress.Skins
{
    /// <summary>スキン管理(何もしない)。</summary>
    public static class SkinManager
    {
        /// <summary>フォームのスキン描画を有効にする(何もしない)。</summary>
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>追加スキン(何もしない)。</summary>
    public static class BonusSkins
    {
        /// <summary>追加スキンを登録する(何もしない)。</summary>
        public static void Register()
        {
        }
    }
}
