// Stand-in for the commercial control suite's grid: binds a DataSet (band 0 from the first table,
// a child band for each relation), computes the bands' summaries, and shows band 0's rows, the line
// items of the selected row and band 0's totals in plain DataGridViews.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, Disabled }
	public enum CellClickAction { Default, EditAndSelectText, CellSelect }
	public enum HeaderClickAction { Default, SortMulti }
	public enum ScrollBounds { Default, ScrollToFill }
	public enum ScrollStyle { Default, Immediate }
	public enum ViewStyleBand { Default, OutlookGroupBy }
	public enum SummaryType { Sum, Count, Custom }
	public enum SummaryPosition { UseSummaryPositionColumn }

	[Flags]
	public enum SummaryDisplayAreas { Default = 0, Top = 1, TopFixed = 2, Bottom = 4, BottomFixed = 8 }

	public interface ICustomSummaryCalculator
	{
		void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
		void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
		object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
	}

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout)
		{
			Layout = layout;
		}

		public UltraGridLayout Layout { get; }
	}

	public class UltraGridOverride
	{
		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance GroupByRowAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
	}

	public class GroupByBox
	{
		public Appearance Appearance { get; set; }
		public Appearance BandLabelAppearance { get; set; }
		public Appearance PromptAppearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public string Prompt { get; set; }
	}

	public class UltraGridLayout
	{
		public Appearance Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean CaptionVisible { get; set; }
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
		public BandsCollection Bands { get; } = new BandsCollection();
	}

	public class BandsCollection : List<UltraGridBand>
	{
		public UltraGridBand this[string key] => this.First(band => band.Key == key);
	}

	public class UltraGridBand
	{
		public UltraGridBand(string key, DataTable table, DataRelation parentRelation)
		{
			Key = key;
			Table = table;
			ParentRelation = parentRelation;
			Columns.AddRange(table.Columns.Cast<DataColumn>().Select(column => new UltraGridColumn(column.ColumnName, column.DataType)));
		}

		public string Key { get; }
		public DataTable Table { get; }
		public DataRelation ParentRelation { get; }
		public ColumnsCollection Columns { get; } = new ColumnsCollection();
		public SummariesCollection Summaries { get; } = new SummariesCollection();
		public UltraGridOverride Override { get; } = new UltraGridOverride();
	}

	public class ColumnsCollection : List<UltraGridColumn>
	{
		public UltraGridColumn this[string key] => this.First(column => column.Key == key);
	}

	public class UltraGridColumn
	{
		public UltraGridColumn(string key, Type dataType)
		{
			Key = key;
			DataType = dataType;
		}

		public string Key { get; }
		public Type DataType { get; }
		public Appearance CellAppearance { get; } = new Appearance();
		public Activation CellActivation { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public string Format { get; set; }
		public string MaskInput { get; set; }
		public int Width { get; set; } = 100;
	}

	public class SummarySettings
	{
		public string Key { get; set; }
		public SummaryType SummaryType { get; set; }
		public ICustomSummaryCalculator CustomSummaryCalculator { get; set; }
		public UltraGridColumn SourceColumn { get; set; }
		public UltraGridColumn SummaryPositionColumn { get; set; }
		public Appearance Appearance { get; set; }
		public string DisplayFormat { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }

		public string FormatValue(object value) => DisplayFormat == null ? Convert.ToString(value) : String.Format(DisplayFormat, value);
	}

	public class SummariesCollection : List<SummarySettings>
	{
		public SummarySettings Add(string key, SummaryType summaryType, UltraGridColumn sourceColumn)
		{
			return Add(key, summaryType, null, sourceColumn, SummaryPosition.UseSummaryPositionColumn, sourceColumn);
		}

		public SummarySettings Add(string key, SummaryType summaryType, ICustomSummaryCalculator customSummaryCalculator,
			UltraGridColumn sourceColumn, SummaryPosition summaryPosition, UltraGridColumn summaryPositionColumn)
		{
			SummarySettings summary = new SummarySettings { Key = key, SummaryType = summaryType, CustomSummaryCalculator = customSummaryCalculator,
				SourceColumn = sourceColumn, SummaryPositionColumn = summaryPositionColumn ?? sourceColumn };
			Add(summary);
			return summary;
		}
	}

	public class UltraGridRow
	{
		public UltraGridRow(DataRow dataRow, RowsCollection childRows)
		{
			DataRow = dataRow;
			ChildRows = childRows;
		}

		public DataRow DataRow { get; }
		/// <summary>The rows of the child band under this row, or null in a band with none.</summary>
		public RowsCollection ChildRows { get; }

		public object GetCellValue(UltraGridColumn column) => DataRow[column.Key];
	}

	/// <summary>The rows of one band under one parent, with the band's summary values over them.</summary>
	public class RowsCollection : List<UltraGridRow>
	{
		public RowsCollection(UltraGridBand band)
		{
			Band = band;
		}

		public UltraGridBand Band { get; }
		public Dictionary<string, object> SummaryValues { get; } = new Dictionary<string, object>();
	}

	public class UltraGrid : Control, ISupportInitialize
	{
		private readonly DataGridView _rowsView = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
		private readonly Label _totals = new Label { Dock = DockStyle.Bottom, Height = 22 };
		private readonly DataGridView _childRowsView = new DataGridView { Dock = DockStyle.Bottom, Height = 200, AllowUserToAddRows = false };
		private object _dataSource;

		public UltraGrid()
		{
			Controls.AddRange(new Control[] { _rowsView, _totals, _childRowsView });
			_rowsView.CurrentCellChanged += (sender, e) => ShowChildRows();
		}

		public event InitializeLayoutEventHandler InitializeLayout;

		public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
		public DefaultableBoolean UseOsThemes { get; set; }
		public RowsCollection Rows { get; private set; }

		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				// Any source other than a DataSet throws here in this stub, while the suite's grid
				// also binds tables, lists and other data sources.
				DataSet dataSet = (DataSet)value;
				DisplayLayout.Bands.Clear();
				DisplayLayout.Bands.Add(new UltraGridBand(dataSet.Tables[0].TableName, dataSet.Tables[0], null));
				DisplayLayout.Bands.AddRange(dataSet.Relations.Cast<DataRelation>().Select(relation => new UltraGridBand(relation.RelationName, relation.ChildTable, relation)));
				InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
				// Rows and every summary value are built once, here, and are not recomputed when
				// the DataTable's rows change later, unlike the suite's grid, which keeps its
				// summaries current.
				Rows = CreateRows(DisplayLayout.Bands[0], dataSet.Tables[0].Rows.Cast<DataRow>());
				Show(_rowsView, DisplayLayout.Bands[0], dataSet.Tables[0]);
				if (DisplayLayout.Bands.Count > 1)
					Show(_childRowsView, DisplayLayout.Bands[1], null);
				ShowChildRows();
				// Band 0's totals appear only as text in a label under the rows, not in a summary
				// footer under their columns as in the suite's grid.
				_totals.Text = String.Join("    ", DisplayLayout.Bands[0].Summaries.Select(summary =>
					summary.SourceColumn.Key + ": " + summary.FormatValue(Rows.SummaryValues[summary.Key])));
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		private RowsCollection CreateRows(UltraGridBand band, IEnumerable<DataRow> dataRows)
		{
			// Only the first band whose relation has this band's table as parent gets child rows,
			// while the suite's grid shows every child band of a row.
			UltraGridBand childBand = DisplayLayout.Bands.FirstOrDefault(child => child.ParentRelation?.ParentTable == band.Table);
			RowsCollection rows = new RowsCollection(band);
			rows.AddRange(dataRows.Select(dataRow => new UltraGridRow(dataRow,
				childBand == null ? null : CreateRows(childBand, dataRow.GetChildRows(childBand.ParentRelation)))));
			foreach (SummarySettings summary in band.Summaries)
				rows.SummaryValues[summary.Key] = Summarize(summary, rows);
			return rows;
		}

		private static object Summarize(SummarySettings summary, RowsCollection rows)
		{
			switch (summary.SummaryType)
			{
				case SummaryType.Count:
					return rows.Count;
				case SummaryType.Sum:
					return rows.Select(row => row.GetCellValue(summary.SourceColumn)).Where(value => value != DBNull.Value).Sum(Convert.ToDecimal);
				default:
					summary.CustomSummaryCalculator.BeginCustomSummary(summary, rows);
					rows.ForEach(row => summary.CustomSummaryCalculator.AggregateCustomSummary(summary, row));
					return summary.CustomSummaryCalculator.EndCustomSummary(summary, rows);
			}
		}

		/// <summary>
		/// Shows the rows of the first child band under the selected row of band 0. While a new data
		/// source is bound, the selected row can still be one of the old source's.
		/// </summary>
		private void ShowChildRows()
		{
			DataRelation relation = DisplayLayout.Bands.Skip(1).FirstOrDefault()?.ParentRelation;
			if (_rowsView.CurrentRow?.DataBoundItem is DataRowView row && row.Row.Table == relation?.ParentTable)
				_childRowsView.DataSource = row.CreateChildView(relation);
		}

		/// <summary>
		/// Of the layout and column settings, only Width, Format, CellActivation and the cell
		/// appearance's BackColor and TextHAlign take effect in this stub; the suite's grid applies
		/// its other appearance and override settings too.
		/// </summary>
		private static void Show(DataGridView view, UltraGridBand band, object source)
		{
			view.AutoGenerateColumns = false;
			view.Columns.Clear();
			foreach (UltraGridColumn column in band.Columns)
			{
				DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn { Name = column.Key, HeaderText = column.Key, DataPropertyName = column.Key,
					Width = column.Width, ReadOnly = column.CellActivation == Activation.Disabled };
				viewColumn.DefaultCellStyle.BackColor = column.CellAppearance.BackColor;
				viewColumn.DefaultCellStyle.Format = column.Format;
				viewColumn.DefaultCellStyle.Alignment = column.CellAppearance.TextHAlign == HAlign.Right
					? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
				view.Columns.Add(viewColumn);
			}
			view.DataSource = source;
		}
	}
}
