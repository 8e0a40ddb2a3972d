// Stand-in for DevExpress XtraTreeList (not the vendor's code): a TreeView whose nodes keep a value per column
// field name and show the first visible column; check boxes (with the grayed state) are drawn as state images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode pNode) { Node = pNode; }
		public TreeListNode Node { get; private set; }
	}
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class CustomDrawNodeCheckBoxEventArgs : EventArgs
	{
		public CustomDrawNodeCheckBoxEventArgs(TreeListNode pNode, Graphics pGraphics, Rectangle pBounds) { Node = pNode; Graphics = pGraphics; Bounds = pBounds; }
		public TreeListNode Node { get; private set; }
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode pNode) { Node = pNode; }
		public TreeListNode Node { get; private set; }
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool AllowRecursiveNodeChecking { get; set; }
	}

	public class TreeListOptionsView
	{
		internal Action _Changed;
		bool _ShowCheckBoxes;
		public bool ShowCheckBoxes { get { return _ShowCheckBoxes; } set { _ShowCheckBoxes = value; if (null != _Changed) _Changed(); } }
		public bool ShowColumns { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
	}

	public class TreeListMultiSelection : List<TreeListNode>
	{
		/// <summary>null past the end (no node selected).</summary>
		public new TreeListNode this[int pIndex] { get { return pIndex >= 0 && pIndex < Count ? base[pIndex] : null; } }
	}

	public class TreeList : TreeView, ISupportInitialize
	{
		static ImageList _CheckImages;
		readonly TreeListColumnCollection _Columns;
		readonly TreeListNodes _Nodes;
		readonly TreeListOptionsBehavior _OptionsBehavior = new TreeListOptionsBehavior();
		readonly TreeListOptionsView _OptionsView = new TreeListOptionsView();
		object _SelectImageList;

		public TreeList()
		{
			_Columns = new TreeListColumnCollection(this);
			_Nodes = new TreeListNodes(base.Nodes);
			_OptionsView._Changed = UpdateCheckBoxes;
			HideSelection = false;
			Size = new Size(200, 200);
		}
		public TreeListColumnCollection Columns { get { return _Columns; } }
		public new TreeListNodes Nodes { get { return _Nodes; } }
		public TreeListOptionsBehavior OptionsBehavior { get { return _OptionsBehavior; } }
		public TreeListOptionsView OptionsView { get { return _OptionsView; } }
		public event NodeEventHandler AfterFocusNode;
		public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>An ImageCollection or ImageList giving the node images.</summary>
		public object SelectImageList
		{
			get { return _SelectImageList; }
			set { _SelectImageList = value; ImageList = value is ImageCollection ? ((ImageCollection)value).ImageList : value as ImageList; }
		}
		public TreeListNode FocusedNode { get { return SelectedNode as TreeListNode; } set { SelectedNode = value; } }
		public void SetFocusedNode(TreeListNode pNode) { FocusedNode = pNode; }
		public TreeListMultiSelection Selection { get { TreeListMultiSelection s = new TreeListMultiSelection(); if (null != FocusedNode) s.Add(FocusedNode); return s; } }
		public void ClearNodes() { base.Nodes.Clear(); }
		public TreeListHitInfo CalcHitInfo(Point pPoint) { return new TreeListHitInfo(GetNodeAt(pPoint) as TreeListNode); }

		/// <summary>Adds a node under pParentNode (at the top level when null); an object[] gives the column values.</summary>
		public TreeListNode AppendNode(object pNodeData, TreeListNode pParentNode)
		{
			TreeListNode node = new TreeListNode();
			(null == pParentNode ? base.Nodes : ((TreeNode)pParentNode).Nodes).Add(node);
			object[] values = pNodeData as object[];
			if (null != values) for (int i = 0; i < values.Length && i < _Columns.Count; i++) node.SetValue(_Columns[i].FieldName, values[i]);
			node.UpdateStateImage();
			return node;
		}

		/// <summary>Field shown as the node text: the first visible column (by VisibleIndex).</summary>
		internal string DisplayField
		{
			get
			{
				TreeListColumn best = null;
				foreach (TreeListColumn c in _Columns) if (c.Visible && (null == best || c.VisibleIndex < best.VisibleIndex)) best = c;
				return null == best ? null : best.FieldName;
			}
		}
		internal void ColumnsChanged() { foreach (TreeNode n in AllNodes(base.Nodes)) ((TreeListNode)n).UpdateText(); }
		static IEnumerable<TreeNode> AllNodes(TreeNodeCollection pNodes)
		{
			foreach (TreeNode n in pNodes) { yield return n; foreach (TreeNode c in AllNodes(n.Nodes)) yield return c; }
		}

		void UpdateCheckBoxes()
		{
			if (_OptionsView.ShowCheckBoxes && null == _CheckImages)
			{
				_CheckImages = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
				foreach (ButtonState state in new[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Checked | ButtonState.Inactive })
				{
					Bitmap bmp = new Bitmap(16, 16);
					using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.Transparent); ControlPaint.DrawCheckBox(g, new Rectangle(1, 1, 14, 14), state); }
					_CheckImages.Images.Add(bmp);
				}
			}
			StateImageList = _OptionsView.ShowCheckBoxes ? _CheckImages : null;
			foreach (TreeNode n in AllNodes(base.Nodes)) ((TreeListNode)n).UpdateStateImage();
		}
		internal bool ShowsCheckBoxes { get { return _OptionsView.ShowCheckBoxes; } }

		/// <summary>A user check: sets the node and (with recursive checking) its children, then grays or sets the parents.</summary>
		void ToggleCheck(TreeListNode pNode)
		{
			CheckState state = CheckState.Checked == pNode.CheckState ? CheckState.Unchecked : CheckState.Checked;
			pNode.CheckState = state;
			if (!_OptionsBehavior.AllowRecursiveNodeChecking) return;
			foreach (TreeNode n in AllNodes(((TreeNode)pNode).Nodes)) ((TreeListNode)n).CheckState = state;
			for (TreeListNode parent = pNode.ParentNode; null != parent; parent = parent.ParentNode)
			{
				bool bAll = true, bNone = true;
				foreach (TreeListNode c in parent.Nodes) { bAll &= CheckState.Checked == c.CheckState; bNone &= CheckState.Unchecked == c.CheckState; }
				parent.CheckState = bAll ? CheckState.Checked : bNone ? CheckState.Unchecked : CheckState.Indeterminate;
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			TreeListNode node = GetNodeAt(e.Location) as TreeListNode;
			if (!ShowsCheckBoxes || null == node || MouseButtons.Left != e.Button) return;
			Rectangle rc = node.Bounds;
			int iRight = rc.Left - (null != ImageList ? ImageList.ImageSize.Width + 3 : 0);
			if (e.X >= iRight - 18 && e.X < iRight) ToggleCheck(node);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.Space == e.KeyCode && ShowsCheckBoxes && null != FocusedNode) { ToggleCheck(FocusedNode); e.Handled = true; }
			base.OnKeyDown(e);
		}
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (null != AfterFocusNode) AfterFocusNode(this, new NodeEventArgs(e.Node as TreeListNode));
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNodes : IEnumerable
	{
		readonly TreeNodeCollection _Nodes;
		internal TreeListNodes(TreeNodeCollection pNodes) { _Nodes = pNodes; }
		public int Count { get { return _Nodes.Count; } }
		public TreeListNode this[int pIndex] { get { return (TreeListNode)_Nodes[pIndex]; } }
		public void Clear() { _Nodes.Clear(); }
		public IEnumerator GetEnumerator() { return _Nodes.GetEnumerator(); }
	}

	/// <summary>A tree node with a value per column field name (names compared without case).</summary>
	public class TreeListNode : TreeNode
	{
		readonly Dictionary<string, object> _Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		string _FirstField;
		CheckState _CheckState;
		TreeListNodes _Nodes;

		public TreeList TreeList { get { return TreeView as TreeList; } }
		public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
		public new TreeListNodes Nodes { get { return _Nodes ?? (_Nodes = new TreeListNodes(base.Nodes)); } }
		public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
		public int SelectImageIndex { get { return SelectedImageIndex; } set { SelectedImageIndex = value; } }
		public new bool Checked { get { return CheckState.Checked == _CheckState; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
		public CheckState CheckState { get { return _CheckState; } set { _CheckState = value; UpdateStateImage(); } }

		public object GetValue(object pColumn)
		{
			object o;
			string strKey = KeyOf(pColumn);
			return null != strKey && _Values.TryGetValue(strKey, out o) ? o : null;
		}
		public void SetValue(object pColumn, object pValue)
		{
			string strKey = KeyOf(pColumn);
			if (null == strKey) return;
			if (null == _FirstField) _FirstField = strKey;
			_Values[strKey] = pValue;
			UpdateText();
		}
		string KeyOf(object pColumn)
		{
			if (pColumn is TreeListColumn) return ((TreeListColumn)pColumn).FieldName;
			if (pColumn is int && null != TreeList && (int)pColumn < TreeList.Columns.Count) return TreeList.Columns[(int)pColumn].FieldName;
			return null == pColumn ? null : pColumn.ToString();
		}
		internal void UpdateText()
		{
			string strField = (null == TreeList ? null : TreeList.DisplayField) ?? _FirstField;
			object o = GetValue(strField);
			Text = null == o ? "" : o.ToString();
		}
		internal void UpdateStateImage()
		{
			TreeList tl = TreeList;
			StateImageIndex = null != tl && tl.ShowsCheckBoxes ? (CheckState.Checked == _CheckState ? 1 : CheckState.Indeterminate == _CheckState ? 2 : 0) : -1;
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn { public bool ReadOnly { get; set; } public bool AllowEdit { get; set; } = true; }

	public class TreeListColumn
	{
		internal TreeList _TreeList;
		string _FieldName = "";
		bool _Visible;
		int _VisibleIndex = -1;
		readonly TreeListOptionsColumn _OptionsColumn = new TreeListOptionsColumn();
		public string Name { get; set; }
		public string Caption { get; set; }
		public int MinWidth { get; set; }
		public int Width { get; set; } = 75;
		public string FieldName { get { return _FieldName; } set { _FieldName = value ?? ""; Changed(); } }
		/// <summary>Columns made by Columns.AddField start hidden.</summary>
		public bool Visible { get { return _Visible; } set { _Visible = value; if (value && _VisibleIndex < 0) _VisibleIndex = 0; Changed(); } }
		public int VisibleIndex { get { return _VisibleIndex; } set { _VisibleIndex = value; _Visible = value >= 0; Changed(); } }
		public TreeListOptionsColumn OptionsColumn { get { return _OptionsColumn; } }
		void Changed() { if (null != _TreeList) _TreeList.ColumnsChanged(); }
	}

	public class TreeListColumnCollection : IEnumerable
	{
		readonly TreeList _TreeList;
		readonly List<TreeListColumn> _List = new List<TreeListColumn>();
		internal TreeListColumnCollection(TreeList pTreeList) { _TreeList = pTreeList; }
		public int Count { get { return _List.Count; } }
		public TreeListColumn this[int pIndex] { get { return _List[pIndex]; } }
		public TreeListColumn this[string pFieldName] { get { return _List.Find(c => string.Equals(c.FieldName, pFieldName, StringComparison.OrdinalIgnoreCase)); } }
		public TreeListColumn AddField(string pFieldName)
		{
			TreeListColumn col = new TreeListColumn { FieldName = pFieldName, Caption = pFieldName, Name = "col" + pFieldName };
			Add(col);
			return col;
		}
		public void Add(TreeListColumn pColumn) { pColumn._TreeList = _TreeList; _List.Add(pColumn); _TreeList.ColumnsChanged(); }
		public void AddRange(TreeListColumn[] pColumns) { foreach (TreeListColumn c in pColumns) Add(c); }
		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
	}
}
