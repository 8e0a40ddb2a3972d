/*
 * Builds one static list of look-and-feel choices (four fixed styles plus each skin registered
 * with the default SkinManager, then sorted). It hands out deep copies of that list and reads or
 * applies the active style through the default UserLookAndFeel.
 */
using System.Collections.Generic;

namespace PelviTra
{
	public class AppLookAndFeel
	{
		static AppSkins skins = new AppSkins(true);

		public static AppSkins GetSkins()
		{
			// Returns clones, so callers can edit their list without changing the shared static
			// one.
			return skins.Copy();
		}
	
		public static AppSkin CurrentSkin
		{
			get
			{
				return new AppSkin(
					DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel.Style,
					DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel.SkinName
					);
			}
			set
			{
				// A null value is ignored, and the active look stays as it is.
				if (value != null)
				{
					value.SetDefault();
				}
			}
		}

		public static AppSkin FindSkin(string pName)
		{
			foreach (AppSkin a in skins)
			{
				// Matches the display names set in Fill, such as "Ultra Flat", and returns the
				// shared instance rather than a copy.
				if (pName == a.SkinName) return a;
			}
			return null;
		}
	}

	public class AppSkins : List<AppSkin>
	{
		public AppSkins(bool pFill)
		{
			// False gives an empty list, which Copy fills with clones.
			if (pFill) Fill();
		}

		public void Fill()
		{
			Add(new AppSkin(DevExpress.LookAndFeel.LookAndFeelStyle.Flat, "Flat"));
			Add(new AppSkin(DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat, "Ultra Flat"));
			Add(new AppSkin(DevExpress.LookAndFeel.LookAndFeelStyle.Style3D, "Style 3D"));
			Add(new AppSkin(DevExpress.LookAndFeel.LookAndFeelStyle.Office2003, "Office 2003"));

			foreach (DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
			{
				Add(new AppSkin(DevExpress.LookAndFeel.LookAndFeelStyle.Skin, cnt.SkinName));
			}

			Sort();
		}

		public AppSkins Copy()
		{
			AppSkins a = new AppSkins(false);
			foreach (AppSkin s in this)
			{
				a.Add(s.Clone());
			}
			return a;
		}
	}
}
