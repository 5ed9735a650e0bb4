// Stand-in for DevExpress.XtraCharts (ChartControl and its series): a plain panel that stores what it is given and draws no chart.
// Written from the project's callers; only the members the project uses exist.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
	public enum ChartTitleDockStyle { Top, Bottom, Left, Right }

	public abstract class SeriesViewBase { }

	public class PieSeriesView : SeriesViewBase, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>What a series (or the template of the series made from DataSource) shows.</summary>
	public class SeriesBase
	{
		public SeriesViewBase View { get; set; }
		public ScaleType ValueScaleType { get; set; }
	}

	public class Series : SeriesBase, ISupportInitialize
	{
		public string Name { get; set; }
		public DefaultBoolean LabelsVisibility { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SeriesCollection : Collection<Series> { }

	public class SeriesNameTemplate
	{
		public string BeginText { get; set; }
	}

	public class ChartTitle
	{
		public ChartTitleDockStyle Dock { get; set; }
	}

	public class ChartTitleCollection : Collection<ChartTitle>
	{
		public void AddRange(ChartTitle[] aTitles)
		{
			foreach (ChartTitle lTitle in aTitles)
				Add(lTitle);
		}
	}

	/// <summary>A chart: stores its series, titles and data source; shows an empty panel.</summary>
	public class ChartControl : Panel, ISupportInitialize
	{
		public SeriesCollection Series { get; } = new SeriesCollection();
		public SeriesBase SeriesTemplate { get; } = new SeriesBase();
		public SeriesNameTemplate SeriesNameTemplate { get; } = new SeriesNameTemplate();
		public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
		public object DataSource { get; set; }
		public string AppearanceNameSerializable { get; set; }
		public int PaletteBaseColorNumber { get; set; }

		/// <summary>The designer's way to fill Series.</summary>
		public Series[] SeriesSerializable
		{
			get => Series.ToArray();
			set
			{
				Series.Clear();
				foreach (Series lSeries in value)
					Series.Add(lSeries);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
