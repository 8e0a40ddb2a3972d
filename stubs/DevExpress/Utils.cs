// Stand-in for DevExpress Utils (not the vendor's code): appearance/format holders, ImageCollection over an
// ImageList, popup menu items and the enums Overseer uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }

	/// <summary>Display format of an editor or a grid column; FormatValue applies it.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }
		public IFormatProvider Format { get; set; }

		/// <summary>Text for pValue, or null when no format is set.</summary>
		public string FormatValue(object pValue)
		{
			if (null == pValue || DBNull.Value == pValue) return null;
			if (FormatType.None == FormatType && string.IsNullOrEmpty(FormatString) && null == Format) return null;
			string strFormat = string.IsNullOrEmpty(FormatString) ? "{0}" : "{0:" + FormatString + "}";
			try { return string.Format(Format ?? System.Globalization.CultureInfo.CurrentCulture, strFormat, pValue); }
			catch (FormatException) { return pValue.ToString(); }
		}
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseImage { get; set; }
	}

	public class TextOptions
	{
		internal Action _Changed;
		HorzAlignment _H; VertAlignment _V; WordWrap _Wrap;
		public HorzAlignment HAlignment { get { return _H; } set { _H = value; Fire(); } }
		public VertAlignment VAlignment { get { return _V; } set { _V = value; Fire(); } }
		public WordWrap WordWrap { get { return _Wrap; } set { _Wrap = value; Fire(); } }
		void Fire() { if (null != _Changed) _Changed(); }
	}

	/// <summary>Colours, font and text options; the owning control is told of each change and applies them.</summary>
	public class AppearanceObject
	{
		internal Action _Changed;
		Color _BackColor = Color.Empty, _ForeColor = Color.Empty, _BorderColor = Color.Empty;
		Font _Font;
		Image _Image;
		readonly AppearanceOptions _Options = new AppearanceOptions();
		readonly TextOptions _TextOptions = new TextOptions();

		public AppearanceObject() { _TextOptions._Changed = Fire; }
		public Color BackColor { get { return _BackColor; } set { _BackColor = value; _Options.UseBackColor = true; Fire(); } }
		public Color ForeColor { get { return _ForeColor; } set { _ForeColor = value; _Options.UseForeColor = true; Fire(); } }
		public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; Fire(); } }
		/// <summary>Never null: falls back to the default control font.</summary>
		public Font Font { get { return _Font ?? Control.DefaultFont; } set { _Font = value; _Options.UseFont = true; Fire(); } }
		public Image Image { get { return _Image; } set { _Image = value; Fire(); } }
		public AppearanceOptions Options { get { return _Options; } }
		public TextOptions TextOptions { get { return _TextOptions; } }
		internal bool HasFont { get { return null != _Font; } }
		void Fire() { if (null != _Changed) _Changed(); }

		/// <summary>Copies the set colours and font onto a control (a transparent back colour is left to the parent).</summary>
		internal void ApplyTo(Control pControl)
		{
			if (!_BackColor.IsEmpty && Color.Transparent != _BackColor) pControl.BackColor = _BackColor;
			if (!_ForeColor.IsEmpty) pControl.ForeColor = _ForeColor;
			if (null != _Font) pControl.Font = _Font;
		}

		internal ContentAlignment Alignment
		{
			get
			{
				int iRow = VertAlignment.Center == _TextOptions.VAlignment ? 1 : VertAlignment.Bottom == _TextOptions.VAlignment ? 2 : 0;
				int iCol = HorzAlignment.Center == _TextOptions.HAlignment ? 1 : HorzAlignment.Far == _TextOptions.HAlignment ? 2 : 0;
				return (ContentAlignment)(1 << (iRow * 4 + iCol));
			}
		}
	}

	/// <summary>Named images kept in an ImageList (what TreeList.SelectImageList shows).</summary>
	public class ImageCollection : IDisposable
	{
		readonly ImageList _ImageList = new ImageList();
		public ImageCollection() { _ImageList.ColorDepth = ColorDepth.Depth32Bit; }
		public Size ImageSize { get { return _ImageList.ImageSize; } set { _ImageList.ImageSize = value; } }
		public void AddImage(Image pImage, string pKey) { _ImageList.Images.Add(pKey, pImage ?? new Bitmap(ImageSize.Width, ImageSize.Height)); }
		public ImageList ImageList { get { return _ImageList; } }
		public void Dispose() { _ImageList.Dispose(); }
	}
}

namespace DevExpress.Utils.Menu
{
	/// <summary>A popup menu entry; shown as a ToolStripMenuItem whose click reaches Click with this item as sender.</summary>
	public class DXMenuItem
	{
		public DXMenuItem() { }
		public DXMenuItem(string pCaption) { Caption = pCaption; }
		public DXMenuItem(string pCaption, EventHandler pClick) { Caption = pCaption; if (null != pClick) Click += pClick; }
		public string Caption { get; set; }
		public bool BeginGroup { get; set; }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public event EventHandler Click;
		internal void OnClick() { if (null != Click) Click(this, EventArgs.Empty); }

		internal virtual ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Caption);
			item.Enabled = Enabled;
			item.Click += (s, e) => OnClick();
			return item;
		}
	}

	public class DXMenuItemCollection : List<DXMenuItem> { }

	public class DXSubMenuItem : DXMenuItem
	{
		readonly DXMenuItemCollection _Items = new DXMenuItemCollection();
		public DXSubMenuItem() { }
		public DXSubMenuItem(string pCaption) : base(pCaption) { }
		public DXMenuItemCollection Items { get { return _Items; } }

		internal override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Caption);
			item.Enabled = Enabled;
			AddItems(item.DropDownItems, _Items);
			return item;
		}

		internal static void AddItems(ToolStripItemCollection pTarget, IEnumerable<DXMenuItem> pItems)
		{
			foreach (DXMenuItem m in pItems)
			{
				if (m.BeginGroup && pTarget.Count > 0) pTarget.Add(new ToolStripSeparator());
				pTarget.Add(m.CreateToolStripItem());
			}
		}
	}

	public class DXPopupMenu : DXSubMenuItem
	{
		/// <summary>Shows the items as a context menu at pLocation of pControl.</summary>
		public void ShowPopup(Control pControl, Point pLocation)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			AddItems(menu.Items, Items);
			if (menu.Items.Count == 0) { menu.Dispose(); return; }
			menu.Closed += (s, e) => pControl.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(pControl, pLocation);
		}
	}
}

namespace DevExpress.Utils.Win
{
	/// <summary>An editor with a drop-down window (ComboBoxEdit's Popup event sender).</summary>
	public interface IPopupControl
	{
		object PopupWindow { get; }
	}
}

namespace DevExpress.Utils.Drawing
{
	// Imported by DataBrowserColumn.cs; no type of it is used.
	internal static class NamespaceAnchor { }
}

namespace DevExpress.Data
{
	// Imported by PelviTra; no type of it is used.
	internal static class NamespaceAnchor { }
}
