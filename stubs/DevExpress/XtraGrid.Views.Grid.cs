// Stand-in for DevExpress.XtraGrid.Views.Grid: GridView shows its rows in a DataGridView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle { RowFocus }

	public class GridOptionsView
	{
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowDetailButtons { get; set; } = true;
		/// <summary>
		/// OnShowRows reads only ShowIndicator and ShowColumnHeaders of these options, so
		/// ShowGroupPanel, ShowAutoFilterRow, ShowDetailButtons and ShowFilterPanelMode have no
		/// effect in this stub, unlike DevExpress, where they show the group panel, auto filter
		/// row, detail buttons and filter panel.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
	}

	public class GridOptionsBehavior
	{
		public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
		public bool Editable { get; set; } = true;
	}

	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool UseIndicatorForSelection { get; set; } = true;
	}

	public class GridOptionsDetail
	{
		public bool ShowDetailTabs { get; set; } = true;
	}

	/// <summary>
	/// A table of rows: one DataGridView row per row handle, one DataGridView column per visible
	/// GridColumn (by VisibleIndex). Check columns toggle and button columns click through ClickCell,
	/// enum columns are choice lists, other editable cells are text; edits go through EditCell.
	/// </summary>
	public class GridView : ColumnView
	{
		private enum CellKind { Text, Check, Button, Choice, Image }

		private DataGridView _grid;
		private bool _showing;

		/// <summary>Raised while a cell's text is formatted: e.DisplayText is what the cell shows.</summary>
		public event RowCellCustomDrawEventHandler CustomDrawCell;

		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

		internal override Control ViewControl
		{
			get
			{
				if (_grid == null)
				{
					_grid = new DataGridView
					{
						AllowUserToAddRows = false,
						AllowUserToDeleteRows = false,
						AllowUserToResizeRows = false,
						MultiSelect = false,
						AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
						BackgroundColor = SystemColors.Window,
					};
					_grid.CellClick += Grid_CellClick;
					_grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
					_grid.CellValueChanged += Grid_CellValueChanged;
					_grid.CurrentCellChanged += Grid_CurrentCellChanged;
					_grid.DataError += (aSender, aArgs) => aArgs.ThrowException = false;
					OnShowRows();
				}
				return _grid;
			}
		}

		internal override bool CanEdit(GridColumn aColumn) => OptionsBehavior.Editable && base.CanEdit(aColumn);

		/// <summary>
		/// CustomDrawCell is raised here while a cell's text is built, not while the cell is
		/// painted as in DevExpress, so a handler can only change the shown text through
		/// DisplayText.
		/// </summary>
		internal override string GetDisplayText(int aRowHandle, GridColumn aColumn, object aValue, string aText)
		{
			var lArgs = new RowCellCustomDrawEventArgs(aRowHandle, aColumn, aValue, aText);
			CustomDrawCell?.Invoke(this, lArgs);
			return lArgs.DisplayText;
		}

		protected override void OnShowRows()
		{
			if (_grid == null)
				return;
			_showing = true;
			try
			{
				_grid.Rows.Clear();
				_grid.Columns.Clear();
				_grid.RowHeadersVisible = OptionsView.ShowIndicator;
				_grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
				_grid.ReadOnly = !OptionsBehavior.Editable;
				object lFirstRow = GetRow(0);
				var lColumns = new List<GridColumn>();
				foreach (GridColumn lColumn in Columns)
				{
					if (lColumn.Visible)
						lColumns.Add(lColumn);
				}
				lColumns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
				var lKinds = new List<CellKind>();
				foreach (GridColumn lColumn in lColumns)
				{
					CellKind lKind = GetKind(lColumn, lFirstRow);
					lKinds.Add(lKind);
					_grid.Columns.Add(CreateColumn(lColumn, lKind, lFirstRow));
				}
				for (int lHandle = 0; lHandle < DataRowCount; lHandle++)
				{
					var lValues = new object[lColumns.Count];
					for (int i = 0; i < lColumns.Count; i++)
						lValues[i] = GetCellValue(lHandle, lColumns[i], lKinds[i]);
					_grid.Rows.Add(lValues);
				}
				SelectFocusedRow();
			}
			finally
			{
				_showing = false;
			}
		}

		protected override void OnFocusedRowChanged()
		{
			if (_grid != null && !_showing)
			{
				_showing = true;
				try { SelectFocusedRow(); }
				finally { _showing = false; }
			}
			base.OnFocusedRowChanged();
		}

		private void SelectFocusedRow()
		{
			if (IsValidRowHandle(FocusedRowHandle) && FocusedRowHandle < _grid.Rows.Count && _grid.Columns.Count > 0)
				_grid.CurrentCell = _grid.Rows[FocusedRowHandle].Cells[0];
		}

		private CellKind GetKind(GridColumn aColumn, object aFirstRow)
		{
			Type lType = GetFieldType(aFirstRow, aColumn.FieldName);
			Type lBaseType = lType == null ? null : Nullable.GetUnderlyingType(lType) ?? lType;
			if (aColumn.ColumnEdit is RepositoryItemCheckEdit || (aColumn.ColumnEdit == null && lBaseType == typeof(bool)))
				return CellKind.Check;
			if (aColumn.ColumnEdit is RepositoryItemButtonEdit)
				return CellKind.Button;
			if (lBaseType != null && lBaseType.IsEnum && CanEdit(aColumn) && CanWriteField(aFirstRow, aColumn.FieldName))
				return CellKind.Choice;
			if (lBaseType != null && typeof(Image).IsAssignableFrom(lBaseType))
				return CellKind.Image;
			return CellKind.Text;
		}

		private DataGridViewColumn CreateColumn(GridColumn aColumn, CellKind aKind, object aFirstRow)
		{
			DataGridViewColumn lColumn;
			switch (aKind)
			{
				case CellKind.Check:
					lColumn = new DataGridViewCheckBoxColumn { ThreeState = true, ReadOnly = true };
					break;
				case CellKind.Button:
					lColumn = new DataGridViewButtonColumn { Text = aColumn.Caption, UseColumnTextForButtonValue = true, ReadOnly = true };
					break;
				case CellKind.Choice:
					Type lType = GetFieldType(aFirstRow, aColumn.FieldName);
					lType = Nullable.GetUnderlyingType(lType) ?? lType;
					var lChoice = new DataGridViewComboBoxColumn { ValueType = lType };
					foreach (object lValue in Enum.GetValues(lType))
						lChoice.Items.Add(lValue);
					lColumn = lChoice;
					break;
				case CellKind.Image:
					lColumn = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, ReadOnly = true };
					break;
				default:
					lColumn = new DataGridViewTextBoxColumn { ReadOnly = !CanEdit(aColumn) || !CanWriteField(aFirstRow, aColumn.FieldName) };
					break;
			}
			lColumn.Tag = aColumn;
			lColumn.Name = aColumn.Name;
			lColumn.HeaderText = aColumn.Caption ?? aColumn.FieldName;
			// Columns can't be sorted by a header click in this stub, whatever the column's
			// AllowSort says; a DevExpress GridView sorts by header click unless sorting is turned
			// off.
			lColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			lColumn.MinimumWidth = Math.Max(aColumn.MinWidth, 5);
			lColumn.FillWeight = aColumn.Width > 0 ? aColumn.Width : 100;
			return lColumn;
		}

		private object GetCellValue(int aRowHandle, GridColumn aColumn, CellKind aKind)
		{
			switch (aKind)
			{
				case CellKind.Check:
					return ToCheckState(GetRowCellValue(aRowHandle, aColumn));
				case CellKind.Button:
					return null;
				case CellKind.Choice:
				case CellKind.Image:
					return GetRowCellValue(aRowHandle, aColumn);
				default:
					return GetRowCellDisplayText(aRowHandle, aColumn);
			}
		}

		private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			var lColumn = _grid.Columns[e.ColumnIndex];
			if (lColumn is DataGridViewCheckBoxColumn || lColumn is DataGridViewButtonColumn)
			{
				int lHandle = e.RowIndex;
				Defer(_grid, () => ClickCell(lHandle, (GridColumn)lColumn.Tag));
			}
		}

		private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewComboBoxCell)
				_grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_showing || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			var lColumn = (GridColumn)_grid.Columns[e.ColumnIndex].Tag;
			object lValue = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			int lHandle = e.RowIndex;
			Defer(_grid, () =>
			{
				EditCell(lHandle, lColumn, lValue);
				// a refused edit shows the row's value again
				ShowRows();
			});
		}

		private void Grid_CurrentCellChanged(object sender, EventArgs e)
		{
			if (!_showing && _grid.CurrentCell != null)
				FocusedRowHandle = _grid.CurrentCell.RowIndex;
		}
	}
}
