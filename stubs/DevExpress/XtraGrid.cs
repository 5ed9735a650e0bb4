// Stand-in for DevExpress.XtraGrid: GridControl shows its MainView's rows; a detail level shows the focused master row's child rows below.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	/// <summary>A detail level: LevelTemplate shows the list held by the master row's property RelationName.</summary>
	public class GridLevelNode
	{
		public BaseView LevelTemplate { get; set; }
		public string RelationName { get; set; }
	}

	public class GridLevelNodeCollection : Collection<GridLevelNode>
	{
		public void AddRange(GridLevelNode[] aNodes)
		{
			foreach (var lNode in aNodes)
				Add(lNode);
		}
	}

	public class GridLevelTree
	{
		public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
	}

	public class ViewRepositoryCollection : Collection<BaseView>
	{
		public void AddRange(BaseView[] aViews)
		{
			foreach (var lView in aViews)
				Add(lView);
		}
	}

	/// <summary>
	/// Shows the rows of DataSource (any IEnumerable) through MainView. With a node in LevelTree the
	/// node's view shows, below the main view, the detail rows of the focused master row.
	/// </summary>
	public class GridControl : UserControl, ISupportInitialize
	{
		private BaseView _mainView;
		private object _dataSource;
		private int _updateCount;
		private Control _detailControl;

		public GridControl()
		{
			Size = new System.Drawing.Size(400, 200);
		}

		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
		public GridLevelTree LevelTree { get; } = new GridLevelTree();
		public bool ShowOnlyPredefinedDetails { get; set; }
		public IDXMenuManager MenuManager { get; set; }

		public BaseView MainView
		{
			get => _mainView;
			set
			{
				if (_mainView != null)
					Controls.Remove(_mainView.ViewControl);
				_mainView = value;
				if (_mainView != null)
				{
					_mainView.GridControl = this;
					Control lControl = _mainView.ViewControl;
					lControl.Dock = DockStyle.Fill;
					Controls.Add(lControl);
					lControl.BringToFront();
					_mainView.SetDataSource(_dataSource);
				}
			}
		}

		public object DataSource
		{
			get => _dataSource;
			set
			{
				_dataSource = value;
				_mainView?.SetDataSource(value);
			}
		}

		/// <summary>The view of the first detail level: it holds the focused master row's detail rows.</summary>
		internal ColumnView DetailView => LevelTree.Nodes.Count > 0 ? LevelTree.Nodes[0].LevelTemplate as ColumnView : null;

		public void BeginUpdate() => _updateCount++;

		public void EndUpdate()
		{
			if (_updateCount > 0 && --_updateCount == 0)
			{
				(_mainView as ColumnView)?.ShowRows();
				DetailView?.ShowRows();
			}
		}

		/// <summary>Reads the data source's rows again.</summary>
		public void RefreshDataSource() => (_mainView as ColumnView)?.RefreshData();

		public void BeginInit() { }

		public void EndInit() { }

		internal bool IsUpdating => _updateCount > 0;

		internal void OnViewFocusedRowChanged(ColumnView aView)
		{
			ColumnView lDetail = DetailView;
			if (aView != _mainView || lDetail == null || lDetail == aView)
				return;
			if (_detailControl == null)
			{
				lDetail.GridControl = this;
				_detailControl = lDetail.ViewControl;
				_detailControl.Dock = DockStyle.Bottom;
				_detailControl.Height = Height / 3;
				Controls.Add(_detailControl);
				_detailControl.SendToBack();
			}
			lDetail.SetDataSource(ColumnView.GetFieldValue(aView.GetFocusedRow(), LevelTree.Nodes[0].RelationName));
		}
	}
}
