// Stand-in for DevExpress XtraGrid (not the vendor's code): GridControl is a DataGridView; its GridView holds the
// columns and options and answers in row handles (the index of a row as shown).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView, ISupportInitialize
	{
		readonly List<BaseView> _ViewCollection = new List<BaseView>();
		readonly List<RepositoryItem> _RepositoryItems = new List<RepositoryItem>();
		object _DataSource;
		GridView _MainView;
		int _InitCount, _LastRow = -1;

		public GridControl()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			MultiSelect = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			BackgroundColor = SystemColors.Window;
			RowHeadersWidth = 20;
			Size = new Size(400, 200);
		}
		public List<BaseView> ViewCollection { get { return _ViewCollection; } }
		public List<RepositoryItem> RepositoryItems { get { return _RepositoryItems; } }
		public BaseView MainView
		{
			get { return _MainView; }
			set { _MainView = value as GridView; if (null != _MainView) { _MainView._Grid = this; SyncColumns(); } }
		}
		/// <summary>A list or a DataTable (or anything a DataGridView binds to).</summary>
		public new object DataSource
		{
			get { return _DataSource; }
			set { _DataSource = value; Rebind(); }
		}
		/// <summary>Shows changes made to the bound list, keeping the focused row.</summary>
		public void RefreshDataSource() { Rebind(); }
		public event KeyEventHandler ProcessGridKey;
		public void BeginInit() { _InitCount++; }
		public void EndInit() { if (_InitCount > 0 && --_InitCount == 0) SyncColumns(); }

		void Rebind()
		{
			int iRow = null != CurrentRow ? CurrentRow.Index : -1;
			base.DataSource = null;
			SyncColumns();
			base.DataSource = _DataSource;
			if (iRow >= 0 && iRow < Rows.Count) FocusRow(iRow);
		}
		internal void FocusRow(int pRow)
		{
			if (pRow < 0 || pRow >= Rows.Count) return;
			foreach (DataGridViewCell c in Rows[pRow].Cells) if (c.Visible) { CurrentCell = c; break; }
		}

		/// <summary>Builds the DataGridView columns from the view's visible columns, in VisibleIndex order.</summary>
		internal void SyncColumns()
		{
			if (null == _MainView || _InitCount > 0) return;
			PropertyDescriptorCollection props = null == _DataSource ? null : ListBindingHelper.GetListItemProperties(_DataSource);
			if (0 == _MainView.Columns.Count && _MainView.OptionsBehavior.AutoPopulateColumns && null != props)
				foreach (PropertyDescriptor pd in props) { GridColumn col = _MainView.Columns.AddField(pd.Name); col.Caption = pd.DisplayName; col.Visible = true; }
			List<GridColumn> cols = new List<GridColumn>();
			foreach (GridColumn c in _MainView.Columns) if (c.Visible) cols.Add(c);
			cols.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : _MainView.Columns.IndexOf(a).CompareTo(_MainView.Columns.IndexOf(b)));
			Columns.Clear();
			foreach (GridColumn c in cols)
			{
				PropertyDescriptor pd = null == props ? null : props.Find(c.FieldName, true);
				DataGridViewColumn dc;
				if (c.ColumnEdit is RepositoryItemButtonEdit) dc = new DataGridViewButtonColumn { Text = "...", UseColumnTextForButtonValue = null == pd };
				else if (c.ColumnEdit is RepositoryItemCheckEdit || (null != pd && (typeof(bool) == pd.PropertyType || typeof(bool?) == pd.PropertyType))) dc = new DataGridViewCheckBoxColumn();
				else dc = new DataGridViewTextBoxColumn();
				if (null != pd) dc.DataPropertyName = pd.Name;
				dc.HeaderText = c.Caption ?? c.FieldName;
				dc.Tag = c;
				dc.ReadOnly = !(_MainView.OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly) || (null != pd && pd.IsReadOnly);
				dc.MinimumWidth = Math.Max(2, c.MinWidth);
				if (c.OptionsColumn.FixedWidth || c.MaxWidth > 0) { dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dc.Width = c.MaxWidth > 0 ? Math.Min(c.Width, c.MaxWidth) : c.Width; }
				else dc.FillWeight = Math.Max(1, c.Width);
				dc.SortMode = c.ColumnEdit is RepositoryItemButtonEdit ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
				Columns.Add(dc);
			}
			RowHeadersVisible = _MainView.OptionsView.ShowIndicator;
			MultiSelect = _MainView.OptionsSelection.MultiSelect;
			AllowUserToOrderColumns = _MainView.OptionsCustomization.AllowColumnMoving;
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			GridColumn col = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex].Tag as GridColumn : null;
			string s = null == col || col.ColumnEdit is RepositoryItemCheckEdit ? null : col.DisplayFormat.FormatValue(e.Value);
			if (null != s) { e.Value = s; e.FormattingApplied = true; }
			if (e.RowIndex >= 0 && null != _MainView) _MainView.RaiseRowStyle(e.RowIndex, e.CellStyle);
			base.OnCellFormatting(e);
		}
		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			GridColumn col = e.Column.Tag as GridColumn;
			if (null != col) col._Width = e.Column.Width;
		}
		protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnDisplayIndexChanged(e);
			GridColumn col = e.Column.Tag as GridColumn;
			if (null != col) col._VisibleIndex = e.Column.DisplayIndex;
		}
		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			GridColumn col = Columns[e.ColumnIndex].Tag as GridColumn;
			RepositoryItemButtonEdit edit = null == col ? null : col.ColumnEdit as RepositoryItemButtonEdit;
			if (null != edit) { FocusRow(e.RowIndex); edit.RaiseButtonClick(edit, null); }
		}
		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (e.RowIndex >= 0 && null != _MainView) _MainView.RaiseRowClick(e, e.RowIndex, 1);
		}
		protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseDoubleClick(e);
			if (e.RowIndex >= 0 && null != _MainView) _MainView.RaiseRowClick(e, e.RowIndex, 2);
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (null != _MainView) _MainView.RaiseDoubleClick();
		}
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			int iRow = null != CurrentCell ? CurrentCell.RowIndex : GridControl.InvalidRowHandle;
			if (iRow == _LastRow) return;
			int iPrev = _LastRow;
			_LastRow = iRow;
			if (null != _MainView) _MainView.RaiseFocusedRowChanged(iPrev, iRow);
		}
		bool RaiseGridKey(Keys pKeyData)
		{
			if (null == ProcessGridKey) return false;
			KeyEventArgs e = new KeyEventArgs(pKeyData);
			ProcessGridKey(this, e);
			return e.Handled;
		}
		/// <summary>Keys reach ProcessGridKey first; Enter on a read-only grid stays on its row.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Keys.Enter == (keyData & Keys.KeyCode) && !IsCurrentCellInEditMode)
			{
				bool bHandled = RaiseGridKey(keyData);
				if (bHandled || null == _MainView || !_MainView.OptionsBehavior.Editable) return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (Keys.Enter != e.KeyCode && !IsCurrentCellInEditMode && RaiseGridKey(e.KeyData)) { e.Handled = true; return; }
			base.OnKeyDown(e);
		}
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

		/// <summary>
		/// This constant is internal in this stub, whereas XtraGrid exposes
		/// GridControl.InvalidRowHandle publicly, so code outside this assembly cannot name it
		/// here.
		/// </summary>
		internal const int InvalidRowHandle = -2147483648;

		/// <summary>Index of a shown row in the bound list (or DataTable).</summary>
		internal int SourceIndex(int pRow)
		{
			object item = Rows[pRow].DataBoundItem;
			DataRowView drv = item as DataRowView;
			if (null != drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
			IList list = ListBindingHelper.GetList(_DataSource) as IList;
			return null == list ? pRow : list.IndexOf(item);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		/// <summary>
		/// AllowFocus is stored but never read here, so cells of such a column can still take
		/// focus, unlike XtraGrid, where focus skips that column.
		/// </summary>
		public bool AllowFocus { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	public class GridColumn
	{
		internal GridView _View;
		string _FieldName = "", _Caption;
		bool _Visible;
		internal int _VisibleIndex = -1, _Width = 75;
		int _MinWidth = 20, _MaxWidth;
		RepositoryItem _ColumnEdit;
		readonly OptionsColumn _OptionsColumn = new OptionsColumn();
		readonly FormatInfo _DisplayFormat = new FormatInfo(), _GroupFormat = new FormatInfo();
		readonly AppearanceObject _AppearanceCell = new AppearanceObject();

		public string Name { get; set; }
		public string FieldName { get { return _FieldName; } set { _FieldName = value ?? ""; Changed(); } }
		public string Caption { get { return _Caption; } set { _Caption = value; Changed(); } }
		/// <summary>Columns made by Columns.AddField start hidden.</summary>
		public bool Visible
		{
			get { return _Visible; }
			set
			{
				_Visible = value;
				if (!value) _VisibleIndex = -1;
				else if (_VisibleIndex < 0 && null != _View) { int n = 0; foreach (GridColumn c in _View.Columns) if (c != this && c._Visible) n++; _VisibleIndex = n; }
				Changed();
			}
		}
		public int VisibleIndex { get { return _VisibleIndex; } set { _VisibleIndex = value; _Visible = value >= 0; Changed(); } }
		public int Width { get { return _Width; } set { _Width = value; Changed(); } }
		public int MinWidth { get { return _MinWidth; } set { _MinWidth = value; Changed(); } }
		public int MaxWidth { get { return _MaxWidth; } set { _MaxWidth = value; Changed(); } }
		public RepositoryItem ColumnEdit { get { return _ColumnEdit; } set { _ColumnEdit = value; Changed(); } }
		public OptionsColumn OptionsColumn { get { return _OptionsColumn; } }
		public FormatInfo DisplayFormat { get { return _DisplayFormat; } }
		/// <summary>
		/// Nothing in this stub reads GroupFormat, since it has no grouping; in XtraGrid it formats
		/// the values shown in group rows.
		/// </summary>
		public FormatInfo GroupFormat { get { return _GroupFormat; } }
		public AppearanceObject AppearanceCell { get { return _AppearanceCell; } }
		void Changed() { if (null != _View) _View.ColumnsChanged(); }
	}

	public class GridColumnCollection : IEnumerable
	{
		readonly GridView _View;
		readonly List<GridColumn> _List = new List<GridColumn>();
		internal GridColumnCollection(GridView pView) { _View = pView; }
		public int Count { get { return _List.Count; } }
		public GridColumn this[int pIndex] { get { return _List[pIndex]; } }
		public GridColumn this[string pFieldName] { get { return _List.Find(c => string.Equals(c.FieldName, pFieldName, StringComparison.OrdinalIgnoreCase)); } }
		public int IndexOf(GridColumn pColumn) { return _List.IndexOf(pColumn); }
		public GridColumn AddField(string pFieldName)
		{
			GridColumn col = new GridColumn { FieldName = pFieldName, Name = "col" + pFieldName };
			Add(col);
			return col;
		}
		public void Add(GridColumn pColumn) { pColumn._View = _View; _List.Add(pColumn); _View.ColumnsChanged(); }
		public void AddRange(GridColumn[] pColumns) { foreach (GridColumn c in pColumns) Add(c); }
		public void Clear() { _List.Clear(); _View.ColumnsChanged(); }
		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int pPrevFocusedRowHandle, int pFocusedRowHandle) { PrevFocusedRowHandle = pPrevFocusedRowHandle; FocusedRowHandle = pFocusedRowHandle; }
		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>The view's filter; the stand-in grid shows every row, so there is nothing to clear.</summary>
	public class ViewFilter
	{
		public void Clear() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

	public class RowClickEventArgs : MouseEventArgs
	{
		public RowClickEventArgs(MouseEventArgs pArgs, int pRowHandle, int pClicks) : base(pArgs.Button, pClicks, pArgs.X, pArgs.Y, pArgs.Delta) { RowHandle = pRowHandle; }
		public int RowHandle { get; private set; }
	}
	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	public class GridOptionsBehavior { public bool Editable { get; set; } = true; public bool AutoPopulateColumns { get; set; } = true; public bool AutoExpandAllGroups { get; set; } }
	/// <summary>
	/// AllowFilter and AllowGroup are stored but unread here, unlike XtraGrid, where they let the
	/// user filter and group by columns; only AllowColumnMoving takes effect, as
	/// AllowUserToOrderColumns.
	/// </summary>
	public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; }
	/// <summary>
	/// These detail options are unread because this stub has no master-detail rows; XtraGrid uses
	/// them for nested detail views.
	/// </summary>
	public class GridOptionsDetail { public bool AllowZoomDetail { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool SmartDetailExpand { get; set; } = true; }
	/// <summary>
	/// EnableAppearanceFocusedCell and UseIndicatorForSelection are unread here; only MultiSelect
	/// reaches the DataGridView.
	/// </summary>
	public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool UseIndicatorForSelection { get; set; } = true; public bool MultiSelect { get; set; } }
	public class RowStyleEventArgs : EventArgs
	{
		public RowStyleEventArgs(int pRowHandle) { RowHandle = pRowHandle; Appearance = new AppearanceObject(); }
		public int RowHandle { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
	public class GridOptionsView
	{
		/// <summary>
		/// ShowGroupPanel and the line and preview options are stored but unread here, unlike
		/// XtraGrid, where they show the group panel, grid lines and preview rows; only
		/// ShowIndicator takes effect, as the row headers.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowDetailButtons { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowPreviewLines { get; set; } = true;
		public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
	}

	public class GridView : BaseView
	{
		internal GridControl _Grid;
		readonly GridColumnCollection _Columns;
		readonly ViewFilter _ActiveFilter = new ViewFilter();
		readonly GridOptionsBehavior _OptionsBehavior = new GridOptionsBehavior();
		readonly GridOptionsCustomization _OptionsCustomization = new GridOptionsCustomization();
		readonly GridOptionsDetail _OptionsDetail = new GridOptionsDetail();
		readonly GridOptionsSelection _OptionsSelection = new GridOptionsSelection();
		readonly GridOptionsView _OptionsView = new GridOptionsView();

		public GridView() { _Columns = new GridColumnCollection(this); }
		public GridControl GridControl { get { return _Grid; } set { _Grid = value; if (null != value && null == value.MainView) value.MainView = this; } }
		public GridColumnCollection Columns { get { return _Columns; } }
		public ViewFilter ActiveFilter { get { return _ActiveFilter; } }
		/// <summary>
		/// This flag is stored but unread, so turning it off changes nothing here; in XtraGrid a
		/// disabled active filter lets all rows show while the filter is kept.
		/// </summary>
		public bool ActiveFilterEnabled { get; set; } = true;
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public GridOptionsBehavior OptionsBehavior { get { return _OptionsBehavior; } }
		public GridOptionsCustomization OptionsCustomization { get { return _OptionsCustomization; } }
		public GridOptionsDetail OptionsDetail { get { return _OptionsDetail; } }
		public GridOptionsSelection OptionsSelection { get { return _OptionsSelection; } }
		public GridOptionsView OptionsView { get { return _OptionsView; } }
		public event RowClickEventHandler RowClick;
		public event EventHandler DoubleClick;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		/// <summary>Asked for each row as it is drawn; the colours set on e.Appearance colour the row.</summary>
		public event RowStyleEventHandler RowStyle;

		internal void ColumnsChanged() { if (null != _Grid && _Grid.MainView == this) _Grid.SyncColumns(); }
		internal void RaiseRowClick(MouseEventArgs e, int pRow, int pClicks) { if (null != RowClick) RowClick(this, new RowClickEventArgs(e, pRow, pClicks)); }
		internal void RaiseDoubleClick() { if (null != DoubleClick) DoubleClick(this, EventArgs.Empty); }
		internal void RaiseFocusedRowChanged(int pPrev, int pNew) { if (null != FocusedRowChanged) FocusedRowChanged(this, new FocusedRowChangedEventArgs(pPrev, pNew)); }
		internal void RaiseRowStyle(int pRow, DataGridViewCellStyle pStyle)
		{
			if (null == RowStyle) return;
			RowStyleEventArgs e = new RowStyleEventArgs(pRow);
			RowStyle(this, e);
			// Only the back and fore colours reach the cell in this stub, and only when their Use
			// flags are set; fonts and other settings made in the handler are dropped, while
			// XtraGrid applies the whole appearance to the row.
			if (e.Appearance.Options.UseBackColor) pStyle.BackColor = e.Appearance.BackColor;
			if (e.Appearance.Options.UseForeColor) pStyle.ForeColor = e.Appearance.ForeColor;
		}
		/// <summary>Row handles of the selected rows, in display order.</summary>
		public int[] GetSelectedRows()
		{
			List<int> rows = new List<int>();
			if (null != _Grid) foreach (DataGridViewRow r in _Grid.SelectedRows) rows.Add(r.Index);
			rows.Sort();
			return rows.ToArray();
		}
		public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point pPoint)
		{
			int iRow = null == _Grid ? -1 : _Grid.HitTest(pPoint.X, pPoint.Y).RowIndex;
			return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo(iRow);
		}

		public int RowCount { get { return null == _Grid ? 0 : _Grid.Rows.Count; } }
		public int FocusedRowHandle
		{
			get { return null != _Grid && null != _Grid.CurrentCell ? _Grid.CurrentCell.RowIndex : GridControl.InvalidRowHandle; }
			set { if (null != _Grid) _Grid.FocusRow(value); }
		}
		public bool IsDataRow(int pRowHandle) { return pRowHandle >= 0 && pRowHandle < RowCount; }
		/// <summary>The row handle showing the item at pDataSourceIndex of the bound list, or an invalid handle.</summary>
		public int GetRowHandle(int pDataSourceIndex)
		{
			for (int i = 0; i < RowCount; i++) if (_Grid.SourceIndex(i) == pDataSourceIndex) return i;
			return GridControl.InvalidRowHandle;
		}
		/// <summary>The bound object of a row (a DataRowView for a DataTable).</summary>
		public object GetRow(int pRowHandle) { return IsDataRow(pRowHandle) ? _Grid.Rows[pRowHandle].DataBoundItem : null; }
		public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
		public DataRow GetDataRow(int pRowHandle) { DataRowView drv = GetRow(pRowHandle) as DataRowView; return null == drv ? null : drv.Row; }
		public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		internal GridHitInfo(int pRowHandle) { RowHandle = pRowHandle; }
		public int RowHandle { get; private set; }
		public bool InRow { get { return RowHandle >= 0; } }
	}
}
