using System;

using Infragistics.Win.UltraWinGrid;

namespace Dalnezo.InvoiceManagement.Libraries
{
	/// <summary>
	/// Totals the summary's column over the rows; a DBNull cell adds nothing. Each begin starts a new
	/// total, so one instance serves every decimal column of a band.
	/// </summary>
	public class SummaryCalculator : ICustomSummaryCalculator
	{
		private decimal _total;

		public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			_total = 0;
		}

		public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
		{
			object value = row.GetCellValue(summarySettings.SourceColumn);
			if (value != DBNull.Value)
				_total += Convert.ToDecimal(value);
		}

		public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			return _total;
		}
	}
}
