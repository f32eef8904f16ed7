// Stand-in for DevExpress WinForms v11.1 (DevExpress.LookAndFeel, DevExpress.Skins), a library no
// package registry serves. Built on System.Windows.Forms: skins change only the looks, so the
// settings are kept and nothing is drawn differently.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel s_Default = new UserLookAndFeel();

        public static UserLookAndFeel Default
        {
            get { return s_Default; }
        }

        public string SkinName { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Window frames keep the system look; nothing to switch on.</summary>
        public static void EnableFormSkins()
        {
        }
    }
}
