// Stand-in for the commercial control suite's grid exporter: writes what the grid holds to an
// .xls (BIFF8) file through NPOI.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	public class UltraGridExcelExporter : Component
	{
		public UltraGridExcelExporter(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// One sheet: band 0's column keys, then each row followed by its child rows (with their own
		/// header) one column to the right, then band 0's totals under their columns.
		/// </summary>
		public void Export(UltraGrid grid, string fileName)
		{
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Invoices");
			ICellStyle dateStyle = workbook.CreateCellStyle();
			dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm");
			// A grid that was never searched exports an empty sheet.
			if (grid.Rows != null)
			{
				UltraGridBand band = grid.DisplayLayout.Bands[0];
				WriteRow(sheet, 0, band.Columns.Select(column => (object)column.Key).ToArray(), dateStyle);
				foreach (UltraGridRow row in grid.Rows)
				{
					WriteRow(sheet, 0, row.DataRow.ItemArray, dateStyle);
					if (row.ChildRows?.Count > 0)
					{
						WriteRow(sheet, 1, row.ChildRows.Band.Columns.Select(column => (object)column.Key).ToArray(), dateStyle);
						foreach (UltraGridRow childRow in row.ChildRows)
							WriteRow(sheet, 1, childRow.DataRow.ItemArray, dateStyle);
					}
				}
				object[] totals = new object[band.Columns.Count];
				foreach (SummarySettings summary in band.Summaries)
					totals[band.Columns.IndexOf(summary.SummaryPositionColumn)] = grid.Rows.SummaryValues[summary.Key];
				WriteRow(sheet, 0, totals, dateStyle);
			}
			using (FileStream stream = File.Create(fileName))
				workbook.Write(stream);
		}

		private static void WriteRow(ISheet sheet, int firstColumn, object[] values, ICellStyle dateStyle)
		{
			IRow row = sheet.CreateRow(sheet.PhysicalNumberOfRows);
			for (int i = 0; i < values.Length; i++)
			{
				if (values[i] == null || values[i] == DBNull.Value)
					continue;
				ICell cell = row.CreateCell(firstColumn + i);
				if (values[i] is DateTime date)
				{
					cell.SetCellValue(date);
					cell.CellStyle = dateStyle;
				}
				else if (values[i] is string text)
					cell.SetCellValue(text);
				else
					cell.SetCellValue(Convert.ToDouble(values[i]));
			}
		}
	}
}
