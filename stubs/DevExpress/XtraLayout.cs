// Stand-in for DevExpress.XtraLayout (LayoutControl and its items): a panel that stacks its items' controls top to bottom.
// Written from the project's callers; only the members the project uses exist. Sizes are stored, not honoured.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
	public enum LayoutVisibility { Always, Never, OnlyInCustomization }

	/// <summary>Indents of a layout item: stored only.</summary>
	public struct Padding
	{
		public Padding(int aLeft, int aRight, int aTop, int aBottom)
		{
			Left = aLeft;
			Right = aRight;
			Top = aTop;
			Bottom = aBottom;
		}

		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}
}

namespace DevExpress.XtraLayout
{
	public enum SizeConstraintsType { Default, Custom }
	public enum TextAlignModeItem { UseParentOptions, CustomSize, AutoSize }

	/// <summary>An item of a layout. Shown only when its Visibility is Always; a change lays the owning LayoutControl out again.</summary>
	public abstract class BaseLayoutItem : ISupportInitialize
	{
		private string _text;
		private bool _textVisible = true;
		private LayoutVisibility _visibility = LayoutVisibility.Always;

		public string Name { get; set; }
		public string CustomizationFormText { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Size TextSize { get; set; }
		public bool AllowHotTrack { get; set; }
		public Utils.Padding Padding { get; set; }
		public Utils.Padding Spacing { get; set; }
		public Size MinSize { get; set; }
		public Size MaxSize { get; set; }
		public SizeConstraintsType SizeConstraintsType { get; set; }
		public Locations TextLocation { get; set; }
		public TextAlignModeItem TextAlignMode { get; set; }
		public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

		public string Text
		{
			get => _text;
			set { _text = value; RefreshOwner(); }
		}

		public bool TextVisible
		{
			get => _textVisible;
			set { _textVisible = value; RefreshOwner(); }
		}

		public LayoutVisibility Visibility
		{
			get => _visibility;
			set { _visibility = value; RefreshOwner(); }
		}

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The group or tabbed group that holds this item.</summary>
		internal BaseLayoutItem ParentItem { get; set; }

		/// <summary>Set on the Root group only.</summary>
		internal LayoutControl OwnerControl { get; set; }

		internal bool IsShown => _visibility == LayoutVisibility.Always;

		internal void RefreshOwner()
		{
			BaseLayoutItem lItem = this;
			while (lItem.ParentItem != null)
				lItem = lItem.ParentItem;
			lItem.OwnerControl?.RefreshLayout();
		}

		/// <summary>Puts the item's visuals into aHost at aAt and returns the room they take.</summary>
		internal virtual Size Place(Control aHost, Point aAt) => Size.Empty;

		/// <summary>Hides the item's visuals.</summary>
		internal virtual void Hide() { }

		/// <summary>A label of this item inside aHost, made on first use.</summary>
		internal static Label HostLabel(ref Label aLabel, Control aHost)
		{
			if (aLabel == null)
				aLabel = new Label { AutoSize = true };
			if (aLabel.Parent != aHost)
				aHost.Controls.Add(aLabel);
			aLabel.Visible = true;
			return aLabel;
		}
	}

	/// <summary>Shows one control with its Text as a caption.</summary>
	public class LayoutControlItem : BaseLayoutItem
	{
		private Control _control;
		private Label _caption;
		private bool _hiddenByLayout;

		public Control Control
		{
			get => _control;
			set { _control = value; RefreshOwner(); }
		}

		public int TextToControlDistance { get; set; }
		public ContentAlignment ControlAlignment { get; set; }
		public VertAlignment ContentVertAlignment { get; set; }

		internal override Size Place(Control aHost, Point aAt)
		{
			if (_control == null)
				return Size.Empty;
			if (_control.Parent != aHost)
				aHost.Controls.Add(_control);
			if (_hiddenByLayout)
			{
				_control.Visible = true;
				_hiddenByLayout = false;
			}

			int lX = aAt.X;
			int lY = aAt.Y;
			int lRight = aAt.X;
			int lGap = Math.Max(TextToControlDistance, 3);
			if (TextVisible && !string.IsNullOrEmpty(Text))
			{
				Label lCaption = HostLabel(ref _caption, aHost);
				lCaption.Text = Text;
				if (AppearanceItemCaption.Options.UseFont && AppearanceItemCaption.Font != null)
					lCaption.Font = AppearanceItemCaption.Font;
				if (TextLocation == Locations.Top)
				{
					lCaption.Location = new Point(lX, lY);
					lY += lCaption.Height + lGap;
				}
				else
				{
					lCaption.Location = new Point(lX, lY + 3);
					lX += lCaption.Width + lGap;
				}
				lRight = lCaption.Right;
			}
			else if (_caption != null)
				_caption.Visible = false;

			_control.Location = new Point(lX, lY);
			return new Size(Math.Max(lRight, _control.Right) - aAt.X, _control.Bottom - aAt.Y);
		}

		internal override void Hide()
		{
			if (_caption != null)
				_caption.Visible = false;
			if (_control != null && !_hiddenByLayout)
			{
				_control.Visible = false;
				_hiddenByLayout = true;
			}
		}
	}

