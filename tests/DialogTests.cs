/*
 * Each test runs the dialog on a new STA thread and works it through the items of its shown
 * toolbar. The tests check the grid's rows, child rows and summaries, the messages for bad input,
 * and the written .xls file. One test calls the summary calculator directly. Modal forms are
 * answered from a timer on the dialog's own thread, since PerformClick does not return until they
 * close. Test parallelization is off, so one test runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

using Dalnezo.InvoiceManagement.Dialogs;
using Dalnezo.InvoiceManagement.Libraries;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalnezo.InvoiceManagement.Tests
{
	/// <summary>
	/// Drives the dialog through its shown toolbar on the invoices of TestData.sql, which run.sh loads.
	/// </summary>
	public class DialogTests
	{
		/// <summary>
		/// WinForms controls and the save dialog need an STA thread; a failure inside the test is
		/// stored and rethrown on the calling thread with its original stack trace.
		/// </summary>
		private static void RunOnSta(Action<InvoicesAccountCodesSummaryDialog, ToolStrip> test)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					using (InvoicesAccountCodesSummaryDialog dialog = new InvoicesAccountCodesSummaryDialog())
					{
						dialog.Show();
						// Pumping messages once after Show lets the dialog finish loading before
						// the test looks up its controls.
						Application.DoEvents();
						test(dialog, (ToolStrip)dialog.Controls.Find("MainToolbar", true).Single());
					}
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// An unanswered modal form would keep the thread blocked, so the wait is capped at 60
			// seconds instead of hanging the run.
			Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the dialog did not finish in time");
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>
		/// Only control container tools become ToolStripControlHost items, so a button's key fails
		/// this cast.
		/// </summary>
		private static Control Box(ToolStrip toolbar, string key) => ((ToolStripControlHost)toolbar.Items[key]).Control;

		/// <summary>
		/// Depth first, with each child listed before its own descendants.
		/// </summary>
		private static IEnumerable<Control> Descendants(Control control) =>
			control.Controls.Cast<Control>().SelectMany(child => Descendants(child).Prepend(child));

		private static void Search(ToolStrip toolbar, string lower, string upper, string recordLimit)
		{
			Box(toolbar, "InvoiceNumberLower").Text = lower;
			Box(toolbar, "InvoiceNumberUpper").Text = upper;
			Box(toolbar, "RecordLimitControlContainer").Text = recordLimit;
			// PerformClick runs the search on this thread before returning, so the grid can be
			// checked right after.
			toolbar.Items["SearchButton"].PerformClick();
		}

		/// <summary>Answers each modal form that opens with the given action until the test ends.</summary>
		private static void AnswerModalForms(Action<Form> answer)
		{
			// A WinForms timer ticks on the thread that creates it, here the dialog's thread, and
			// its ticks keep arriving while a modal form's message loop holds up PerformClick.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				// The list is copied first because answering can close forms, which changes
				// OpenForms during the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
					answer(form);
			};
			timer.Start();
		}

		[Fact]
		public void OpensWithItsToolbarAndIcon()
		{
			RunOnSta((dialog, toolbar) =>
			{
				Assert.Equal("Invoices Account Codes Summary", dialog.Text);
				Assert.Equal(16, dialog.Icon.Width);
				// The empty texts after the labels are the two number boxes, 1000 is the record
				// limit's initial text, and the empty ninth item is the separator before Export.
				Assert.Equal(new[] { "Clear Input", "Search for Invoices/Credit Numbers from", "", "to", "", "Record Limit", "1000", "Search", "", "Export to Excel" },
					toolbar.Items.Cast<ToolStripItem>().Select(item => item.Text));
				Assert.IsType<ToolStripSeparator>(toolbar.Items[8]);
			});
		}

		[Fact]
		public void ClearInputEmptiesTheNumbersAndKeepsTheRecordLimit()
		{
			RunOnSta((dialog, toolbar) =>
			{
				Box(toolbar, "InvoiceNumberLower").Text = "1001";
				Box(toolbar, "InvoiceNumberUpper").Text = "1003";
				Box(toolbar, "RecordLimitControlContainer").Text = "50";
				toolbar.Items["ClearInputButton"].PerformClick();
				Assert.Equal("", Box(toolbar, "InvoiceNumberLower").Text);
				Assert.Equal("", Box(toolbar, "InvoiceNumberUpper").Text);
				Assert.Equal("50", Box(toolbar, "RecordLimitControlContainer").Text);
			});
		}

		[Fact]
		public void SearchShowsTheInvoicesInRangeWithTheirLineItemsAndTotals()
		{
			RunOnSta((dialog, toolbar) =>
			{
				// Lower 1001, upper 1004 and limit 3 keep only invoices 1001 to 1003, in number
				// order.
				Search(toolbar, "1001", "1004", "3");
				UltraGrid grid = (UltraGrid)dialog.Controls.Find("gvInvoices", true).Single();
				Assert.Equal(new[] { 1001, 1002, 1003 }, grid.Rows.Select(row => (int)row.GetCellValue(grid.DisplayLayout.Bands[0].Columns["Invoice Number"])));
				Assert.Equal(new[] { "Widgets", "Freight" }, grid.Rows[0].ChildRows.Select(row => (string)row.DataRow["Description"]));
				// Freight's 40 sits only under its own account code, 4400, and its 4000 cell stays
				// DBNull.
				Assert.Equal(40m, grid.Rows[0].ChildRows[1].DataRow["4400"]);
				Assert.Equal(DBNull.Value, grid.Rows[0].ChildRows[1].DataRow["4000"]);
				// Skip(8) passes the eight queried line item columns, leaving the account code
				// columns in sorted order.
				Assert.Equal(new[] { "4000", "4400" }, grid.DisplayLayout.Bands["Invoice Line Items"].Columns.Skip(8).Select(column => column.Key));
				Assert.Equal(3, grid.Rows.SummaryValues["NrInvoices"]);
				// Skip(1) passes the invoice count summary.
				SummarySettings[] totals = grid.DisplayLayout.Bands[0].Summaries.Skip(1).ToArray();
				Assert.Equal(new[] { "Net", "Gross", "4000", "4400" }, totals.Select(summary => summary.SourceColumn.Key));
				Assert.Equal(new object[] { 310.50m, 372.00m, 20m, 290.50m }, totals.Select(summary => grid.Rows.SummaryValues[summary.Key]));
				Assert.Equal(new object[] { 60m, 40m }, grid.Rows[0].ChildRows.SummaryValues.Values);

				// A second search rebinds the same grid, replacing its rows and summary values.
				Search(toolbar, "1004", "1004", "10");
				Assert.Equal(75m, grid.Rows.Single().DataRow["4000"]);
				Assert.Equal(1, grid.Rows.SummaryValues["NrInvoices"]);
			});
		}

		[Fact]
		public void ANumberBoxThatIsNotANumberShowsItsMessageAndLoadsNothing()
		{
			RunOnSta((dialog, toolbar) =>
			{
				List<string> captions = new List<string>();
				AnswerModalForms(form =>
				{
					captions.Add(form.Text);
					form.Close();
				});
				// A letter in a number box and an empty record limit each give one Information
				// message and leave the grid unbound.
				Search(toolbar, "abc", "1004", "3");
				Search(toolbar, "1001", "1004", "");
				Assert.Equal(new[] { "Information", "Information" }, captions);
				Assert.Null(((UltraGrid)dialog.Controls.Find("gvInvoices", true).Single()).DataSource);
			});
		}

		[Fact]
		public void TheSummaryCalculatorSkipsDBNullAndStartsAfreshForEachColumn()
		{
			DataTable table = new DataTable();
			table.Columns.Add("A", typeof(decimal));
			table.Columns.Add("B", typeof(decimal));
			table.Rows.Add(1.5m, DBNull.Value);
			table.Rows.Add(2m, 4m);
			SummaryCalculator calculator = new SummaryCalculator();
			// Runs one Begin, Aggregate and End pass over both rows for a single column, as the
			// grid does for each summary.
			decimal Total(string columnKey)
			{
				SummarySettings summary = new SummarySettings { SourceColumn = new UltraGridColumn(columnKey, typeof(decimal)) };
				// The calculator never reads the rows collection, so null is passed.
				calculator.BeginCustomSummary(summary, null);
				foreach (DataRow row in table.Rows)
					calculator.AggregateCustomSummary(summary, new UltraGridRow(row, null));
				return (decimal)calculator.EndCustomSummary(summary, null);
			}
			Assert.Equal(3.5m, Total("A"));
			Assert.Equal(4m, Total("B"));
		}

		[Fact]
		public void ExportWritesTheGridToTheChosenXlsFile()
		{
			// A new GUID gives each run its own file in the temp folder.
			string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
			RunOnSta((dialog, toolbar) =>
			{
				Search(toolbar, "1001", "1002", "10");
				AnswerModalForms(form =>
				{
					// The save dialog is answered by typing the path into its editable file name
					// box and clicking Save, whose text can carry an ampersand accelerator.
					Descendants(form).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
					Descendants(form).OfType<Button>().First(button => button.Text.Replace("&", "") == "Save").PerformClick();
				});
				toolbar.Items["ExportToExcelButton"].PerformClick();
			});
			// Read after RunOnSta returns, when the dialog and its thread are done and the file is
			// closed.
			using (FileStream stream = File.OpenRead(fileName))
			{
				ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
				string[] Row(int index) => sheet.GetRow(index).Cells.Select(cell => cell.ToString()).ToArray();
				Assert.Equal(new[] { "Invoice Date", "Invoice Number", "T", "Company", "Currency", "Tax Class", "Net", "Gross", "4000", "4400" }, Row(0));
				Assert.Equal(DateTime.Parse("2026-11-02 09:15"), sheet.GetRow(1).GetCell(0).DateCellValue);
				Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(6).CellType);
				// Rows 2 to 4 hold invoice 1001's line item header and two line items, shifted one
				// column right, so Description is in column 3; row 5 is invoice 1002, whose
				// Company is also in column 3.
				Assert.Equal("Freight", sheet.GetRow(4).GetCell(3).StringCellValue);
				Assert.Equal("Borealis Ltd", sheet.GetRow(5).GetCell(3).StringCellValue);
				// Cells lists only written cells, so the totals row skips its empty columns: the
				// invoice count 2, then Net, Gross, 4000 and 4400.
				Assert.Equal(new[] { "2", "350.5", "419.6", "60", "290.5" }, Row(8));
			}
		}
	}
}
