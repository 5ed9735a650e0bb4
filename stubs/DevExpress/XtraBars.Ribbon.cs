// Stand-in for DevExpress.XtraBars.Ribbon (ribbon, pages, groups, status bar, merging) of the DevExpress WinForms suite; written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
	[Flags]
	public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

	public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }

	public enum RibbonPageGroupAlignment { Default, Near, Far }

	public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

	public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

	public class RibbonMergeEventArgs : EventArgs
	{
		public RibbonMergeEventArgs(RibbonControl aMergeOwner, RibbonControl aMergedChild)
		{
			MergeOwner = aMergeOwner;
			MergedChild = aMergedChild;
		}

		/// <summary>The ribbon that now shows the child's pages.</summary>
		public RibbonControl MergeOwner { get; }
		public RibbonControl MergedChild { get; }
	}

	/// <summary>Quick access toolbar settings: stored only.</summary>
	public class RibbonQuickAccessToolbar
	{
		public bool ShowCustomizeItem { get; set; }
	}

	/// <summary>
	/// A strip docked on top: a tab per page, and on each tab the page's visible groups (caption, then item links as
	/// buttons; groups with Alignment Far on the right). MergeRibbon shows a child ribbon's pages here too.
	/// </summary>
	public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
	{
		private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
		private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
		private bool _initializing;
		private RibbonControl _mergedChild;
		private RibbonControl _mergeOwner;

		public RibbonControl()
		{
			Dock = DockStyle.Top;
			Height = 115;
			Controls.Add(_tabs);
			Items = new BarItems(this);
			Pages = new RibbonPageCollection(this);
			ExpandCollapseItem = new BarButtonItem { Visibility = BarItemVisibility.Never };
			SearchEditItem = new BarButtonItem { Visibility = BarItemVisibility.Never };
		}

		public BarButtonItem ExpandCollapseItem { get; }
		public BarButtonItem SearchEditItem { get; }
		public BarItems Items { get; }
		public RibbonPageCollection Pages { get; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public int MaxItemId { get; set; }
		public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
		public bool ShowToolbarCustomizeItem { get; set; }
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
		public RibbonStatusBar StatusBar { get; set; }

		/// <summary>The child ribbon merged into this one, or null.</summary>
		public RibbonControl MergedRibbon => _mergedChild;

		/// <summary>Raised on the child when MergeRibbon merges it into an owner.</summary>
		public event RibbonMergeEventHandler Merge;

		/// <summary>The page whose tab is selected (own or merged), or null.</summary>
		public RibbonPage SelectedPage
		{
			get => _tabs.SelectedTab?.Tag as RibbonPage;
			set
			{
				var lTab = _tabs.TabPages.Cast<TabPage>().FirstOrDefault(aTab => aTab.Tag == value);
				if (lTab != null)
					_tabs.SelectedTab = lTab;
			}
		}

		public void BeginInit() { _initializing = true; }

		public void EndInit()
		{
			_initializing = false;
			Rebuild();
		}

		/// <summary>
		/// Shows aChild's pages after this ribbon's own (selecting the first of them), hides aChild, and raises aChild's
		/// Merge event with MergeOwner = this. A ribbon merged before is unmerged first.
		/// </summary>
		public void MergeRibbon(RibbonControl aChild)
		{
			if (_mergedChild != null)
				UnMergeRibbon();
			_mergedChild = aChild;
			aChild._mergeOwner = this;
			aChild.Visible = false;
			Rebuild();
			SelectedPage = aChild.Pages.FirstOrDefault();
			aChild.Merge?.Invoke(aChild, new RibbonMergeEventArgs(this, aChild));
		}

		/// <summary>Takes the merged child's pages out again, shows the child and unmerges its status bar.</summary>
		public void UnMergeRibbon()
		{
			var lChild = _mergedChild;
			if (lChild == null)
				return;
			_mergedChild = null;
			lChild._mergeOwner = null;
			lChild.StatusBar?.UnMergeStatusBar();
			lChild.Visible = true;
			lChild.Rebuild();
			Rebuild();
		}

		internal RibbonControl MergeOwner => _mergeOwner;

		/// <summary>Shows pages, groups and links anew here and in the ribbon this one is merged into.</summary>
		internal void RefreshView()
		{
			Rebuild();
			_mergeOwner?.Rebuild();
		}

		private void Rebuild()
		{
			if (_initializing)
				return;
			var lSelected = SelectedPage;
			var lOldTabs = _tabs.TabPages.Cast<TabPage>().ToList();
			_tabs.TabPages.Clear();
			foreach (var lOldTab in lOldTabs)
				lOldTab.Dispose();
			BarItemLinkCollection.DisposeViews(_views);
			var lPages = _mergedChild == null ? Pages.ToList() : Pages.Concat(_mergedChild.Pages).ToList();
			foreach (var lPage in lPages)
			{
				var lStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
				var lViews = new List<ToolStripItem>();
				foreach (var lGroup in lPage.Groups.Where(aGroup => aGroup.Visible))
				{
					var lFar = lGroup.Alignment == RibbonPageGroupAlignment.Far;
					var lAlignment = lFar ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
					if (lViews.Count > 0)
						lViews.Add(new ToolStripSeparator { Alignment = lAlignment });
					lViews.Add(new ToolStripLabel(lGroup.Text) { ForeColor = SystemColors.GrayText, Alignment = lAlignment });
					lGroup.ItemLinks.CreateViews(lViews, false, lFar);
				}
				BarItemLinkCollection.Place(lStrip, lViews);
				_views.AddRange(lViews);
				var lTab = new TabPage(lPage.Text ?? string.Empty) { Tag = lPage };
				lTab.Controls.Add(lStrip);
				_tabs.TabPages.Add(lTab);
			}
			if (lSelected != null)
				SelectedPage = lSelected;
		}
	}

	public class RibbonPageCollection : Collection<RibbonPage>
	{
		private readonly RibbonControl _owner;

		internal RibbonPageCollection(RibbonControl aOwner) { _owner = aOwner; }

		public void AddRange(RibbonPage[] aPages)
		{
			foreach (var lPage in aPages)
				Add(lPage);
		}

		protected override void InsertItem(int aIndex, RibbonPage aPage)
		{
			base.InsertItem(aIndex, aPage);
			aPage.Ribbon = _owner;
			_owner.RefreshView();
		}

		protected override void RemoveItem(int aIndex)
		{
			base.RemoveItem(aIndex);
			_owner.RefreshView();
		}
	}

	public class RibbonPage : Component
	{
		private string _text;

		public RibbonPage()
		{
			Groups = new RibbonPageGroupCollection(this);
		}

		public string Name { get; set; }
		public RibbonPageGroupCollection Groups { get; }
		public RibbonControl Ribbon { get; internal set; }

		public string Text
		{
			get => _text;
			set { _text = value; Ribbon?.RefreshView(); }
		}
	}

	public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
	{
		private readonly RibbonPage _owner;

		internal RibbonPageGroupCollection(RibbonPage aOwner) { _owner = aOwner; }

		public void AddRange(RibbonPageGroup[] aGroups)
		{
			foreach (var lGroup in aGroups)
				Add(lGroup);
		}

		protected override void InsertItem(int aIndex, RibbonPageGroup aGroup)
		{
			base.InsertItem(aIndex, aGroup);
			aGroup.Page = _owner;
			_owner.Ribbon?.RefreshView();
		}

		protected override void RemoveItem(int aIndex)
		{
			base.RemoveItem(aIndex);
			_owner.Ribbon?.RefreshView();
		}
	}

	public class RibbonPageGroup : Component
	{
		private string _text;
		private bool _visible = true;

		public RibbonPageGroup()
		{
			ItemLinks.Changed += (aSender, aArgs) => Page?.Ribbon?.RefreshView();
		}

		public string Name { get; set; }
		public RibbonPageGroupAlignment Alignment { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public RibbonPage Page { get; internal set; }

		public string Text
		{
			get => _text;
			set { _text = value; Page?.Ribbon?.RefreshView(); }
		}

		public bool Visible
		{
			get => _visible;
			set { _visible = value; Page?.Ribbon?.RefreshView(); }
		}
	}

	/// <summary>
	/// A strip docked at the bottom showing its item links (Alignment Right on the right), followed by the links of
	/// the status bars merged into it.
	/// </summary>
	public class RibbonStatusBar : Control
	{
		private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
		private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
		private readonly List<RibbonStatusBar> _merged = new List<RibbonStatusBar>();
		private RibbonStatusBar _mergedInto;
		private bool _ownVisible = true;

		public RibbonStatusBar()
		{
			Dock = DockStyle.Bottom;
			Height = 28;
			Controls.Add(_strip);
			ItemLinks.Changed += (aSender, aArgs) => RefreshView();
		}

		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public RibbonControl Ribbon { get; set; }
		public DefaultBoolean AutoUpdateMergedBars { get; set; }

		/// <summary>
		/// Merges the status bar of a merged child ribbon into the status bar of its owner: the owner's bar shows the
		/// child's links and the child's bar hides. Either bar may be the one called: when aOther belongs to the ribbon
		/// merged into this bar's ribbon, this bar is the owner's; otherwise (as the project calls it from a child's
		/// Merge handler) this bar is the child's and aOther the owner's.
		/// </summary>
		public void MergeStatusBar(RibbonStatusBar aOther)
		{
			if (aOther == null || aOther == this)
				return;
			var lOtherIsChild = aOther.Ribbon != null && aOther.Ribbon.MergeOwner != null && aOther.Ribbon.MergeOwner == Ribbon;
			var lChild = lOtherIsChild ? aOther : this;
			var lTarget = lOtherIsChild ? this : aOther;
			lChild.UnMergeStatusBar();
			lTarget._merged.Add(lChild);
			lChild._mergedInto = lTarget;
			lChild.SetVisibleCore(lChild._ownVisible);
			lTarget.Rebuild();
		}

		/// <summary>Takes this bar out of the bar it is merged into, and the bars merged into this one out of it.</summary>
		public void UnMergeStatusBar()
		{
			if (_mergedInto != null)
			{
				var lTarget = _mergedInto;
				lTarget._merged.Remove(this);
				_mergedInto = null;
				SetVisibleCore(_ownVisible);
				lTarget.Rebuild();
			}
			if (_merged.Count > 0)
			{
				foreach (var lChild in _merged.ToList())
					lChild.UnMergeStatusBar();
			}
		}

		/// <summary>A bar merged into another stays hidden; the Visible asked for takes effect once it is unmerged.</summary>
		protected override void SetVisibleCore(bool aValue)
		{
			_ownVisible = aValue;
			base.SetVisibleCore(aValue && _mergedInto == null);
		}

		private void RefreshView()
		{
			Rebuild();
			_mergedInto?.Rebuild();
		}

		private void Rebuild()
		{
			_strip.Items.Clear();
			BarItemLinkCollection.DisposeViews(_views);
			ItemLinks.CreateViews(_views, false, false);
			foreach (var lChild in _merged)
			{
				if (_views.Count > 0)
					_views.Add(new ToolStripSeparator());
				lChild.ItemLinks.CreateViews(_views, false, false);
			}
			BarItemLinkCollection.Place(_strip, _views);
		}
	}
}
