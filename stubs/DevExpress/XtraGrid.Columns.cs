// Stand-in for DevExpress.XtraGrid.Columns: the grid's columns and their filter.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }

	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool ShowInExpressionEditor { get; set; } = true;
	}

	public class OptionsColumnFilter
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowAutoFilter { get; set; } = true;
	}

	/// <summary>
	/// A column filter given as an expression "[FieldName] = value" (the value may be quoted with ');
	/// a row fits when the text of its field equals the value, case ignored.
	/// </summary>
	public class ColumnFilterInfo
	{
		private static readonly Regex _expression = new Regex(@"^\s*\[(?<field>[^\]]+)\]\s*=\s*(?<value>'(?:[^']|'')*'|.*?)\s*$");

		public ColumnFilterInfo(string aFilterString)
		{
			FilterString = aFilterString;
		}

		public string FilterString { get; }

		internal bool Fits(object aRow)
		{
			Match lMatch = _expression.Match(FilterString ?? string.Empty);
			if (!lMatch.Success)
				return true;
			string lExpected = lMatch.Groups["value"].Value;
			if (lExpected.Length >= 2 && lExpected[0] == '\'')
				lExpected = lExpected.Substring(1, lExpected.Length - 2).Replace("''", "'");
			object lValue = ColumnView.GetFieldValue(aRow, lMatch.Groups["field"].Value);
			return string.Equals(Convert.ToString(lValue, CultureInfo.InvariantCulture), lExpected, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>A column showing the property FieldName of the view's rows.</summary>
	public class GridColumn : Component
	{
		private string _caption;
		private string _fieldName;
		private bool _visible;
		private int _visibleIndex = -1;
		private RepositoryItem _columnEdit;
		private ColumnFilterInfo _filterInfo;

		public string Name { get; set; }
		public string CustomizationCaption { get; set; }
		public FixedStyle Fixed { get; set; }
		public int Width { get; set; }
		public int MinWidth { get; set; }
		public int MaxWidth { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

		/// <summary>The view holding the column.</summary>
		internal ColumnView View { get; set; }

		public string Caption { get => _caption; set { _caption = value; Changed(); } }
		public string FieldName { get => _fieldName; set { _fieldName = value; Changed(); } }
		public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(); } }

		public bool Visible
		{
			get => _visible;
			set
			{
				_visible = value;
				if (value && _visibleIndex < 0)
					_visibleIndex = View == null ? 0 : View.Columns.Where(s => s != this && s.Visible).Select(s => s.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;
				Changed();
			}
		}

		public int VisibleIndex
		{
			get => _visible ? _visibleIndex : -1;
			set
			{
				_visibleIndex = value;
				_visible = value >= 0;
				Changed();
			}
		}

		/// <summary>Setting a filter shows only the rows that fit it.</summary>
		public ColumnFilterInfo FilterInfo
		{
			get => _filterInfo;
			set
			{
				_filterInfo = value;
				View?.RefreshData();
			}
		}

		private void Changed() => View?.ShowRows();
	}

	/// <summary>A column of a LayoutView; LayoutViewField places it on the card.</summary>
	public class LayoutViewColumn : GridColumn
	{
		public DevExpress.XtraGrid.Views.Layout.LayoutViewField LayoutViewField { get; set; }
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		private readonly ColumnView _view;

		internal GridColumnCollection(ColumnView aView) { _view = aView; }

		/// <summary>The column bound to the field, or null.</summary>
		public GridColumn this[string aFieldName] => this.FirstOrDefault(s => s.FieldName == aFieldName);

		public void AddRange(GridColumn[] aColumns)
		{
			foreach (var lColumn in aColumns)
				Add(lColumn);
		}

		protected override void InsertItem(int aIndex, GridColumn aItem)
		{
			aItem.View = _view;
			base.InsertItem(aIndex, aItem);
			_view.ShowRows();
		}
	}
}
