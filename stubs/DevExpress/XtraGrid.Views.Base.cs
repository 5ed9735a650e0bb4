// Stand-in for DevExpress.XtraGrid.Views.Base: the views' shared row handling, editing and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ScrollVisibility { Auto, Horizontal }

	public enum ShowFilterPanelMode { Default, Never }

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int aRowHandle, GridColumn aColumn, object aValue)
		{
			RowHandle = aRowHandle;
			Column = aColumn;
			Value = aValue;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>Raised for each cell while its text is formatted; DisplayText may be replaced.</summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		public RowCellCustomDrawEventArgs(int aRowHandle, GridColumn aColumn, object aCellValue, string aDisplayText)
		{
			RowHandle = aRowHandle;
			Column = aColumn;
			CellValue = aCellValue;
			DisplayText = aDisplayText;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellValue { get; }
		public string DisplayText { get; set; }
	}

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn aColumn, object aValue, string aDisplayText)
		{
			Column = aColumn;
			Value = aValue;
			DisplayText = aDisplayText;
		}

		public GridColumn Column { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}

	/// <summary>A view of a GridControl's rows.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public GridControl GridControl { get; set; }

		public bool Focus() => GridControl != null && GridControl.Focus();

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The control that shows the view inside its GridControl.</summary>
		internal abstract Control ViewControl { get; }
		internal abstract void SetDataSource(object aDataSource);
	}

	/// <summary>
	/// A view with columns bound to the properties of its rows. Row handles are the positions of the
	/// rows that pass the columns' filters, 0 .. DataRowCount - 1.
	/// </summary>
	public abstract class ColumnView : BaseView
	{
		internal const int InvalidRowHandle = int.MinValue;

		private object _dataSource;
		private readonly List<object> _rows = new List<object>();
		private int _focusedRowHandle = InvalidRowHandle;
		// the value a user has entered into a cell and that is not yet written to its row
		private bool _editPending;
		private object _editRow;
		private GridColumn _editColumn;
		private object _editValue;

		/// <summary>Runs a user's action after the event of aControl, which shows the rows, has returned (the view may make its controls anew on a change).</summary>
		protected static void Defer(Control aControl, Action aAction)
		{
			if (aControl.IsHandleCreated)
				aControl.BeginInvoke(aAction);
			else
				aAction();
		}

		protected ColumnView()
		{
			Columns = new GridColumnCollection(this);
		}

		public GridColumnCollection Columns { get; }

		/// <summary>Raised when a user enters a cell value, before it is written to the row.</summary>
		public event CellValueChangedEventHandler CellValueChanging;
		/// <summary>Raised after a cell value is written to the row.</summary>
		public event CellValueChangedEventHandler CellValueChanged;

		public int DataRowCount => _rows.Count;

		public int FocusedRowHandle
		{
			get => _focusedRowHandle;
			set
			{
				int lHandle = IsValidRowHandle(value) ? value : InvalidRowHandle;
				if (lHandle != _focusedRowHandle)
				{
					_focusedRowHandle = lHandle;
					OnFocusedRowChanged();
				}
			}
		}

		public object GetRow(int aRowHandle) => IsValidRowHandle(aRowHandle) ? _rows[aRowHandle] : null;

		public object GetFocusedRow() => GetRow(FocusedRowHandle);

		public object GetRowCellValue(int aRowHandle, GridColumn aColumn)
		{
			if (_editPending && aColumn == _editColumn && GetRow(aRowHandle) == _editRow)
				return _editValue;
			return GetFieldValue(GetRow(aRowHandle), aColumn?.FieldName);
		}

		/// <summary>The text the cell shows.</summary>
		public string GetRowCellDisplayText(int aRowHandle, GridColumn aColumn)
		{
			object lValue = GetRowCellValue(aRowHandle, aColumn);
			return GetDisplayText(aRowHandle, aColumn, lValue, lValue == null ? string.Empty : Convert.ToString(lValue, CultureInfo.CurrentCulture));
		}

		/// <summary>Writes the value to the row's property and raises CellValueChanged.</summary>
		public void SetRowCellValue(int aRowHandle, GridColumn aColumn, object aValue)
		{
			object lRow = GetRow(aRowHandle);
			if (lRow == null || aColumn == null)
				return;
			// the cell now shows this value: a value entered before it is dropped
			if (_editPending && _editRow == lRow && _editColumn == aColumn)
				_editPending = false;
			SetFieldValue(lRow, aColumn.FieldName, aValue);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aValue));
			ShowRows();
		}

		/// <summary>Writes a value entered in a cell to its row.</summary>
		public void PostEditor()
		{
			if (!_editPending)
				return;
			_editPending = false;
			int lHandle = _rows.IndexOf(_editRow);
			SetFieldValue(_editRow, _editColumn.FieldName, _editValue);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(lHandle, _editColumn, _editValue));
			ShowRows();
		}

		/// <summary>Enters a value into a cell as a user does: focuses the row, raises CellValueChanging,
		/// then writes the value (CellValueChanged) unless a handler has already posted or replaced it.</summary>
		public void EditCell(int aRowHandle, GridColumn aColumn, object aValue)
		{
			object lRow = GetRow(aRowHandle);
			if (lRow == null || aColumn == null || !CanEdit(aColumn))
				return;
			FocusedRowHandle = aRowHandle;
			aValue = ConvertValue(aValue, GetFieldType(lRow, aColumn.FieldName));
			_editRow = lRow;
			_editColumn = aColumn;
			_editValue = aValue;
			_editPending = true;
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aValue));
			PostEditor();
			// handlers may have changed the row behind the view's back
			ShowRows();
		}

		/// <summary>Clicks a cell as a user does: focuses the row and raises the column's repository item Click
		/// (sender: an in-place editor made by the item). A check cell then toggles through that editor: CellValueChanging,
		/// the item's CheckedChanged / CheckStateChanged, then the value is written (CellValueChanged) unless a handler
		/// has already posted or replaced it. A bool column without ColumnEdit toggles the same way.</summary>
		public void ClickCell(int aRowHandle, GridColumn aColumn)
		{
			object lRow = GetRow(aRowHandle);
			if (lRow == null || aColumn == null)
				return;
			FocusedRowHandle = aRowHandle;
			Type lType = GetFieldType(lRow, aColumn.FieldName);
			using (DevExpress.XtraEditors.BaseEdit lEditor = aColumn.ColumnEdit?.CreateEditor())
			{
				lEditor?.InitEditValue(GetRowCellValue(aRowHandle, aColumn));
				aColumn.ColumnEdit?.RaiseClick((object)lEditor ?? aColumn.ColumnEdit);
				bool lIsCheck = aColumn.ColumnEdit is RepositoryItemCheckEdit || (aColumn.ColumnEdit == null && (Nullable.GetUnderlyingType(lType) ?? lType) == typeof(bool));
				// a Click handler may have changed the rows
				if (!lIsCheck || !CanEdit(aColumn) || GetRow(aRowHandle) != lRow)
					return;
				bool lAllowGrayed = (aColumn.ColumnEdit as RepositoryItemCheckEdit)?.AllowGrayed ?? false;
				object lValue = FromCheckState(NextCheckState(ToCheckState(GetRowCellValue(aRowHandle, aColumn)), lAllowGrayed), lType);
				if (lEditor == null)
				{
					EditCell(aRowHandle, aColumn, lValue);
					return;
				}
				lEditor.EditValueChanging += (aSender, aArgs) =>
				{
					_editRow = lRow;
					_editColumn = aColumn;
					_editValue = aArgs.NewValue;
					_editPending = true;
					CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aArgs.NewValue));
				};
				lEditor.EditValue = lValue;
				PostEditor();
				ShowRows();
			}
		}

		/// <summary>Reads the rows of the data source again.</summary>
		public void RefreshData()
		{
			object lFocused = GetFocusedRow();
			_rows.Clear();
			_editPending = false;
			IEnumerable lSource = _dataSource as IEnumerable;
			if (_dataSource is IListSource lListSource)
				lSource = lListSource.GetList();
			if (lSource != null && !(lSource is string))
			{
				foreach (object lRow in lSource)
				{
					if (PassesFilters(lRow))
						_rows.Add(lRow);
				}
			}
			int lHandle = lFocused != null ? _rows.IndexOf(lFocused) : -1;
			if (lHandle < 0)
				lHandle = _rows.Count > 0 ? Math.Min(Math.Max(_focusedRowHandle, 0), _rows.Count - 1) : InvalidRowHandle;
			_focusedRowHandle = lHandle;
			ShowRows();
			OnFocusedRowChanged();
		}

		internal override void SetDataSource(object aDataSource)
		{
			_dataSource = aDataSource;
			_focusedRowHandle = InvalidRowHandle;
			RefreshData();
		}

		internal bool IsValidRowHandle(int aRowHandle) => aRowHandle >= 0 && aRowHandle < _rows.Count;

		internal bool IsUpdating => GridControl != null && GridControl.IsUpdating;

		/// <summary>A column can be edited when the column and its repository item allow it.</summary>
		internal virtual bool CanEdit(GridColumn aColumn) => aColumn.OptionsColumn.AllowEdit && !(aColumn.ColumnEdit?.ReadOnly ?? false);

		/// <summary>Raised while a cell's text is formatted; the grid view raises CustomDrawCell here.</summary>
		internal virtual string GetDisplayText(int aRowHandle, GridColumn aColumn, object aValue, string aText) => aText;

		internal void ShowRows()
		{
			if (!IsUpdating)
				OnShowRows();
		}

		/// <summary>Puts the rows and columns into the view's control.</summary>
		protected abstract void OnShowRows();

		protected virtual void OnFocusedRowChanged() => GridControl?.OnViewFocusedRowChanged(this);

		private bool PassesFilters(object aRow)
		{
			foreach (GridColumn lColumn in Columns)
			{
				if (lColumn.FilterInfo != null && !lColumn.FilterInfo.Fits(aRow))
					return false;
			}
			return true;
		}

		// row properties, FieldName may be a path like "ActiveLicence.ComputerName"
		internal static object GetFieldValue(object aRow, string aFieldName)
		{
			if (aRow == null || string.IsNullOrEmpty(aFieldName))
				return null;
			object lValue = aRow;
			foreach (string lName in aFieldName.Split('.'))
			{
				var lProperty = lValue == null ? null : TypeDescriptor.GetProperties(lValue)[lName];
				if (lProperty == null)
					return null;
				lValue = lProperty.GetValue(lValue);
			}
			return lValue;
		}

		internal static Type GetFieldType(object aRow, string aFieldName)
		{
			PropertyDescriptor lProperty = FindProperty(aRow, aFieldName, out _);
			return lProperty?.PropertyType;
		}

		internal static bool CanWriteField(object aRow, string aFieldName)
		{
			PropertyDescriptor lProperty = FindProperty(aRow, aFieldName, out _);
			return lProperty != null && !lProperty.IsReadOnly;
		}

		private static void SetFieldValue(object aRow, string aFieldName, object aValue)
		{
			PropertyDescriptor lProperty = FindProperty(aRow, aFieldName, out object lOwner);
			if (lProperty != null && !lProperty.IsReadOnly)
				lProperty.SetValue(lOwner, ConvertValue(aValue, lProperty.PropertyType));
		}

		private static PropertyDescriptor FindProperty(object aRow, string aFieldName, out object aOwner)
		{
			aOwner = null;
			if (aRow == null || string.IsNullOrEmpty(aFieldName))
				return null;
			string[] lNames = aFieldName.Split('.');
			object lValue = aRow;
			for (int i = 0; i < lNames.Length - 1 && lValue != null; i++)
				lValue = TypeDescriptor.GetProperties(lValue)[lNames[i]]?.GetValue(lValue);
			if (lValue == null)
				return null;
			aOwner = lValue;
			return TypeDescriptor.GetProperties(lValue)[lNames[lNames.Length - 1]];
		}

		internal static object ConvertValue(object aValue, Type aType)
		{
			if (aType == null || aValue == null || aType.IsInstanceOfType(aValue))
				return aValue;
			Type lType = Nullable.GetUnderlyingType(aType) ?? aType;
			if (aValue is string lText)
			{
				if (lText.Length == 0 && (lType != aType || !lType.IsValueType))
					return null;
				var lConverter = TypeDescriptor.GetConverter(lType);
				return lConverter.CanConvertFrom(typeof(string)) ? lConverter.ConvertFromString(null, CultureInfo.CurrentCulture, lText) : aValue;
			}
			if (aValue is CheckState lState)
				return FromCheckState(lState, aType);
			if (lType.IsEnum)
				return Enum.ToObject(lType, aValue);
			return aValue is IConvertible ? Convert.ChangeType(aValue, lType, CultureInfo.CurrentCulture) : aValue;
		}

		internal static CheckState ToCheckState(object aValue)
		{
			if (aValue is bool lChecked)
				return lChecked ? CheckState.Checked : CheckState.Unchecked;
			if (aValue is CheckState lState)
				return lState;
			return CheckState.Indeterminate;
		}

		private static CheckState NextCheckState(CheckState aState, bool aAllowGrayed)
		{
			switch (aState)
			{
				case CheckState.Unchecked:
					return CheckState.Checked;
				case CheckState.Checked:
					return aAllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
				default:
					return CheckState.Unchecked;
			}
		}

		private static object FromCheckState(CheckState aState, Type aType)
		{
			if (aType == typeof(CheckState))
				return aState;
			if (aState == CheckState.Indeterminate && (aType == null || Nullable.GetUnderlyingType(aType) != null))
				return null;
			return aState == CheckState.Checked;
		}
	}
}