	/// <summary>Blank room between items: takes none here.</summary>
	public class EmptySpaceItem : BaseLayoutItem { }

	/// <summary>A handle to resize neighbouring items: nothing to show here.</summary>
	public class SplitterItem : BaseLayoutItem { }

	/// <summary>A caption without a control.</summary>
	public class SimpleLabelItem : BaseLayoutItem
	{
		private Label _label;

		internal override Size Place(Control aHost, Point aAt)
		{
			if (!TextVisible || string.IsNullOrEmpty(Text))
			{
				Hide();
				return Size.Empty;
			}
			Label lLabel = HostLabel(ref _label, aHost);
			lLabel.Text = Text;
			lLabel.Location = aAt;
			return lLabel.Size;
		}

		internal override void Hide()
		{
			if (_label != null)
				_label.Visible = false;
		}
	}

	/// <summary>A thin line between items.</summary>
	public class SimpleSeparator : BaseLayoutItem
	{
		private Label _line;

		internal override Size Place(Control aHost, Point aAt)
		{
			if (_line == null)
				_line = new Label { AutoSize = false, BorderStyle = BorderStyle.Fixed3D };
			if (_line.Parent != aHost)
				aHost.Controls.Add(_line);
			_line.Visible = true;
			_line.Bounds = new Rectangle(aAt, new Size(Math.Max(Size.Width, 10), 2));
			return _line.Size;
		}

		internal override void Hide()
		{
			if (_line != null)
				_line.Visible = false;
		}
	}

	/// <summary>The items of a group or the pages of a tabbed group; adding one lays the owner out again.</summary>
	public class LayoutItemCollection<T> : Collection<T> where T : BaseLayoutItem
	{
		private readonly BaseLayoutItem _parent;

		internal LayoutItemCollection(BaseLayoutItem aParent) { _parent = aParent; }

		public void AddRange(BaseLayoutItem[] aItems)
		{
			foreach (BaseLayoutItem lItem in aItems)
				Add((T)lItem);
		}

		protected override void InsertItem(int aIndex, T aItem)
		{
			aItem.ParentItem = _parent;
			base.InsertItem(aIndex, aItem);
			_parent.RefreshOwner();
		}
	}

	public class OptionsItemText
	{
		public int TextToControlDistance { get; set; }
	}

	/// <summary>A group of items stacked top to bottom, with its Text as a heading when its borders show.</summary>
	public class LayoutControlGroup : BaseLayoutItem
	{
		private Panel _panel;
		private Label _caption;
		private bool _enabled = true;
		private bool _groupBordersVisible = true;

		public LayoutControlGroup() { Items = new LayoutItemCollection<BaseLayoutItem>(this); }

		public LayoutItemCollection<BaseLayoutItem> Items { get; }
		public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public bool ExpandButtonVisible { get; set; }

		public bool GroupBordersVisible
		{
			get => _groupBordersVisible;
			set { _groupBordersVisible = value; RefreshOwner(); }
		}

		/// <summary>False disables every control of the group (its panel is disabled).</summary>
		public bool Enabled
		{
			get => _enabled;
			set { _enabled = value; RefreshOwner(); }
		}

		/// <summary>True when the group is shown as a page of a tabbed group (the tab shows its Text).</summary>
		internal bool IsTabPage => ParentItem is TabbedControlGroup;

		internal override Size Place(Control aHost, Point aAt)
		{
			if (_panel == null)
				_panel = new Panel();
			if (_panel.Parent != aHost)
				aHost.Controls.Add(_panel);
			_panel.Visible = true;
			_panel.Enabled = _enabled;
			_panel.Location = aAt;

			int lY = 0;
			int lIndent = 0;
			int lWidth = 0;
			if (!IsTabPage && _groupBordersVisible && TextVisible && !string.IsNullOrEmpty(Text))
			{
				Label lCaption = HostLabel(ref _caption, _panel);
				lCaption.Text = Text;
				lCaption.Font = new Font(_panel.Font, FontStyle.Bold);
				lCaption.Location = new Point(0, 0);
				lY = lCaption.Height + 4;
				lIndent = 8;
				lWidth = lCaption.Width;
			}
			else if (_caption != null)
				_caption.Visible = false;

			foreach (BaseLayoutItem lItem in Items)
			{
				if (!lItem.IsShown)
				{
					lItem.Hide();
					continue;
				}
				Size lSize = lItem.Place(_panel, new Point(lIndent, lY));
				if (lSize.Height > 0)
					lY += lSize.Height + 4;
				lWidth = Math.Max(lWidth, lIndent + lSize.Width);
			}
			_panel.Size = new Size(lWidth, lY);
			return _panel.Size;
		}

		internal override void Hide()
		{
			if (_panel != null)
				_panel.Visible = false;
			foreach (BaseLayoutItem lItem in Items)
				lItem.Hide();
		}
	}

	public class LayoutTabPageChangingEventArgs : CancelEventArgs
	{
		public LayoutTabPageChangingEventArgs(LayoutControlGroup aPage) { Page = aPage; }

