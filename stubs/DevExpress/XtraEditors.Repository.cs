// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the settings of each editor kind.
// The base RepositoryItem is in Core.cs. Settings an editor shows are passed on to its owner editor; the rest are stored only.
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTextEdit : RepositoryItem
	{
		private char _passwordChar;

		public char PasswordChar { get => _passwordChar; set { _passwordChar = value; OnChanged(); } }
		public string NullValuePrompt { get; set; }
		public MaskSettings MaskSettings { get; } = new MaskSettings();
		public MaskProperties Mask { get; } = new MaskProperties();
		/// <summary>Stored only: the stand-in raises EditValueChanged at once.</summary>
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public int EditValueChangedDelay { get; set; }

		/// <summary>Never raised: the stand-in shows no context menu.</summary>
		public event BeforeShowMenuEventHandler BeforeShowMenu;

		public override BaseEdit CreateEditor() => new TextEdit(this);
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public override BaseEdit CreateEditor() => new MemoEdit(this);
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles _textEditStyle;

		public RepositoryItemButtonEdit()
		{
			Buttons.Changed += (aSender, aArgs) => OnChanged();
		}

		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnChanged(); } }

		public override BaseEdit CreateEditor() => new ButtonEdit(this);
	}

	/// <summary>Settings of editors with a drop-down.</summary>
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public DefaultBoolean AllowNullInput { get; set; }
		public bool ShowFooter { get; set; } = true;

		public event EventHandler BeforePopup;

		internal void RaiseBeforePopup(object aSender) => BeforePopup?.Invoke(aSender, EventArgs.Empty);
	}

	/// <summary>Settings of editors that pick a row of DataSource: EditValue is the row's ValueMember value, or the row
	/// itself when ValueMember is empty; the row shows its DisplayMember value (or its ToString()).</summary>
	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		private object _dataSource;
		private string _displayMember = string.Empty;
		private string _valueMember = string.Empty;

		public object DataSource { get => _dataSource; set { _dataSource = value; OnChanged(); } }
		public string DisplayMember { get => _displayMember; set { _displayMember = value ?? string.Empty; OnChanged(); } }
		public string ValueMember { get => _valueMember; set { _valueMember = value ?? string.Empty; OnChanged(); } }

		/// <summary>The value of aMember of aRow (property or field); aRow itself when aMember is empty.</summary>
		internal static object GetMemberValue(object aRow, string aMember)
		{
			if (aRow == null || string.IsNullOrEmpty(aMember))
				return aRow;
			var lType = aRow.GetType();
			var lProperty = lType.GetProperty(aMember);
			if (lProperty != null)
				return lProperty.GetValue(aRow);
			return lType.GetField(aMember)?.GetValue(aRow);
		}

		internal object GetRowValue(object aRow) => GetMemberValue(aRow, ValueMember);

		internal virtual string GetRowText(object aRow) => GetMemberValue(aRow, DisplayMember)?.ToString() ?? string.Empty;
	}

	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
		public bool ShowHeader { get; set; } = true;
		public int DropDownRows { get; set; } = 7;

		public override BaseEdit CreateEditor() => new LookUpEdit(this);
	}

	public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
	{
		/// <summary>The grid view of the drop-down (a DevExpress.XtraGrid view): stored only, the stand-in lists the rows' display texts.</summary>
		public object PopupView { get; set; }

		public override BaseEdit CreateEditor() => new GridLookUpEdit(this);

		/// <summary>Without a DisplayMember a row shows the values of the popup view's visible columns, or else its own text.</summary>
		internal override string GetRowText(object aRow)
		{
			if (DisplayMember.Length > 0 || !(PopupView is DevExpress.XtraGrid.Views.Base.ColumnView lView) || !lView.Columns.Any(s => s.Visible))
				return base.GetRowText(aRow);
			return string.Join(" ", lView.Columns.Where(s => s.Visible).OrderBy(s => s.VisibleIndex).Select(s => GetMemberValue(aRow, s.FieldName)));
		}
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
		public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
		public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();

		public override BaseEdit CreateEditor() => new DateEdit(this);
	}

	public class RepositoryItemColorPickEdit : RepositoryItemPopupBase
	{
		public Color AutomaticColor { get; set; }

		public override BaseEdit CreateEditor() => new ColorPickEdit(this);
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal _minValue;
		private decimal _maxValue;
		private bool _isFloatValue = true;

		/// <summary>With MaxValue: both 0 means no limits.</summary>
		public decimal MinValue { get => _minValue; set { _minValue = value; OnChanged(); } }
		public decimal MaxValue { get => _maxValue; set { _maxValue = value; OnChanged(); } }
		/// <summary>False: values are whole numbers.</summary>
		public bool IsFloatValue { get => _isFloatValue; set { _isFloatValue = value; OnChanged(); } }

		public override BaseEdit CreateEditor() => new SpinEdit(this);
	}

	public class CheckBoxOptions
	{
		public CheckBoxStyle Style { get; set; }
	}

	/// <summary>Check images: stored only.</summary>
	public class CheckEditImageOptions
	{
		public DevExpress.Utils.Svg.SvgImage SvgImageChecked { get; set; }
		public DevExpress.Utils.Svg.SvgImage SvgImageUnchecked { get; set; }
		public DevExpress.Utils.Svg.SvgImage SvgImageGrayed { get; set; }
		public Size SvgImageSize { get; set; }
	}

	/// <summary>Check box settings. CheckedChanged and CheckStateChanged fire with the CheckEdit whose value changed as
	/// sender: a standalone CheckEdit, or one made by CreateEditor (a grid cell).</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private bool _allowGrayed;

		/// <summary>True: the box has a third, grayed state (EditValue null).</summary>
		public bool AllowGrayed { get => _allowGrayed; set { _allowGrayed = value; OnChanged(); } }
		public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
		public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		internal void RaiseCheckedChanged(object aSender) => CheckedChanged?.Invoke(aSender, EventArgs.Empty);
		internal void RaiseCheckStateChanged(object aSender) => CheckStateChanged?.Invoke(aSender, EventArgs.Empty);

		public override BaseEdit CreateEditor() => new CheckEdit(this);
	}

	/// <summary>Image cell settings; no editor of its own (a grid draws the image itself).</summary>
	public class RepositoryItemPictureEdit : RepositoryItem { }
}
