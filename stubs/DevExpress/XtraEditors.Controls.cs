// Stand-in for DevExpress.XtraEditors.Controls and .Mask (DevExpress WinForms): editor buttons, event args and settings enums.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Combo, Delete }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum PaintStyles { Default, Light }
	public enum EditValueChangedFiringMode { Default, Buffered }
	public enum CheckBoxStyle { Default, Custom, CheckBox2003Custom }

	/// <summary>Image settings of an editor button: stored only.</summary>
	public class EditorButtonImageOptions
	{
		public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
		public DefaultBoolean AllowGlyphSkinning { get; set; }
	}

	/// <summary>A button of a ButtonEdit (or of any editor with Buttons); clicking it raises ButtonClick.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Glyph) { }

		public EditorButton(ButtonPredefines aKind)
		{
			Kind = aKind;
			Enabled = true;
			Visible = true;
		}

		/// <summary>The designer's full form. Only kind, caption, state and image options are kept.</summary>
		public EditorButton(ButtonPredefines aKind, string aCaption, int aWidth, bool aEnabled, bool aVisible, bool aIsLeft,
			EditorButtonImageOptions aImageOptions, KeyShortcut aShortcut, AppearanceObject aAppearance, AppearanceObject aAppearanceHovered,
			AppearanceObject aAppearancePressed, AppearanceObject aAppearanceDisabled, string aToolTip, object aTag, object aSuperTip,
			ToolTipAnchor aToolTipAnchor)
		{
			Kind = aKind;
			Caption = aCaption;
			Enabled = aEnabled;
			Visible = aVisible;
			ImageOptions = aImageOptions ?? new EditorButtonImageOptions();
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
		public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event EventHandler Changed;

		public void AddRange(EditorButton[] aButtons)
		{
			foreach (var lButton in aButtons)
				Add(lButton);
		}

		protected override void InsertItem(int aIndex, EditorButton aItem) { base.InsertItem(aIndex, aItem); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void RemoveItem(int aIndex) { base.RemoveItem(aIndex); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void SetItem(int aIndex, EditorButton aItem) { base.SetItem(aIndex, aItem); Changed?.Invoke(this, EventArgs.Empty); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton aButton) { Button = aButton; }
		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>Raised before an editor's value changes; Cancel keeps the old value.</summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object aOldValue, object aNewValue)
		{
			OldValue = aOldValue;
			NewValue = aNewValue;
		}

		public object OldValue { get; }
		public object NewValue { get; set; }
	}

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	/// <summary>Raised when an editor's drop-down closes; Value is the editor's value then.</summary>
	public class CloseUpEventArgs : EventArgs
	{
		public CloseUpEventArgs(object aValue) { Value = aValue; }
		public object Value { get; set; }
		public bool AcceptValue { get; set; } = true;
	}

	public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

	/// <summary>Raised before an editor's context menu shows (the stand-in shows none).</summary>
	public class BeforeShowMenuEventArgs : EventArgs { }

	public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

	/// <summary>A column of a LookUpEdit's drop-down.</summary>
	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string aFieldName, string aCaption)
		{
			FieldName = aFieldName;
			Caption = aCaption;
		}

		public string FieldName { get; set; }
		public string Caption { get; set; }
	}

	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
		public void AddRange(LookUpColumnInfo[] aColumns)
		{
			foreach (var lColumn in aColumns)
				Add(lColumn);
		}
	}
}

namespace DevExpress.XtraEditors.Mask
{
	/// <summary>Mask settings by name ("mask", "MaskManagerType", ...): stored only, input is not masked.</summary>
	public class MaskSettings
	{
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public void Set(string aName, object aValue) => _values[aName] = aValue;
	}

	/// <summary>The older mask settings: stored only.</summary>
	public class MaskProperties
	{
		public string EditMask { get; set; }
	}
}
