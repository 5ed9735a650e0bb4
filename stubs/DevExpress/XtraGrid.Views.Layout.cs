// Stand-in for DevExpress.XtraGrid.Views.Layout: LayoutView shows each row as a card with the fields of its columns.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;

namespace DevExpress.XtraGrid.Views.Layout.Events
{
	public class LayoutViewCustomDrawCardCaptionEventArgs : EventArgs
	{
		public LayoutViewCustomDrawCardCaptionEventArgs(int aRowHandle, string aCardCaption)
		{
			RowHandle = aRowHandle;
			CardCaption = aCardCaption;
		}

		public int RowHandle { get; }
		/// <summary>The caption the card shows.</summary>
		public string CardCaption { get; set; }
	}

	public delegate void LayoutViewCustomDrawCardCaptionEventHandler(object sender, LayoutViewCustomDrawCardCaptionEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Layout
{
	public enum LayoutCardArrangeRule { AllowPartialCards }

	public enum LayoutViewMode { Column }

	public class LayoutViewOptionsView
	{
		/// <summary>
		/// This stub never reads CardArrangeRule, ViewMode, ShowHeaderPanel or ScrollVisibility:
		/// cards are always stacked top to bottom in one scrolling column, while in DevExpress
		/// these options choose how cards are arranged and scrolled.
		/// </summary>
		public LayoutCardArrangeRule CardArrangeRule { get; set; }
		public LayoutViewMode ViewMode { get; set; }
		public bool ShowCardCaption { get; set; } = true;
		public bool ShowCardExpandButton { get; set; } = true;
		public bool ShowCardLines { get; set; } = true;
		public bool ShowHeaderPanel { get; set; } = true;
	}

	public class LayoutViewOptionsBehavior
	{
		public ScrollVisibility ScrollVisibility { get; set; }
	}

	/// <summary>Places a LayoutViewColumn on the card: Location and Size in the card, Text (the caption) left or on top.</summary>
	public class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem
	{
		public int EditorPreferredWidth { get; set; }
		public HorzAlignment ContentHorzAlignment { get; set; }
	}

	/// <summary>The card's template: its items are the LayoutViewFields.</summary>
	public class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup
	{
		public GroupElementLocation HeaderButtonsLocation { get; set; }
	}

	/// <summary>
	/// Cards stacked top to bottom, one per row. A card's header shows its caption (CustomDrawCardCaption
	/// may set it) and a button that collapses / expands the card; its body shows each column that has a
	/// LayoutViewField. Check fields and button fields without a text box (HideTextEditor) click through ClickCell, editable fields edit through EditCell.
	/// </summary>
	public class LayoutView : ColumnView
	{
		private FlowLayoutPanel _cards;
		private readonly HashSet<object> _collapsedRows = new HashSet<object>();

		public event LayoutViewCustomDrawCardCaptionEventHandler CustomDrawCardCaption;

		public Size CardMinSize { get; set; }
		/// <summary>
		/// TemplateCard and its HeaderButtonsLocation are only stored here; cards are built from
		/// each column's LayoutViewField, not from the template's items as in DevExpress.
		/// </summary>
		public LayoutViewCard TemplateCard { get; set; }
		public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
		public LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();

		public void CollapseCard(int aRowHandle) => SetCardCollapsed(aRowHandle, true);

		public void ExpandCard(int aRowHandle) => SetCardCollapsed(aRowHandle, false);

		public bool GetCardCollapsed(int aRowHandle) => IsValidRowHandle(aRowHandle) && _collapsedRows.Contains(GetRow(aRowHandle));

		/// <summary>The caption the card shows: the row's position unless CustomDrawCardCaption sets one.</summary>
		public string GetCardCaption(int aRowHandle)
		{
			var lArgs = new LayoutViewCustomDrawCardCaptionEventArgs(aRowHandle, (aRowHandle + 1).ToString());
			CustomDrawCardCaption?.Invoke(this, lArgs);
			return lArgs.CardCaption;
		}

		internal override Control ViewControl
		{
			get
			{
				if (_cards == null)
				{
					_cards = new FlowLayoutPanel
					{
						FlowDirection = FlowDirection.TopDown,
						WrapContents = false,
						AutoScroll = true,
						BackColor = SystemColors.Window,
					};
					OnShowRows();
				}
				return _cards;
			}
		}

		private void SetCardCollapsed(int aRowHandle, bool aCollapsed)
		{
			object lRow = GetRow(aRowHandle);
			if (lRow == null)
				return;
			if (aCollapsed)
				_collapsedRows.Add(lRow);
			else
				_collapsedRows.Remove(lRow);
			ShowRows();
		}

		protected override void OnShowRows()
		{
			if (_cards == null)
				return;
			_cards.SuspendLayout();
			var lOldCards = new List<Control>();
			foreach (Control lCard in _cards.Controls)
				lOldCards.Add(lCard);
			_cards.Controls.Clear();
			foreach (Control lCard in lOldCards)
				lCard.Dispose();
			for (int lHandle = 0; lHandle < DataRowCount; lHandle++)
				_cards.Controls.Add(CreateCard(lHandle));
			_cards.ResumeLayout();
		}

		private Control CreateCard(int aRowHandle)
		{
			bool lCollapsed = GetCardCollapsed(aRowHandle);
			var lCard = new Panel { BorderStyle = OptionsView.ShowCardLines ? BorderStyle.FixedSingle : BorderStyle.None, Margin = new Padding(3) };
			lCard.Click += (aSender, aArgs) => FocusedRowHandle = aRowHandle;

			var lBody = new Panel { Dock = DockStyle.Fill, Visible = !lCollapsed };
			lBody.Click += (aSender, aArgs) => FocusedRowHandle = aRowHandle;
			int lWidth = CardMinSize.Width;
			int lHeight = CardMinSize.Height;
			foreach (GridColumn lColumn in Columns)
			{
				var lField = (lColumn as LayoutViewColumn)?.LayoutViewField;
				if (lField == null)
					continue;
				Rectangle lBounds = AddField(lBody, aRowHandle, lColumn, lField);
				lWidth = Math.Max(lWidth, lBounds.Right);
				lHeight = Math.Max(lHeight, lBounds.Bottom);
			}
			lCard.Controls.Add(lBody);

			int lHeaderHeight = 0;
			if (OptionsView.ShowCardCaption)
			{
				var lHeader = new Panel { Dock = DockStyle.Top, Height = 24 };
				var lCaption = new Label { Text = GetCardCaption(aRowHandle), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(lCard.Font, FontStyle.Bold) };
				lCaption.Click += (aSender, aArgs) => FocusedRowHandle = aRowHandle;
				lHeader.Controls.Add(lCaption);
				if (OptionsView.ShowCardExpandButton)
				{
					var lExpand = new Button { Text = lCollapsed ? "+" : "-", Dock = DockStyle.Right, Width = 24 };
					lExpand.Click += (aSender, aArgs) => Defer(_cards, () => SetCardCollapsed(aRowHandle, !GetCardCollapsed(aRowHandle)));
					lHeader.Controls.Add(lExpand);
				}
				lCard.Controls.Add(lHeader);
				lHeaderHeight = lHeader.Height;
			}
			lCard.Size = new Size(lWidth + 2, lHeaderHeight + (lCollapsed ? 0 : lHeight) + 2);
			return lCard;
		}

		/// <summary>Adds the field's caption and editor to the card body; returns the room they take.</summary>
		private Rectangle AddField(Panel aBody, int aRowHandle, GridColumn aColumn, LayoutViewField aField)
		{
			object lRow = GetRow(aRowHandle);
			object lValue = GetRowCellValue(aRowHandle, aColumn);
			var lBounds = new Rectangle(aField.Location, aField.Size);
			if (aField.TextVisible)
			{
				int lTextWidth = aField.TextSize.Width > 0 ? aField.TextSize.Width : 100;
				var lCaption = new Label { Text = aColumn.Caption, AutoSize = false };
				// text on top only where the field has room for it and its editor
				if (aField.TextLocation == Locations.Top && lBounds.Height >= 36)
				{
					lCaption.Bounds = new Rectangle(lBounds.X, lBounds.Y, lBounds.Width, 16);
					lBounds = new Rectangle(lBounds.X, lBounds.Y + 16, lBounds.Width, Math.Max(lBounds.Height - 16, 20));
				}
				else
				{
					lCaption.Bounds = new Rectangle(lBounds.X, lBounds.Y + 3, lTextWidth, 16);
					lBounds = new Rectangle(lBounds.X + lTextWidth + 5, lBounds.Y, Math.Max(lBounds.Width - lTextWidth - 5, 20), lBounds.Height);
				}
				aBody.Controls.Add(lCaption);
			}

			Control lEditor;
			Type lType = GetFieldType(lRow, aColumn.FieldName);
			Type lBaseType = lType == null ? null : Nullable.GetUnderlyingType(lType) ?? lType;
			bool lEditable = CanEdit(aColumn) && CanWriteField(lRow, aColumn.FieldName);
			if (aColumn.ColumnEdit is RepositoryItemCheckEdit || (aColumn.ColumnEdit == null && lBaseType == typeof(bool)))
			{
				var lCheck = new CheckBox { ThreeState = true, AutoCheck = false, CheckState = ToCheckState(lValue) };
				lCheck.Click += (aSender, aArgs) => Defer(_cards, () => ClickCell(aRowHandle, aColumn));
				lEditor = lCheck;
			}
			else if (aColumn.ColumnEdit is RepositoryItemButtonEdit lButtonEdit && lButtonEdit.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor)
			{
				var lButton = new Button { Text = aColumn.Caption };
				lButton.Click += (aSender, aArgs) => Defer(_cards, () => ClickCell(aRowHandle, aColumn));
				lEditor = lButton;
			}
			else if (lValue is Image lImage)
			{
				lEditor = new PictureBox { Image = lImage, SizeMode = PictureBoxSizeMode.Zoom };
			}
			else if (lValue is DevExpress.Utils.Svg.SvgImage lSvgImage)
			{
				lEditor = new PictureBox { Image = lSvgImage.Render(lBounds.Size), SizeMode = PictureBoxSizeMode.Zoom };
			}
			else if (lEditable && lBaseType != null && lBaseType.IsEnum)
			{
				var lChoice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
				foreach (object lItem in Enum.GetValues(lBaseType))
					lChoice.Items.Add(lItem);
				lChoice.SelectedItem = lValue;
				lChoice.SelectionChangeCommitted += (aSender, aArgs) =>
				{
					object lSelected = lChoice.SelectedItem;
					Defer(_cards, () => EditCell(aRowHandle, aColumn, lSelected));
				};
				lEditor = lChoice;
			}
			else
			{
				var lText = new TextBox
				{
					Text = GetRowCellDisplayText(aRowHandle, aColumn),
					ReadOnly = !lEditable,
					Multiline = aColumn.ColumnEdit is RepositoryItemMemoEdit,
					ScrollBars = aColumn.ColumnEdit is RepositoryItemMemoEdit ? ScrollBars.Vertical : ScrollBars.None,
				};
				if (lEditable)
				{
					string lShown = lText.Text;
					lText.Validated += (aSender, aArgs) =>
					{
						string lEntered = lText.Text;
						if (lEntered != lShown)
							Defer(_cards, () => EditCell(aRowHandle, aColumn, lEntered));
					};
				}
				lEditor = lText;
			}
			lEditor.Bounds = lBounds;
			lEditor.Enter += (aSender, aArgs) => FocusedRowHandle = aRowHandle;
			aBody.Controls.Add(lEditor);
			return Rectangle.Union(new Rectangle(aField.Location, aField.Size), lEditor.Bounds);
		}
	}
}