		/// <summary>The page about to be selected.</summary>
		public LayoutControlGroup Page { get; }
	}

	public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);

	/// <summary>Pages (groups) of which only the selected one shows; the tab headers, when shown, select a page by a click.</summary>
	public class TabbedControlGroup : BaseLayoutItem
	{
		private Panel _panel;
		private readonly Collection<RadioButton> _headers = new Collection<RadioButton>();
		private LayoutControlGroup _selectedTabPage;
		private DefaultBoolean _showTabHeader = DefaultBoolean.Default;

		public TabbedControlGroup() { TabPages = new LayoutItemCollection<LayoutControlGroup>(this); }

		public LayoutItemCollection<LayoutControlGroup> TabPages { get; }

		public event LayoutTabPageChangingEventHandler SelectedPageChanging;

		/// <summary>Raises SelectedPageChanging first; a cancelled change keeps the page.</summary>
		public LayoutControlGroup SelectedTabPage
		{
			get => _selectedTabPage;
			set
			{
				if (value == _selectedTabPage)
					return;
				var lArgs = new LayoutTabPageChangingEventArgs(value);
				SelectedPageChanging?.Invoke(this, lArgs);
				if (lArgs.Cancel)
					return;
				_selectedTabPage = value;
				RefreshOwner();
			}
		}

		public DefaultBoolean ShowTabHeader
		{
			get => _showTabHeader;
			set { _showTabHeader = value; RefreshOwner(); }
		}

		internal override Size Place(Control aHost, Point aAt)
		{
			if (_panel == null)
				_panel = new Panel();
			if (_panel.Parent != aHost)
				aHost.Controls.Add(_panel);
			_panel.Visible = true;
			_panel.Location = aAt;

			LayoutControlGroup lSelected = _selectedTabPage != null && TabPages.Contains(_selectedTabPage)
				? _selectedTabPage
				: (TabPages.Count > 0 ? TabPages[0] : null);

			int lX = 0;
			int lY = 0;
			int lWidth = 0;
			bool lShowHeaders = _showTabHeader != DefaultBoolean.False;
			for (int i = 0; i < TabPages.Count; i++)
			{
				if (_headers.Count <= i)
					_headers.Add(NewHeader(i));
				RadioButton lHeader = _headers[i];
				LayoutControlGroup lPage = TabPages[i];
				lHeader.Visible = lShowHeaders && lPage.IsShown;
				if (!lHeader.Visible)
					continue;
				lHeader.Text = lPage.Text;
				lHeader.Checked = lPage == lSelected;
				lHeader.Location = new Point(lX, 0);
				lX += lHeader.Width;
				lY = lHeader.Height + 2;
			}
			for (int i = TabPages.Count; i < _headers.Count; i++)
				_headers[i].Visible = false;
			lWidth = lX;

			foreach (LayoutControlGroup lPage in TabPages)
			{
				if (lPage != lSelected || !lPage.IsShown)
				{
					lPage.Hide();
					continue;
				}
				Size lSize = lPage.Place(_panel, new Point(0, lY));
				lY += lSize.Height;
				lWidth = Math.Max(lWidth, lSize.Width);
			}
			_panel.Size = new Size(lWidth, lY);
			return _panel.Size;
		}

		private RadioButton NewHeader(int aIndex)
		{
			var lHeader = new RadioButton { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true };
			lHeader.Click += (s, e) =>
			{
				if (aIndex < TabPages.Count)
					SelectedTabPage = TabPages[aIndex];
			};
			_panel.Controls.Add(lHeader);
			return lHeader;
		}

		internal override void Hide()
		{
			if (_panel != null)
				_panel.Visible = false;
			foreach (LayoutControlGroup lPage in TabPages)
				lPage.Hide();
		}
	}

	public class OptionsCustomizationForm
	{
		public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
	}

	/// <summary>
	/// Shows the controls of its Root group's items, each with its caption, top to bottom by the groups' nesting.
	/// Controls added to it move into the panels of their groups when it lays out (at EndInit and on every change).
	/// </summary>
	public class LayoutControl : Panel, ISupportInitialize
	{
		private LayoutControlGroup _root;
		private bool _initializing;

		public LayoutControl() { AutoScroll = true; }

		public bool AllowCustomization { get; set; } = true;
		public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

		public LayoutControlGroup Root
		{
			get => _root;
			set
			{
				if (_root != null)
					_root.OwnerControl = null;
				_root = value;
				if (_root != null)
					_root.OwnerControl = this;
				RefreshLayout();
			}
		}

		public void BeginInit() { _initializing = true; }

		public void EndInit()
		{
			_initializing = false;
			RefreshLayout();
		}

		internal void RefreshLayout()
		{
			if (_initializing || _root == null || IsDisposed)
				return;
			SuspendLayout();
			if (_root.IsShown)
				_root.Place(this, new Point(AutoScrollPosition.X + 6, AutoScrollPosition.Y + 6));
			else
				_root.Hide();
			ResumeLayout();
		}
	}
}
