// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): the editors and buttons, each over the nearest WinForms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageAlignToText { Default, LeftCenter, TopCenter }
	public enum DropDownArrowStyle { Default, Hidden }

	/// <summary>
	/// An editor: a control holding one inner WinForms control that shows EditValue. A change of EditValue, by the user
	/// or by code, first raises EditValueChanging (Cancel keeps the old value), then EditValueChanged, at once.
	/// </summary>
	public abstract class BaseEdit : Control
	{
		private readonly RepositoryItem _properties;
		private object _editValue;
		private bool _showing;

		internal BaseEdit(RepositoryItem aProperties)
		{
			_properties = aProperties;
		}

		public RepositoryItem Properties => _properties;
		public object EditValue { get => _editValue; set => ChangeEditValue(value); }
		/// <summary>The ribbon whose menus the editor uses: stored only.</summary>
		public IDXMenuManager MenuManager { get; set; }
		/// <summary>The layout control that styles the editor: stored only.</summary>
		public object StyleController { get; set; }

		public event ChangingEventHandler EditValueChanging;
		public event EventHandler EditValueChanged;

		/// <summary>Takes a value without raising events, as an in-place editor of a grid takes its cell's value.</summary>
		internal void InitEditValue(object aValue)
		{
			_editValue = ConvertEditValue(aValue);
			ShowEditValue();
		}

		/// <summary>Makes aProperties the editor's own: it then follows their changes.</summary>
		protected void OwnProperties()
		{
			_properties.OwnerEdit = this;
		}

		/// <summary>Changes the value unless an EditValueChanging handler cancels; then the old value shows again.</summary>
		protected void ChangeEditValue(object aValue)
		{
			aValue = ConvertEditValue(aValue);
			if (Equals(aValue, _editValue))
			{
				ShowEditValue();
				return;
			}
			var lArgs = new ChangingEventArgs(_editValue, aValue);
			EditValueChanging?.Invoke(this, lArgs);
			if (lArgs.Cancel)
			{
				ShowEditValue();
				return;
			}
			var lOldValue = _editValue;
			_editValue = lArgs.NewValue;
			ShowEditValue();
			OnEditValueChanged(lOldValue);
		}

		protected virtual void OnEditValueChanged(object aOldValue) => EditValueChanged?.Invoke(this, EventArgs.Empty);

		/// <summary>The value as the editor keeps it (e.g. a spin editor keeps decimals).</summary>
		protected virtual object ConvertEditValue(object aValue) => aValue;

		/// <summary>Shows EditValue in the inner control. Changes of the inner control are not user input meanwhile.</summary>
		protected abstract void UpdateDisplay();

		/// <summary>True while the editor itself sets its inner control.</summary>
		protected bool IsShowing => _showing;

		/// <summary>Passes Properties on to the inner control.</summary>
		internal virtual void ApplyProperties() { }

		private void ShowEditValue()
		{
			_showing = true;
			try
			{
				UpdateDisplay();
			}
			finally
			{
				_showing = false;
			}
		}

		/// <summary>Fills the editor with aInner, whose keys and clicks count as the editor's.</summary>
		protected void AddInnerControl(Control aInner)
		{
			aInner.Dock = DockStyle.Fill;
			aInner.KeyDown += (aSender, aArgs) => OnKeyDown(aArgs);
			aInner.Click += (aSender, aArgs) => OnClick(aArgs);
			Controls.Add(aInner);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (Controls.Count > 0)
				Controls[0].Focus();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			_properties.RaiseClick(this);
		}
	}

	/// <summary>A text box; EditValue is what was set, or the typed text.</summary>
	public class TextEdit : BaseEdit
	{
		internal readonly TextBox _textBox = new TextBox();

		public TextEdit() : this(new RepositoryItemTextEdit())
		{
			OwnProperties();
		}

		internal TextEdit(RepositoryItemTextEdit aProperties) : base(aProperties)
		{
			AddInnerControl(_textBox);
			_textBox.TextChanged += (aSender, aArgs) =>
			{
				if (!IsShowing)
					ChangeEditValue(_textBox.Text);
			};
			ApplyProperties();
		}

		public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

		/// <summary>The shown text; setting it sets EditValue.</summary>
		public override string Text { get => _textBox.Text; set => _textBox.Text = value; }

		internal override void ApplyProperties()
		{
			_textBox.ReadOnly = Properties.ReadOnly;
			_textBox.PasswordChar = Properties.PasswordChar;
		}

		protected override void UpdateDisplay()
		{
			var lText = EditValue?.ToString() ?? string.Empty;
			if (_textBox.Text != lText)
				_textBox.Text = lText;
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() : this(new RepositoryItemMemoEdit())
		{
			OwnProperties();
		}

		internal MemoEdit(RepositoryItemMemoEdit aProperties) : base(aProperties)
		{
			_textBox.Multiline = true;
			_textBox.AcceptsReturn = true;
			_textBox.ScrollBars = ScrollBars.Vertical;
		}

		public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
	}

	/// <summary>A text box with the buttons of Properties.Buttons; a click on one raises ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		private readonly List<Button> _buttons = new List<Button>();

		public ButtonEdit() : this(new RepositoryItemButtonEdit())
		{
			OwnProperties();
		}

		internal ButtonEdit(RepositoryItemButtonEdit aProperties) : base(aProperties) { }

		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Acts as a click on aButton.</summary>
		public void PerformClick(EditorButton aButton)
		{
			ButtonClick?.Invoke(this, new ButtonPressedEventArgs(aButton));
		}

		internal override void ApplyProperties()
		{
			base.ApplyProperties();
			foreach (var lButton in _buttons)
			{
				Controls.Remove(lButton);
				lButton.Dispose();
			}
			_buttons.Clear();
			foreach (var lEditorButton in Properties.Buttons)
			{
				if (!lEditorButton.Visible)
					continue;
				var lButton = new Button
				{
					Dock = DockStyle.Right,
					Width = 22,
					Enabled = lEditorButton.Enabled,
					Text = !string.IsNullOrEmpty(lEditorButton.Caption) ? lEditorButton.Caption
						: lEditorButton.Kind == ButtonPredefines.Combo ? "v" : lEditorButton.Kind == ButtonPredefines.Delete ? "x" : "...",
				};
				lButton.Click += (aSender, aArgs) => PerformClick(lEditorButton);
				_buttons.Add(lButton);
				Controls.Add(lButton);
			}
			_textBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
			_textBox.BringToFront();
		}
	}

	/// <summary>An editor with a drop-down; CloseUp is raised when it closes.</summary>
	public abstract class PopupBaseEdit : BaseEdit
	{
		internal PopupBaseEdit(RepositoryItemPopupBase aProperties) : base(aProperties) { }

		public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

		public event CloseUpEventHandler CloseUp;

		protected void OnPopup() => Properties.RaiseBeforePopup(this);

		protected void OnCloseUp() => CloseUp?.Invoke(this, new CloseUpEventArgs(EditValue));
	}

	/// <summary>A date picker; EditValue is a DateTime, or null (shown blank; Delete clears unless AllowNullInput is False).</summary>
	public class DateEdit : PopupBaseEdit
	{
		private readonly DateTimePicker _picker = new DateTimePicker { Format = DateTimePickerFormat.Short };

		public DateEdit() : this(new RepositoryItemDateEdit())
		{
			OwnProperties();
		}

		internal DateEdit(RepositoryItemDateEdit aProperties) : base(aProperties)
		{
			AddInnerControl(_picker);
			_picker.ValueChanged += (aSender, aArgs) =>
			{
				if (!IsShowing)
					ChangeEditValue(_picker.Value.Date);
			};
			_picker.DropDown += (aSender, aArgs) => OnPopup();
			_picker.CloseUp += (aSender, aArgs) =>
			{
				// picking the date the blank picker already holds changes nothing in the picker
				if (EditValue == null)
					ChangeEditValue(_picker.Value.Date);
				OnCloseUp();
			};
			_picker.KeyDown += (aSender, aArgs) =>
			{
				if (aArgs.KeyCode == Keys.Delete && Properties.AllowNullInput != DefaultBoolean.False)
					ChangeEditValue(null);
			};
			ApplyProperties();
			UpdateDisplay();
		}

		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

		/// <summary>EditValue as a date; DateTime.MinValue when it is null.</summary>
		public DateTime DateTime { get => EditValue is DateTime lDate ? lDate : DateTime.MinValue; set => EditValue = value; }

		internal override void ApplyProperties()
		{
			_picker.Enabled = !Properties.ReadOnly;
		}

		protected override void UpdateDisplay()
		{
			if (EditValue is DateTime lDate)
			{
				_picker.Format = DateTimePickerFormat.Short;
				if (lDate < _picker.MinDate)
					lDate = _picker.MinDate;
				if (lDate > _picker.MaxDate)
					lDate = _picker.MaxDate;
				if (_picker.Value != lDate)
					_picker.Value = lDate;
			}
			else
			{
				_picker.Format = DateTimePickerFormat.Custom;
				_picker.CustomFormat = " ";
			}
		}
	}

	/// <summary>
	/// A drop-down list of the rows of Properties.DataSource, each shown by its DisplayMember. EditValue is the chosen row's
	/// ValueMember value, or the row itself when ValueMember is empty; a value no row has shows blank.
	/// </summary>
	public abstract class LookUpEditBase : PopupBaseEdit
	{
		private readonly ComboBox _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly List<object> _rows = new List<object>();
		private bool _rowsChanged;

		internal LookUpEditBase(RepositoryItemLookUpEditBase aProperties) : base(aProperties)
		{
			AddInnerControl(_comboBox);
			_comboBox.SelectedIndexChanged += (aSender, aArgs) =>
			{
				if (!IsShowing)
					ChangeEditValue(_comboBox.SelectedIndex < 0 ? null : Properties.GetRowValue(_rows[_comboBox.SelectedIndex]));
			};
			_comboBox.DropDown += (aSender, aArgs) => OnPopup();
			_comboBox.DropDownClosed += (aSender, aArgs) => OnCloseUp();
			ApplyProperties();
		}

		public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

		/// <summary>The row whose value is EditValue; null when there is none.</summary>
		public object GetSelectedDataRow() => _rows.Find(aRow => Equals(Properties.GetRowValue(aRow), EditValue));

		internal override void ApplyProperties()
		{
			_comboBox.Enabled = !Properties.ReadOnly;
			_rows.Clear();
			if (Properties.DataSource is IEnumerable lRows)
				foreach (var lRow in lRows)
					_rows.Add(lRow);
			_rowsChanged = true;
			InitEditValue(EditValue);
		}

		protected override void UpdateDisplay()
		{
			if (_rowsChanged)
			{
				_rowsChanged = false;
				_comboBox.BeginUpdate();
				_comboBox.Items.Clear();
				foreach (var lRow in _rows)
					_comboBox.Items.Add(Properties.GetRowText(lRow));
				_comboBox.EndUpdate();
			}
			_comboBox.SelectedIndex = _rows.FindIndex(aRow => Equals(Properties.GetRowValue(aRow), EditValue));
		}
	}

	public class LookUpEdit : LookUpEditBase
	{
		public LookUpEdit() : this(new RepositoryItemLookUpEdit())
		{
			OwnProperties();
		}

		internal LookUpEdit(RepositoryItemLookUpEdit aProperties) : base(aProperties) { }

		public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
	}

	public class GridLookUpEdit : LookUpEditBase
	{
		public GridLookUpEdit() : this(new RepositoryItemGridLookUpEdit())
		{
			OwnProperties();
		}

		internal GridLookUpEdit(RepositoryItemGridLookUpEdit aProperties) : base(aProperties) { }

		public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
	}

	/// <summary>A colour button; a click picks EditValue (a Color, or null) in a colour dialog.</summary>
	public class ColorPickEdit : PopupBaseEdit
	{
		private readonly Button _button = new Button();

		public ColorPickEdit() : this(new RepositoryItemColorPickEdit())
		{
			OwnProperties();
		}

		internal ColorPickEdit(RepositoryItemColorPickEdit aProperties) : base(aProperties)
		{
			AddInnerControl(_button);
			_button.Click += (aSender, aArgs) =>
			{
				if (Properties.ReadOnly)
					return;
				OnPopup();
				using (var lDialog = new ColorDialog { Color = Color })
				{
					if (lDialog.ShowDialog(this) == DialogResult.OK)
						ChangeEditValue(lDialog.Color);
				}
				OnCloseUp();
			};
			UpdateDisplay();
		}

		public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

		/// <summary>EditValue as a colour; Color.Empty when it is null.</summary>
		public Color Color { get => EditValue is Color lColor ? lColor : Color.Empty; set => EditValue = value; }

		protected override void UpdateDisplay()
		{
			_button.BackColor = Color.IsEmpty ? SystemColors.Control : Color.FromArgb(255, Color);
			_button.Text = Color.IsEmpty ? string.Empty : Color.Name;
		}
	}

	/// <summary>A number box; EditValue is a decimal (whole when Properties.IsFloatValue is false), or null.</summary>
	public class SpinEdit : BaseEdit
	{
		private readonly NumericUpDown _spin = new NumericUpDown();

		public SpinEdit() : this(new RepositoryItemSpinEdit())
		{
			OwnProperties();
		}

		internal SpinEdit(RepositoryItemSpinEdit aProperties) : base(aProperties)
		{
			AddInnerControl(_spin);
			_spin.ValueChanged += (aSender, aArgs) =>
			{
				if (!IsShowing)
					ChangeEditValue(_spin.Value);
			};
			ApplyProperties();
			InitEditValue(0m);
		}

		public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

		/// <summary>EditValue as a number; 0 when it is null.</summary>
		public decimal Value { get => EditValue is decimal lValue ? lValue : 0m; set => EditValue = value; }

		protected override object ConvertEditValue(object aValue)
		{
			if (aValue == null)
				return null;
			var lValue = Convert.ToDecimal(aValue, CultureInfo.CurrentCulture);
			return Properties.IsFloatValue ? lValue : decimal.Round(lValue, 0);
		}

		internal override void ApplyProperties()
		{
			var lUnlimited = Properties.MinValue == 0m && Properties.MaxValue == 0m;
			_spin.Minimum = lUnlimited ? decimal.MinValue : Properties.MinValue;
			_spin.Maximum = lUnlimited ? decimal.MaxValue : Properties.MaxValue;
			_spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
			_spin.ReadOnly = Properties.ReadOnly;
			_spin.Increment = 1m;
		}

		protected override void UpdateDisplay()
		{
			if (EditValue is decimal lValue)
			{
				lValue = Math.Min(Math.Max(lValue, _spin.Minimum), _spin.Maximum);
				if (_spin.Value != lValue)
					_spin.Value = lValue;
			}
			else
				_spin.Text = string.Empty;
		}
	}

	/// <summary>A check box; EditValue is true, false, or null (grayed, with Properties.AllowGrayed).
	/// CheckedChanged and CheckStateChanged fire on the editor and on its Properties.</summary>
	public class CheckEdit : BaseEdit
	{
		private readonly CheckBox _checkBox = new CheckBox();

		public CheckEdit() : this(new RepositoryItemCheckEdit())
		{
			OwnProperties();
		}

		internal CheckEdit(RepositoryItemCheckEdit aProperties) : base(aProperties)
		{
			AddInnerControl(_checkBox);
			_checkBox.CheckStateChanged += (aSender, aArgs) =>
			{
				if (!IsShowing)
					CheckState = _checkBox.CheckState;
			};
			ApplyProperties();
			InitEditValue(false);
		}

		public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

		public bool Checked { get => EditValue is bool lChecked && lChecked; set => EditValue = value; }

		public CheckState CheckState
		{
			get => EditValue is bool lChecked ? (lChecked ? CheckState.Checked : CheckState.Unchecked)
				: Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
			set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
		}

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		internal override void ApplyProperties()
		{
			_checkBox.ThreeState = Properties.AllowGrayed;
			_checkBox.AutoCheck = !Properties.ReadOnly;
		}

		protected override void OnEditValueChanged(object aOldValue)
		{
			if ((aOldValue is bool lOldChecked && lOldChecked) != Checked)
			{
				CheckedChanged?.Invoke(this, EventArgs.Empty);
				Properties.RaiseCheckedChanged(this);
			}
			CheckStateChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseCheckStateChanged(this);
			base.OnEditValueChanged(aOldValue);
		}

		protected override void UpdateDisplay()
		{
			if (_checkBox.CheckState != CheckState)
				_checkBox.CheckState = CheckState;
		}
	}

	/// <summary>Image settings of a button: stored only.</summary>
	public class SimpleButtonImageOptions
	{
		public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
		public ImageAlignToText ImageToTextAlignment { get; set; }
	}

	public class SimpleButton : Button
	{
		public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
		public PaintStyles PaintStyle { get; set; }
		/// <summary>The layout control that styles the button: stored only.</summary>
		public object StyleController { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
		public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
	}

	/// <summary>A toggle button: a click flips Checked (raising CheckedChanged), then raises Click.</summary>
	public class CheckButton : SimpleButton
	{
		private bool _checked;

		public bool Checked
		{
			get => _checked;
			set
			{
				if (_checked == value)
					return;
				_checked = value;
				BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
				UseVisualStyleBackColor = !value;
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler CheckedChanged;

		protected override void OnClick(EventArgs e)
		{
			Checked = !Checked;
			base.OnClick(e);
		}
	}

	/// <summary>A button that opens its DropDownControl (a PopupMenu) under itself after raising Click.</summary>
	public class DropDownButton : SimpleButton
	{
		public IDXDropDownControl DropDownControl { get; set; }
		public DropDownArrowStyle DropDownArrowStyle { get; set; }
		/// <summary>The ribbon whose menus the button uses, handed to the drop-down.</summary>
		public IDXMenuManager MenuManager { get; set; }
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDropDownHovered { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDropDownPressed { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDropDownDisabled { get; } = new AppearanceObject();

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			DropDownControl?.Show(MenuManager, this, new Point(0, Height));
		}
	}

	public class LabelControl : Label
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>The layout control that styles the label: stored only.</summary>
		public object StyleController { get; set; }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	/// <summary>The project imports this namespace but uses nothing of it; this class makes the namespace exist.</summary>
	public static class NamespaceAnchor { }
}

namespace DevExpress.XtraEditors.Container
{
	/// <summary>The project imports this namespace but uses nothing of it; this class makes the namespace exist.</summary>
	public static class NamespaceAnchor { }
}
