// Stand-in for DevExpress.XtraBars (bar items, item links, popup menu) of the DevExpress WinForms suite; written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
	public enum BarButtonStyle { Default, DropDown, Check }

	public enum BarItemLinkAlignment { Default, Left, Right }

	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem aItem, BarItemLink aLink)
		{
			Item = aItem;
			Link = aLink;
		}

		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	/// <summary>Images of an item: stored only (the stand-in shows captions).</summary>
	public class BarItemImageOptions
	{
		public Image Image { get; set; }
		public Image LargeImage { get; set; }
		public SvgImage SvgImage { get; set; }
	}

	/// <summary>
	/// A command of a ribbon, status bar or popup menu. Every place that shows one of its links gets its own
	/// ToolStripItem ("view"); the item keeps its views up to date when Caption, Enabled, Visibility or the check state change.
	/// </summary>
	public class BarItem : Component
	{
		private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
		private string _caption = string.Empty;
		private bool _enabled = true;
		private BarItemVisibility _visibility = BarItemVisibility.Always;

		public string Name { get; set; }
		public int Id { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public DefaultBoolean ShowItemShortcut { get; set; }
		public RibbonItemStyles RibbonStyle { get; set; }
		public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

		/// <summary>The ribbon whose Items hold this item (set by RibbonControl.Items).</summary>
		internal RibbonControl Owner { get; set; }

		public string Caption
		{
			get => _caption;
			set { _caption = value ?? string.Empty; UpdateViews(); }
		}

		public bool Enabled
		{
			get => _enabled;
			set { _enabled = value; UpdateViews(); }
		}

		public BarItemVisibility Visibility
		{
			get => _visibility;
			set { _visibility = value; UpdateViews(); }
		}

		public event ItemClickEventHandler ItemClick;

		/// <summary>Clicks the item as a user would: a check item or check button toggles first, then ItemClick is raised.</summary>
		public void PerformClick() => Click(null);

		/// <summary>What a click on one of the item's links does.</summary>
		internal virtual void Click(BarItemLink aLink) => RaiseItemClick(aLink);

		protected void RaiseItemClick(BarItemLink aLink) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, aLink));

		/// <summary>Makes a view of aLink: a menu entry when aInMenu, else a button or label of a strip.</summary>
		internal ToolStripItem CreateView(BarItemLink aLink, bool aInMenu)
		{
			ToolStripItem lView = aInMenu ? new ToolStripMenuItem() : CreateStripView(aLink);
			if (!(lView is ToolStripDropDownButton) && !(lView is ToolStripSplitButton))
				lView.Click += (aSender, aArgs) => Click(aLink);
			lView.DisplayStyle = ToolStripItemDisplayStyle.Text;
			if (!aInMenu && Alignment == BarItemLinkAlignment.Right)
				lView.Alignment = ToolStripItemAlignment.Right;
			_views.Add(lView);
			UpdateView(lView);
			return lView;
		}

		internal virtual ToolStripItem CreateStripView(BarItemLink aLink) => new ToolStripButton();

		internal virtual void UpdateView(ToolStripItem aView)
		{
			aView.Text = _caption;
			aView.Enabled = _enabled;
			aView.Available = _visibility == BarItemVisibility.Always || _visibility == BarItemVisibility.OnlyInRuntime;
		}

		protected void UpdateViews()
		{
			_views.RemoveAll(aView => aView.IsDisposed);
			foreach (var lView in _views)
				UpdateView(lView);
		}

		internal static void SetChecked(ToolStripItem aView, bool aChecked)
		{
			if (aView is ToolStripButton lButton)
				lButton.Checked = aChecked;
			else if (aView is ToolStripMenuItem lMenuItem)
				lMenuItem.Checked = aChecked;
		}
	}

	public class BarButtonItem : BarItem
	{
		private bool _down;

		public BarButtonStyle ButtonStyle { get; set; }
		public bool ActAsDropDown { get; set; }
		public PopupMenu DropDownControl { get; set; }

		/// <summary>The pressed state of a button with ButtonStyle Check; a click toggles it.</summary>
		public bool Down
		{
			get => _down;
			set { _down = value; UpdateViews(); }
		}

		internal override void Click(BarItemLink aLink)
		{
			if (ButtonStyle == BarButtonStyle.Check)
				Down = !Down;
			RaiseItemClick(aLink);
		}

		internal override ToolStripItem CreateStripView(BarItemLink aLink)
		{
			if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null)
				return new ToolStripButton();
			// ActAsDropDown: the whole button opens the menu; otherwise the button clicks and its arrow opens the menu.
			ToolStripDropDownItem lView;
			if (ActAsDropDown)
				lView = new ToolStripDropDownButton();
			else
			{
				var lSplit = new ToolStripSplitButton();
				lSplit.ButtonClick += (aSender, aArgs) => Click(aLink);
				lView = lSplit;
			}
			var lMenuViews = new List<ToolStripItem>();
			DropDownControl.FillMenu(lView.DropDownItems, lMenuViews);
			lView.DropDownOpening += (aSender, aArgs) =>
			{
				DropDownControl?.FillMenu(lView.DropDownItems, lMenuViews);
				if (ActAsDropDown)
					RaiseItemClick(aLink);
			};
			return lView;
		}

		internal override void UpdateView(ToolStripItem aView)
		{
			base.UpdateView(aView);
			SetChecked(aView, _down);
		}
	}

	/// <summary>A check button. Items of one ribbon with the same GroupIndex (> 0) act as radio buttons.</summary>
	public class BarCheckItem : BarItem
	{
		private bool _checked;

		public int GroupIndex { get; set; }

		/// <summary>Setting a new value raises CheckedChanged; checking an item of a group unchecks the others first.</summary>
		public bool Checked
		{
			get => _checked;
			set
			{
				if (_checked == value)
					return;
				if (value && GroupIndex > 0 && Owner != null)
				{
					foreach (var lOther in Owner.Items.OfType<BarCheckItem>().Where(aItem => aItem != this && aItem.GroupIndex == GroupIndex).ToList())
						lOther.Checked = false;
				}
				_checked = value;
				UpdateViews();
				CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
			}
		}

		public bool BindableChecked
		{
			get => Checked;
			set => Checked = value;
		}

		public event ItemClickEventHandler CheckedChanged;

		/// <summary>Toggles Checked (an item of a group stays checked when clicked again), then raises ItemClick.</summary>
		internal override void Click(BarItemLink aLink)
		{
			if (!(GroupIndex > 0 && Checked))
				Checked = !Checked;
			RaiseItemClick(aLink);
		}

		internal override void UpdateView(ToolStripItem aView)
		{
			base.UpdateView(aView);
			SetChecked(aView, _checked);
		}
	}

	/// <summary>Shows its Caption as a label.</summary>
	public class BarStaticItem : BarItem
	{
		internal override ToolStripItem CreateStripView(BarItemLink aLink) => new ToolStripLabel();
	}

	/// <summary>One appearance of an item in a group, status bar or menu.</summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem aItem, bool aBeginGroup)
		{
			Item = aItem;
			BeginGroup = aBeginGroup;
		}

		public BarItem Item { get; }

		/// <summary>A separator goes before this link.</summary>
		public bool BeginGroup { get; set; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		/// <summary>Raised when links are added or removed, so the owner shows them again.</summary>
		internal event EventHandler Changed;

		public BarItemLink Add(BarItem aItem) => Add(aItem, false);

		public BarItemLink Add(BarItem aItem, bool aBeginGroup)
		{
			var lLink = new BarItemLink(aItem, aBeginGroup);
			Add(lLink);
			return lLink;
		}

		protected override void InsertItem(int aIndex, BarItemLink aLink)
		{
			base.InsertItem(aIndex, aLink);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int aIndex)
		{
			base.RemoveItem(aIndex);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Makes the views of the links (a separator before each BeginGroup link after the first) and appends them to aViews.</summary>
		internal void CreateViews(List<ToolStripItem> aViews, bool aInMenu, bool aRight)
		{
			var lFirst = true;
			foreach (var lLink in this)
			{
				if (lLink.BeginGroup && !lFirst)
					aViews.Add(new ToolStripSeparator());
				var lView = lLink.Item.CreateView(lLink, aInMenu);
				if (aRight)
					lView.Alignment = ToolStripItemAlignment.Right;
				if (aViews.Count > 0 && aViews[aViews.Count - 1] is ToolStripSeparator lSeparator)
					lSeparator.Alignment = lView.Alignment;
				aViews.Add(lView);
				lFirst = false;
			}
		}

		/// <summary>Puts aViews on aStrip: left-aligned ones in order, right-aligned ones so that they also read in order.</summary>
		internal static void Place(ToolStrip aStrip, List<ToolStripItem> aViews)
		{
			foreach (var lView in aViews.Where(aView => aView.Alignment == ToolStripItemAlignment.Left))
				aStrip.Items.Add(lView);
			foreach (var lView in aViews.Where(aView => aView.Alignment == ToolStripItemAlignment.Right).Reverse())
				aStrip.Items.Add(lView);
		}

		internal static void DisposeViews(List<ToolStripItem> aViews)
		{
			foreach (var lView in aViews)
				lView.Dispose();
			aViews.Clear();
		}
	}

	/// <summary>A context menu of item links, shown as a ContextMenuStrip whose entries click their items.</summary>
	public class PopupMenu : Component, ISupportInitialize, IDXDropDownControl
	{
		private readonly List<ToolStripItem> _menuViews = new List<ToolStripItem>();
		private ContextMenuStrip _menu;

		public PopupMenu() { }

		public PopupMenu(IContainer aContainer)
		{
			aContainer?.Add(this);
		}

		public string Name { get; set; }
		public RibbonControl Ribbon { get; set; }
		public DefaultBoolean DrawMenuSideStrip { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Shows the menu at aScreenPoint.</summary>
		public void ShowPopup(Point aScreenPoint)
		{
			FillMenu(Menu.Items, _menuViews);
			Menu.Show(aScreenPoint);
		}

		void IDXDropDownControl.Show(IDXMenuManager aManager, Control aControl, Point aPoint)
		{
			FillMenu(Menu.Items, _menuViews);
			Menu.Show(aControl, aPoint);
		}

		private ContextMenuStrip Menu => _menu ?? (_menu = new ContextMenuStrip());

		/// <summary>Replaces aViews (the entries made last time, in aTarget) by fresh entries of the current links.</summary>
		internal void FillMenu(ToolStripItemCollection aTarget, List<ToolStripItem> aViews)
		{
			foreach (var lOld in aViews)
				aTarget.Remove(lOld);
			BarItemLinkCollection.DisposeViews(aViews);
			ItemLinks.CreateViews(aViews, true, false);
			aTarget.AddRange(aViews.ToArray());
		}

		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing)
			{
				BarItemLinkCollection.DisposeViews(_menuViews);
				_menu?.Dispose();
			}
			base.Dispose(aDisposing);
		}
	}

	/// <summary>RibbonControl.Items: the items of a ribbon.</summary>
	public class BarItems : Collection<BarItem>
	{
		private readonly RibbonControl _owner;

		internal BarItems(RibbonControl aOwner) { _owner = aOwner; }

		public void AddRange(BarItem[] aItems)
		{
			foreach (var lItem in aItems)
				Add(lItem);
		}

		protected override void InsertItem(int aIndex, BarItem aItem)
		{
			base.InsertItem(aIndex, aItem);
			aItem.Owner = _owner;
		}
	}
}
