// Stand-in for DevExpress XtraBars (not the vendor's code): a BarManager whose bars become a MenuStrip (main
// menu), ToolStrips and a StatusStrip inside the form's BarDockControls when its initialisation ends.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	/// <summary>
	/// BarManager gathers bars and items. Once Form is set outside a BeginInit/EndInit pair, or the
	/// last EndInit runs, Build replaces its strips: a MenuStrip for MainMenu, a StatusStrip for
	/// StatusBar and a ToolStrip for any other bar. Each strip goes in the first BarDockControl
	/// docked to its edge, or on the form if there is none. Every link gets its own ToolStripItem,
	/// whose Click raises ItemClick.
	/// </summary>
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	public enum BarItemLinkAlignment { Default, Left, Right }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem pItem) { Item = pItem; }
		public BarItem Item { get; private set; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem pItem) : this(pItem, false) { }
		public LinkPersistInfo(BarItem pItem, bool pBeginGroup) { Item = pItem; BeginGroup = pBeginGroup; }
		public BarItem Item { get; private set; }
		public bool BeginGroup { get; private set; }
	}

	public class LinksInfo : List<LinkPersistInfo>
	{
		public void AddRange(LinkPersistInfo[] pLinks) { base.AddRange(pLinks); }
	}

	/// <summary>A command; each place it is shown gets its own ToolStripItem, updated when Caption or Glyph change.</summary>
	public abstract class BarItem : Component
	{
		string _Caption = "";
		Image _Glyph;
		internal readonly List<ToolStripItem> _Views = new List<ToolStripItem>();
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object Tag { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public string Caption { get { return _Caption; } set { _Caption = value ?? ""; foreach (ToolStripItem v in _Views) { v.Text = _Caption; v.ToolTipText = _Caption.Replace("&", ""); } } }
		public Image Glyph { get { return _Glyph; } set { _Glyph = value; foreach (ToolStripItem v in _Views) v.Image = value; } }
		public event ItemClickEventHandler ItemClick;
		internal void OnItemClick() { if (null != ItemClick) ItemClick(this, new ItemClickEventArgs(this)); }

		internal ToolStripItem CreateView(bool pInMenu)
		{
			ToolStripItem v = CreateViewCore(pInMenu);
			v.Text = _Caption;
			v.Image = _Glyph;
			v.ToolTipText = _Caption.Replace("&", "");
			if (!pInMenu)
			{
				bool bCaption = BarItemPaintStyle.CaptionGlyph == PaintStyle || BarItemPaintStyle.Caption == PaintStyle || null == _Glyph;
				v.DisplayStyle = bCaption ? (null == _Glyph ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText) : ToolStripItemDisplayStyle.Image;
				if (BarItemLinkAlignment.Right == Alignment) v.Alignment = ToolStripItemAlignment.Right;
			}
			v.Click += (s, e) => OnItemClick();
			_Views.Add(v);
			v.Disposed += (s, e) => _Views.Remove(v);
			return v;
		}
		internal abstract ToolStripItem CreateViewCore(bool pInMenu);
	}

	public class BarButtonItem : BarItem
	{
		public BarButtonItem() { }
		public BarButtonItem(BarManager pManager, string pCaption) { Manager = pManager; Caption = pCaption; if (null != pManager) pManager.Items.Add(this); }
		internal override ToolStripItem CreateViewCore(bool pInMenu) { return pInMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton(); }
	}

	public class BarSubItem : BarItem
	{
		readonly LinksInfo _LinksPersistInfo = new LinksInfo();
		public LinksInfo LinksPersistInfo { get { return _LinksPersistInfo; } }

		/// <summary>Adds an item at the end of the sub-menu, also where it is already shown.</summary>
		public void AddItem(BarItem pItem)
		{
			LinkPersistInfo link = new LinkPersistInfo(pItem);
			_LinksPersistInfo.Add(link);
			foreach (ToolStripItem v in _Views.ToArray()) ((ToolStripDropDownItem)v).DropDownItems.Add(pItem.CreateView(true));
		}
		internal override ToolStripItem CreateViewCore(bool pInMenu)
		{
			ToolStripDropDownItem v = pInMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			BarManager.AddLinks(v.DropDownItems, _LinksPersistInfo, true);
			return v;
		}
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; } = true;
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		readonly LinksInfo _LinksPersistInfo = new LinksInfo();
		readonly BarOptions _OptionsBar = new BarOptions();
		public string BarName { get; set; }
		public string Text { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public Point FloatLocation { get; set; }
		public LinksInfo LinksPersistInfo { get { return _LinksPersistInfo; } }
		public BarOptions OptionsBar { get { return _OptionsBar; } }
	}

	/// <summary>Stands where the bars of one side of the form are placed.</summary>
	public class BarDockControl : Panel { }

	public class BarManager : Component, ISupportInitialize
	{
		readonly List<Bar> _Bars = new List<Bar>();
		readonly List<BarItem> _Items = new List<BarItem>();
		readonly List<BarDockControl> _DockControls = new List<BarDockControl>();
		readonly List<ToolStrip> _Strips = new List<ToolStrip>();
		int _InitCount;
		Control _Form;

		public BarManager() { }
		public BarManager(IContainer pContainer) { if (null != pContainer) pContainer.Add(this); }
		public BarCollection Bars { get { return new BarCollection(_Bars); } }
		public BarItemCollection Items { get { return new BarItemCollection(this, _Items); } }
		public List<BarDockControl> DockControls { get { return _DockControls; } }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public Control Form { get { return _Form; } set { _Form = value; if (0 == _InitCount) Build(); } }
		public void BeginInit() { _InitCount++; }
		public void EndInit() { if (_InitCount > 0 && --_InitCount == 0) Build(); }

		public class BarCollection
		{
			readonly List<Bar> _List;
			internal BarCollection(List<Bar> pList) { _List = pList; }
			public void Add(Bar pBar) { _List.Add(pBar); }
			public void AddRange(Bar[] pBars) { _List.AddRange(pBars); }
			public int Count { get { return _List.Count; } }
			public Bar this[int pIndex] { get { return _List[pIndex]; } }
		}
		public class BarItemCollection
		{
			readonly BarManager _Manager;
			readonly List<BarItem> _List;
			internal BarItemCollection(BarManager pManager, List<BarItem> pList) { _Manager = pManager; _List = pList; }
			public void Add(BarItem pItem) { if (!_List.Contains(pItem)) _List.Add(pItem); pItem.Manager = _Manager; }
			public void AddRange(BarItem[] pItems) { foreach (BarItem i in pItems) Add(i); }
			public int Count { get { return _List.Count; } }
			public BarItem this[int pIndex] { get { return _List[pIndex]; } }
		}

		internal static void AddLinks(ToolStripItemCollection pTarget, IEnumerable<LinkPersistInfo> pLinks, bool pInMenu)
		{
			foreach (LinkPersistInfo link in pLinks)
			{
				if (null == link.Item) continue;
				if (link.BeginGroup && pTarget.Count > 0) pTarget.Add(new ToolStripSeparator());
				pTarget.Add(link.Item.CreateView(pInMenu));
			}
		}

		/// <summary>(Re)creates the strips of all bars on the form.</summary>
		void Build()
		{
			if (null == _Form) return;
			foreach (ToolStrip s in _Strips) s.Dispose();
			_Strips.Clear();
			List<Bar> bars = new List<Bar>(_Bars);
			// Descending order lets WinForms, which docks the last-added strip first, put DockRow
			// 0 outermost. Bars that share a row still each take a line of their own here, whereas
			// DevExpress sets them side by side.
			bars.Sort((a, b) => a.DockRow != b.DockRow ? b.DockRow.CompareTo(a.DockRow) : b.DockCol.CompareTo(a.DockCol));
			foreach (Bar bar in bars)
			{
				ToolStrip strip;
				if (bar == MainMenu) strip = new MenuStrip();
				else if (bar == StatusBar) strip = new StatusStrip();
				else strip = new ToolStrip { ImageScalingSize = new Size(24, 24), GripStyle = ToolStripGripStyle.Hidden };
				strip.Text = bar.Text;
				// Left, Right, Standalone and floating bars all land at the top here, whereas
				// DevExpress docks them to their own side or floats them.
				strip.Dock = BarDockStyle.Bottom == bar.DockStyle ? DockStyle.Bottom : DockStyle.Top;
				AddLinks(strip.Items, bar.LinksPersistInfo, bar == MainMenu);
				Control host = FindDock(strip.Dock) ?? _Form;
				host.Controls.Add(strip);
				strip.SizeChanged += (s, e) => FitDocks();
				_Strips.Add(strip);
				if (bar == MainMenu && _Form is Form) ((Form)_Form).MainMenuStrip = (MenuStrip)strip;
			}
			FitDocks();
		}
		/// <summary>Top and bottom dock controls take the height of the strips in them.</summary>
		void FitDocks()
		{
			foreach (BarDockControl dock in _DockControls)
			{
				int iSize = 0;
				foreach (Control c in dock.Controls) iSize += c.Height;
				if (DockStyle.Top == dock.Dock || DockStyle.Bottom == dock.Dock) dock.Height = iSize;
			}
		}
		Control FindDock(DockStyle pDock)
		{
			foreach (BarDockControl d in _DockControls) if (d.Dock == pDock) return d;
			return null;
		}
	}
}
