// Stand-in for DevExpress LookAndFeel and Skins (not the vendor's code): the chosen style and skin name are
// stored process-wide; WinForms draws every control in its own style whatever is chosen.
using System;
using System.Collections.Generic;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		static readonly UserLookAndFeel _Default = new UserLookAndFeel { UseDefaultLookAndFeel = false, _Style = LookAndFeelStyle.Skin, _SkinName = DevExpress.Skins.SkinManager.DefaultSkinName };
		LookAndFeelStyle _Style = LookAndFeelStyle.Skin;
		string _SkinName = DevExpress.Skins.SkinManager.DefaultSkinName;

		public static UserLookAndFeel Default { get { return _Default; } }
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public LookAndFeelStyle Style { get { return _Style; } }
		public string SkinName { get { return _SkinName; } }
		/// <summary>The look and feel in force: the default one unless this one is set apart.</summary>
		public UserLookAndFeel ActiveLookAndFeel { get { return (UseDefaultLookAndFeel && this != _Default) ? _Default : this; } }
		public event EventHandler StyleChanged;

		public void SetStyle(LookAndFeelStyle pStyle, bool pUseWindowsXPTheme, bool pUseDefaultLookAndFeel, string pSkinName)
		{
			_Style = pStyle;
			if (!string.IsNullOrEmpty(pSkinName)) _SkinName = pSkinName;
			if (this != _Default) UseDefaultLookAndFeel = pUseDefaultLookAndFeel;
			if (null != StyleChanged) StyleChanged(this, EventArgs.Empty);
		}
	}
}

namespace DevExpress.Skins
{
	public class SkinContainer
	{
		internal SkinContainer(string pName) { SkinName = pName; }
		public string SkinName { get; private set; }
	}

	public class SkinManager
	{
		internal const string DefaultSkinName = "Blue";
		static readonly SkinManager _Default = new SkinManager();
		readonly List<SkinContainer> _Skins = new List<SkinContainer>();

		SkinManager()
		{
			foreach (string strName in new[] { "Blue", "Black", "Silver", "Caramel" }) _Skins.Add(new SkinContainer(strName));
		}
		public static SkinManager Default { get { return _Default; } }
		public IList<SkinContainer> Skins { get { return _Skins.AsReadOnly(); } }
	}
}
