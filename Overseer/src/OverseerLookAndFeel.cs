/*
 * Builds one shared, sorted list of look-and-feel choices: four fixed styles plus each skin
 * registered with the DevExpress skin manager when the list is first filled. Callers get copies of
 * that list, look entries up by name, and read or change the active DevExpress look and feel
 * through the current-skin property.
 */
using System.Collections.Generic;
using DevExpress.LookAndFeel;
using OverseerSkin = PelviTra.AppSkin;

namespace Overseer
{
    class OverseerLookAndFeel
    {

        #region  Skin management

        /// <summary>
        /// Filled once, when the type is initialized, so skins registered later are absent.
        /// </summary>
        private static OverseerSkins skins = new OverseerSkins(true);

        public static OverseerSkins GetSkins()
        {
            // Callers get their own list, so adding or removing entries leaves the shared one
            // untouched.
            return skins.Copy();
        }

        public static OverseerSkin CurrentSkin
        {
            get
            {
                // Built fresh on each read, so it reflects changes made elsewhere.
                return new OverseerSkin(UserLookAndFeel.Default.ActiveLookAndFeel.Style, UserLookAndFeel.Default.ActiveLookAndFeel.SkinName);
            }
            set
            {
                // A null value is ignored and the active style stays as it was.
                if (null != value) { value.SetDefault(); }
            }
        }

        public static OverseerSkin FindSkin(string pName)
        {
            // The match is exact and case-sensitive, and it returns the shared instance, not a
            // clone.
            foreach (OverseerSkin skin in skins)
                if (pName == skin.SkinName) return skin;
            return null;
        }
        #endregion
    }


    public class OverseerSkins : List<OverseerSkin>
    {
        public OverseerSkins(bool pFill)
        {
            if (pFill) Fill();
        }

        public void Fill()
        {
            Add(new OverseerSkin(LookAndFeelStyle.Flat, "Flat"));
            Add(new OverseerSkin(LookAndFeelStyle.UltraFlat, "Ultra Flat"));
            Add(new OverseerSkin(LookAndFeelStyle.Style3D, "Style 3D"));
            Add(new OverseerSkin(LookAndFeelStyle.Office2003, "Office 2003"));
            foreach (DevExpress.Skins.SkinContainer container in DevExpress.Skins.SkinManager.Default.Skins)
                Add(new OverseerSkin(LookAndFeelStyle.Skin, container.SkinName));
            Sort();
        }

        public OverseerSkins Copy()
        {
            // Passing false keeps the new list empty instead of refilling it before the clones are
            // added.
            OverseerSkins skins = new OverseerSkins(false);
            foreach (OverseerSkin skin in this)
                skins.Add(skin.Clone());
            return skins;
        }
    }
}
