/*
 * A form for choosing a range of invoice or credit numbers and a record limit in a toolbar, then
 * loading the matching rows into a two-band grid and exporting that grid to an Excel file. Toolbar
 * clicks are routed by tool key to the search, clear and export handlers. Search parses the three
 * text boxes as integers and binds the result of InvoicesAccountCodesSummaryData.Load to the grid.
 * Binding raises the grid's InitializeLayout event, which adds summaries and then colours, sizes
 * and locks the columns of the top band and the "Invoice Line Items" child band.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Dalnezo.InvoiceManagement.Libraries;

namespace Dalnezo.InvoiceManagement.Dialogs
{
	public class InvoicesAccountCodesSummaryDialog : System.Windows.Forms.Form
	{
		#region constants
		/// <summary>
		/// Columns are looked up by these keys, so each key must match a column name in the data
		/// bound in FillGrid.
		/// </summary>
		private const string _invoiceDateColumn = "Invoice Date";
		private const string _invoiceNrColumn = "Invoice Number";
		private const string _documentTypeColumn = "T";
		private const string _companyColumn = "Company";
		private const string _currencyColumn = "Currency";
		private const string _netColumn = "Net";
		private const string _grossColumn = "Gross";
		private const string _orderCreatedAtColumn = "Order Created";
		/// <summary>
		/// Both the display format and the input mask are given to every decimal column by
		/// SetupDecimalColumns.
		/// </summary>
		private const string _moneyFormatString = "#,###,##0.00";
		private const string _moneyMaskInputString = "n,nnn,nnn.nn";
		/// <summary>
		/// Summary keys: the count summary uses this key as it stands, and the decimal summaries
		/// get "_0", "_1" and so on appended to the other key.
		/// </summary>
		private const string _nrInvoicesSummary = "NrInvoices";
		private const string _productColumnSummary = "ProductColumnSummary";
		private const string _invoiceLineItemsBand = "Invoice Line Items";
		private const string _orderNumberColumn = "Order Number";
		private const string _orderStateColumn = "Order State";
		private const string _paymentMethodColumn = "Payment Method";
		private const string _descriptionColumn = "Description";
		private const string _taxClassColumn = "Tax Class";
		private const string _vatIdColumn = "VAT Id";
		private const string _dateTimeFormat = "yyyy-MM-dd HH:mm";
		/// <summary>
		/// A sum of 1234567.5 is shown as "1,234,567.50".
		/// </summary>
		private const string _columnSummaryDisplayFormat = "{0:#,###,##0.00}";
		#endregion

		#region data members
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbmgrInvoicesAccountCodesSummary;
		private Infragistics.Win.Misc.UltraPanel InvoicesAccountCodesSummaryDialog_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxInvoiceNrUpper;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxInvoiceNrLower;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxRecordLimit;
		private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager mbmgrInvoicesAccountCodesSummary;
		private Infragistics.Win.UltraWinGrid.UltraGrid gvInvoices;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter gridExcelExporter;
		private System.ComponentModel.IContainer components = null;
		#endregion

		public InvoicesAccountCodesSummaryDialog()
		{
			InitializeComponent();
			// Summary footers are fixed at the bottom of the grid by default, and
			// CreateProductSummaries also flags each decimal summary with TopFixed.
			gvInvoices.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
		}

		#region event handlers
		/// <summary>
		/// Each call replaces the whole data source, so the layout handler runs again for the new
		/// data.
		/// </summary>
		private void FillGrid(int invoiceNrLower, int invoiceNrUpper, int recordLimit)
		{
			this.gvInvoices.DataSource = InvoicesAccountCodesSummaryData.Load(invoiceNrLower, invoiceNrUpper, recordLimit);
		}

		/// <summary>
		/// The boxes are checked in the order lower, upper, limit. The first one that does not
		/// parse shows an error and returns, and the grid is left as it was. Only the integer
		/// format is checked, so every value is passed to Load as typed.
		/// </summary>
		private void OnSearchButton(object sender, ToolClickEventArgs e)
		{
			int invoiceNrLower;
			if (!Int32.TryParse(this.tbxInvoiceNrLower.Text, out invoiceNrLower))
			{
				this.mbmgrInvoicesAccountCodesSummary.ShowMessageBox(
					new Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo(
						Infragistics.Win.UltraMessageBox.MessageBoxStyle.Default, this,
						String.Format("Could not convert Invoice/Credit lower number {0} to Integer equivalent. Please enter appropriate number there", this.tbxInvoiceNrLower.Text), "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultableBoolean.Default));
				return;
			}

			int invoiceNrUpper;
			if (!Int32.TryParse(this.tbxInvoiceNrUpper.Text, out invoiceNrUpper))
			{
				this.mbmgrInvoicesAccountCodesSummary.ShowMessageBox(
					new Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo(
						Infragistics.Win.UltraMessageBox.MessageBoxStyle.Default, this,
						String.Format("Could not convert Invoice/Credit upper number {0} to Integer equivalent. Please enter appropriate number there", this.tbxInvoiceNrUpper.Text), "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultableBoolean.Default));
				return;
			}

			int recordLimit;
			if (!Int32.TryParse(this.tbxRecordLimit.Text, out recordLimit))
			{
				this.mbmgrInvoicesAccountCodesSummary.ShowMessageBox(
					new Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo(
						Infragistics.Win.UltraMessageBox.MessageBoxStyle.Default, this,
						String.Format("Could not convert Record Limit {0} to Integer equivalent. Please enter appropriate number there", this.tbxRecordLimit.Text), "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultableBoolean.Default));
				return;
			}

			FillGrid(invoiceNrLower, invoiceNrUpper, recordLimit);
		}

		/// <summary>
		/// The record limit box and the grid are left untouched.
		/// </summary>
		private void OnClearInputButton(object sender, ToolClickEventArgs e)
		{
			this.tbxInvoiceNrLower.Text = String.Empty;
			this.tbxInvoiceNrUpper.Text = String.Empty;
		}

		/// <summary>
		/// The grid is exported as it is shown, so a search has to run first for rows to appear in
		/// the file.
		/// </summary>
		private void OnExportToExcelButton(object sender, ToolClickEventArgs e)
		{
			using SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "xls files (*.xls)|*.xls|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Guards against an empty path before the exporter is asked to write.
				if (saveFileDialog.FileName.Length == 0)
				{
					this.mbmgrInvoicesAccountCodesSummary.ShowMessageBox(
						new Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo(
							Infragistics.Win.UltraMessageBox.MessageBoxStyle.Default, this,
							"File name must not be empty", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, DefaultableBoolean.False));
					return;
				}

				this.gridExcelExporter.Export(this.gvInvoices, saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// Summaries are set up first, then the column styling, and the decimal pass runs last so
		/// that it overrides the colour and width set for any decimal column.
		/// </summary>
		private void OnInvoicesGridInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{

			// Summaries are added only when band 0 has none, so a layout that already carries them
			// does not get a second set with the same keys.
			if (e.Layout.Bands[0].Summaries.Count == 0)
			{
				Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance()
				{
					BackColor = Color.LightGray
				};

				appearance.FontData.BoldAsString = "True";
				appearance.ForeColor = Color.Blue;
				e.Layout.Bands[0].Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
				// Counts the invoice number cells of the top band, which is the number of invoice
				// rows shown in the footer.
				Infragistics.Win.UltraWinGrid.SummarySettings summarySettings = e.Layout.Bands[0].Summaries.Add(_nrInvoicesSummary,
					SummaryType.Count, e.Layout.Bands[0].Columns[_invoiceNrColumn]);
				summarySettings.Appearance = appearance;
				CreateProductSummaries(e.Layout.Bands[0]);
				// The child band gets its own decimal summaries, which are shown under each group
				// of line items.
				CreateProductSummaries(e.Layout.Bands[_invoiceLineItemsBand]);
				e.Layout.Bands[_invoiceLineItemsBand].Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;

			}

			this.gvInvoices.UseOsThemes = DefaultableBoolean.False;

			Color lightGreenBackground = Color.LightGreen;
			// The date column is fetched directly because it needs a mask and format besides the
			// shared setup.
			UltraGridColumn column = this.gvInvoices.DisplayLayout.Bands[0].Columns[_invoiceDateColumn];
			SetupGridColumn(column, lightGreenBackground, 90);
			column.MaskInput = _dateTimeFormat;
			column.Format = _dateTimeFormat;
			SetupGridColumn(_invoiceNrColumn, lightGreenBackground, 110);
			SetupGridColumn(_documentTypeColumn, lightGreenBackground, 15);
			SetupGridColumn(_taxClassColumn, lightGreenBackground, 30);
			SetupGridColumn(_currencyColumn, lightGreenBackground, 20);
			SetupGridColumn(_companyColumn, lightGreenBackground, 150);
			SetupGridColumn(_grossColumn, lightGreenBackground, 80);
			SetupGridColumn(_netColumn, lightGreenBackground, 80);

			Color lightCyanBackground = Color.LightCyan;
			SetupGridColumn(_invoiceLineItemsBand, _orderNumberColumn, lightCyanBackground, 100);
			SetupGridColumn(_invoiceLineItemsBand, _descriptionColumn, lightCyanBackground, 300);
			SetupGridColumn(_invoiceLineItemsBand, _orderStateColumn, lightCyanBackground, 100);
			SetupGridColumn(_invoiceLineItemsBand, _taxClassColumn, lightCyanBackground, 80);
			SetupGridColumn(_invoiceLineItemsBand, _paymentMethodColumn, lightCyanBackground, 90);
			SetupGridColumn(_invoiceLineItemsBand, _vatIdColumn, lightCyanBackground, 80);
			UltraGridColumn orderCreatedAtColumn = this.gvInvoices.DisplayLayout.Bands[_invoiceLineItemsBand].Columns[_orderCreatedAtColumn];
			SetupGridColumn(orderCreatedAtColumn, lightCyanBackground, 90);
			orderCreatedAtColumn.MaskInput = _dateTimeFormat;
			orderCreatedAtColumn.Format = _dateTimeFormat;

			// If Gross and Net are decimal, the light green colour and width 80 set above are
			// replaced here by orange and width 120.
			SetupDecimalColumns(e.Layout.Bands[0].Columns, Color.Orange);
			SetupDecimalColumns(e.Layout.Bands[_invoiceLineItemsBand].Columns, Color.Bisque);
		}
		/// <summary>
		/// One summary is added for each decimal column of the band, keyed ProductColumnSummary_0,
		/// _1 and so on in column order. All of them share one SummaryCalculator instance and one
		/// Appearance object.
		/// </summary>
		private static void CreateProductSummaries(UltraGridBand band)
		{
			int ctr = 0;
			Infragistics.Win.Appearance decimalSummaryAppearance = new Infragistics.Win.Appearance()
			{
				BackColor = Color.AliceBlue,
			};

			decimalSummaryAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			var customCalculator = new SummaryCalculator();
			foreach (var column in band.Columns)
			{
				if (column.DataType == typeof(decimal))
				{
					// ctr++ keeps the keys unique within the band. A band with Net and Gross
					// decimal columns gets _0 and _1.
					SummarySettings summarySettings = band.Summaries.Add(_productColumnSummary + "_" + ctr++,
						SummaryType.Custom, customCalculator, column, SummaryPosition.UseSummaryPositionColumn, null);
					// Places the summary under the column it summarises rather than in a default
					// position.
					summarySettings.SummaryPositionColumn = column;

					summarySettings.Appearance = decimalSummaryAppearance;
					// The Appearance is shared, so this alignment applies to every summary created
					// in the loop.
					summarySettings.Appearance.TextHAlign = HAlign.Right;
					summarySettings.DisplayFormat = _columnSummaryDisplayFormat;
					// The OR keeps any areas already set on the summary and adds the fixed top
					// area.
					summarySettings.SummaryDisplayArea |= SummaryDisplayAreas.TopFixed;
				}

			}
		}

		/// <summary>
		/// Only columns whose DataType is decimal are touched, and columns of other types keep
		/// their earlier setup.
		/// </summary>
		private void SetupDecimalColumns(ColumnsCollection columns, Color backgroundColor)
		{
			foreach (var column in columns)
			{
				if (column.DataType == typeof(decimal))
				{
					column.CellAppearance.BackColor = backgroundColor;
					column.CellAppearance.TextHAlign = HAlign.Right;
					column.MaskInput = _moneyMaskInputString;
					column.Format = _moneyFormatString;
					// Disabled cells cannot be edited, while CellSelect still lets the user select
					// them.
					column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
					column.Width = 120;
				}
			}
		}

		/// <summary>
		/// give a column a background color and width, with cells not editable
		/// </summary>
		/// <param name="column"></param>
		/// <param name="backgroundColor"></param>
		/// <param name="width"></param>
		private void SetupGridColumn(UltraGridColumn column, Color backgroundColor, int width)
		{
			column.CellAppearance.BackColor = backgroundColor;
			column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			column.Width = width;
		}

		/// <summary>
		/// Looks up a column of a named band, used here for the "Invoice Line Items" child band.
		/// </summary>
		private void SetupGridColumn(string bandName, string columnName, Color backgroundColor, int width)
		{
			SetupGridColumn(this.gvInvoices.DisplayLayout.Bands[bandName].Columns[columnName], backgroundColor, width);
		}

		/// <summary>
		/// Looks up a column of band 0, the top band of invoices.
		/// </summary>
		private void SetupGridColumn(string columnName, Color backgroundColor, int width)
		{
			SetupGridColumn(this.gvInvoices.DisplayLayout.Bands[0].Columns[columnName], backgroundColor, width);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the components container that owns the toolbar manager, the message box manager
		/// and the Excel exporter.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar and its tools, the text boxes, the grid and the dock areas. The
		/// ToolClick lambda dispatches on the tool keys "SearchButton", "ClearInputButton" and
		/// "ExportToExcelButton", so renaming a tool key stops its handler from running. The record
		/// limit box starts with "1000", while both number boxes start empty, so a search fails
		/// until they are filled. The grid's InitializeLayout event is wired to
		/// OnInvoicesGridInitializeLayout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearInputButton");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Invoices/Credit Numbers from");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("InvoiceNumberLower");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("to");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("InvoiceNumberUpper");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("RecordLimitLabel");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("RecordLimitControlContainer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchButton");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportToExcelButton");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SearchButton");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearInputButton");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportToExcelButton");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("Invoices/Credit Numbers from");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool5 = new Infragistics.Win.UltraWinToolbars.LabelTool("to");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("InvoiceNumberLower");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("InvoiceNumberUpper");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("RecordLimitControlContainer");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool6 = new Infragistics.Win.UltraWinToolbars.LabelTool("RecordLimitLabel");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoicesAccountCodesSummaryDialog));
			this.tbmgrInvoicesAccountCodesSummary = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.tbxRecordLimit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.gvInvoices = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.tbxInvoiceNrUpper = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbxInvoiceNrLower = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mbmgrInvoicesAccountCodesSummary = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
			this.gridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tbmgrInvoicesAccountCodesSummary)).BeginInit();
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.SuspendLayout();
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbxRecordLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxInvoiceNrUpper)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxInvoiceNrLower)).BeginInit();
			this.SuspendLayout();
			// 
			// tbmgrInvoicesAccountCodesSummary
			// 
			this.tbmgrInvoicesAccountCodesSummary.DesignerFlags = 1;
			this.tbmgrInvoicesAccountCodesSummary.DockWithinContainer = this;
			this.tbmgrInvoicesAccountCodesSummary.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.tbmgrInvoicesAccountCodesSummary.ShowFullMenusDelay = 500;
			this.tbmgrInvoicesAccountCodesSummary.ToolClick += (sender, e) =>
			{
				switch (e.Tool.Key)
				{
					case "SearchButton": OnSearchButton(sender, e); break;
					case "ClearInputButton": OnClearInputButton(sender, e); break;
					case "ExportToExcelButton": OnExportToExcelButton(sender, e); break;
				}
			};
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			controlContainerTool1.ControlName = "tbxInvoiceNrLower";
			controlContainerTool2.ControlName = "tbxInvoiceNrUpper";
			controlContainerTool3.ControlName = "tbxRecordLimit";
			controlContainerTool3.InstanceProps.Width = 41;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool1,
			labelTool1,
			controlContainerTool1,
			labelTool2,
			controlContainerTool2,
			labelTool3,
			controlContainerTool3,
			buttonTool2,
			buttonTool3});
			ultraToolbar1.Text = "MainToolbar";
			this.tbmgrInvoicesAccountCodesSummary.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1});
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
			buttonTool4.SharedPropsInternal.Caption = "Search";
			buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			buttonTool5.SharedPropsInternal.Caption = "Clear Input";
			buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			buttonTool6.SharedPropsInternal.Caption = "Export to Excel";
			appearance4.FontData.BoldAsString = "True";
			labelTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			labelTool4.SharedPropsInternal.Caption = "Search for Invoices/Credit Numbers from";
			appearance5.FontData.BoldAsString = "True";
			labelTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			labelTool5.SharedPropsInternal.Caption = "to";
			controlContainerTool4.ControlName = "tbxInvoiceNrLower";
			controlContainerTool4.SharedPropsInternal.AllowMultipleInstances = true;
			controlContainerTool4.SharedPropsInternal.Caption = "Invoice Number Lower";
			controlContainerTool5.ControlName = "tbxInvoiceNrUpper";
			controlContainerTool5.SharedPropsInternal.AllowMultipleInstances = true;
			controlContainerTool5.SharedPropsInternal.Caption = "Invoice Number Upper";
			controlContainerTool6.ControlName = "tbxRecordLimit";
			controlContainerTool6.SharedPropsInternal.Caption = "RecordLimitControlContainer";
			controlContainerTool6.SharedPropsInternal.Width = 41;
			labelTool6.SharedPropsInternal.Caption = "Record Limit";
			this.tbmgrInvoicesAccountCodesSummary.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool4,
			buttonTool5,
			buttonTool6,
			labelTool4,
			labelTool5,
			controlContainerTool4,
			controlContainerTool5,
			controlContainerTool6,
			labelTool6});
			// 
			// InvoicesAccountCodesSummaryDialog_Fill_Panel
			// 
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.Controls.Add(this.tbxRecordLimit);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.Controls.Add(this.gvInvoices);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.Controls.Add(this.tbxInvoiceNrUpper);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.Controls.Add(this.tbxInvoiceNrLower);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.Name = "InvoicesAccountCodesSummaryDialog_Fill_Panel";
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.Size = new System.Drawing.Size(1434, 784);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.TabIndex = 0;
			// 
			// tbxRecordLimit
			// 
			this.tbxRecordLimit.Location = new System.Drawing.Point(716, 430);
			this.tbxRecordLimit.Name = "tbxRecordLimit";
			this.tbxRecordLimit.Size = new System.Drawing.Size(41, 21);
			this.tbxRecordLimit.TabIndex = 3;
			this.tbxRecordLimit.Text = "1000";
			// 
			// gvInvoices
			// 
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gvInvoices.DisplayLayout.Appearance = appearance6;
			this.gvInvoices.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gvInvoices.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.BorderColor = System.Drawing.SystemColors.Window;
			this.gvInvoices.DisplayLayout.GroupByBox.Appearance = appearance7;
			appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gvInvoices.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
			this.gvInvoices.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gvInvoices.DisplayLayout.GroupByBox.Prompt = "Drag a column header here for grouping.";
			appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance9.BackColor2 = System.Drawing.SystemColors.Control;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacterWithLineLimit;
			this.gvInvoices.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
			this.gvInvoices.DisplayLayout.MaxColScrollRegions = 1;
			this.gvInvoices.DisplayLayout.MaxRowScrollRegions = 1;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gvInvoices.DisplayLayout.Override.ActiveCellAppearance = appearance10;
			appearance11.BackColor = System.Drawing.SystemColors.Highlight;
			appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gvInvoices.DisplayLayout.Override.ActiveRowAppearance = appearance11;
			this.gvInvoices.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gvInvoices.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			this.gvInvoices.DisplayLayout.Override.CardAreaAppearance = appearance12;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gvInvoices.DisplayLayout.Override.CellAppearance = appearance13;
			this.gvInvoices.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gvInvoices.DisplayLayout.Override.CellPadding = 0;
			appearance14.BackColor = System.Drawing.SystemColors.Control;
			appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance14.BorderColor = System.Drawing.SystemColors.Window;
			this.gvInvoices.DisplayLayout.Override.GroupByRowAppearance = appearance14;
			appearance15.TextHAlignAsString = "Left";
			this.gvInvoices.DisplayLayout.Override.HeaderAppearance = appearance15;
			this.gvInvoices.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gvInvoices.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			appearance16.BorderColor = System.Drawing.Color.Silver;
			this.gvInvoices.DisplayLayout.Override.RowAppearance = appearance16;
			this.gvInvoices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gvInvoices.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
			this.gvInvoices.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gvInvoices.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gvInvoices.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.gvInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gvInvoices.Location = new System.Drawing.Point(0, 0);
			this.gvInvoices.Name = "gvInvoices";
			this.gvInvoices.Size = new System.Drawing.Size(1434, 784);
			this.gvInvoices.TabIndex = 2;
			this.gvInvoices.Text = "ultraGrid1";
			this.gvInvoices.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.OnInvoicesGridInitializeLayout);
			// 
			// tbxInvoiceNrUpper
			// 
			this.tbxInvoiceNrUpper.Location = new System.Drawing.Point(466, 303);
			this.tbxInvoiceNrUpper.Name = "tbxInvoiceNrUpper";
			this.tbxInvoiceNrUpper.Size = new System.Drawing.Size(100, 21);
			this.tbxInvoiceNrUpper.TabIndex = 1;
			// 
			// tbxInvoiceNrLower
			// 
			this.tbxInvoiceNrLower.Location = new System.Drawing.Point(360, 303);
			this.tbxInvoiceNrLower.Name = "tbxInvoiceNrLower";
			this.tbxInvoiceNrLower.Size = new System.Drawing.Size(100, 21);
			this.tbxInvoiceNrLower.TabIndex = 0;
			// 
			// _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left
			// 
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.Name = "_InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left";
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 784);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbmgrInvoicesAccountCodesSummary;
			// 
			// _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right
			// 
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1434, 27);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.Name = "_InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right";
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 784);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbmgrInvoicesAccountCodesSummary;
			// 
			// _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top
			// 
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.Name = "_InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top";
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1434, 27);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbmgrInvoicesAccountCodesSummary;
			// 
			// _InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom
			// 
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 811);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.Name = "_InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom";
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1434, 0);
			this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbmgrInvoicesAccountCodesSummary;
			// 
			// mbmgrInvoicesAccountCodesSummary
			// 
			this.mbmgrInvoicesAccountCodesSummary.ContainingControl = this;
			// 
			// InvoicesAccountCodesSummaryDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1434, 811);
			this.Controls.Add(this.InvoicesAccountCodesSummaryDialog_Fill_Panel);
			this.Controls.Add(this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._InvoicesAccountCodesSummaryDialog_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InvoicesAccountCodesSummaryDialog";
			this.Text = "Invoices Account Codes Summary";
			((System.ComponentModel.ISupportInitialize)(this.tbmgrInvoicesAccountCodesSummary)).EndInit();
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.ResumeLayout(false);
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ClientArea.PerformLayout();
			this.InvoicesAccountCodesSummaryDialog_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbxRecordLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxInvoiceNrUpper)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxInvoiceNrLower)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
