/*
 * Loads the invoices whose numbers fall in a range, up to a record limit, and their line items
 * into one DataSet over one connection, and links the two tables by invoice number. It then adds a
 * decimal column for each account code to both tables. Each line item's amount goes into its own
 * code's column, and the amounts are also added up per invoice. The raw account_code and amount
 * columns are dropped at the end.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;

using MySqlConnector;

namespace Dalnezo.InvoiceManagement.Libraries
{
	/// <summary>
	/// Loads the invoices and credits of a number range with their line items, and one decimal column
	/// per account code of those line items in both tables.
	/// </summary>
	public static class InvoicesAccountCodesSummaryData
	{
		private const string _invoiceLineItemsRelation = "Invoice Line Items";

		/// <summary>
		/// Both queries use this condition with the same three parameters, so the line item
		/// subquery picks the same invoice numbers as the invoice query; e.g. lower 1001, upper
		/// 1004 and limit 3 give invoices 1001 to 1003 and only their line items.
		/// </summary>
		private const string _rangeCondition = "invoice_number BETWEEN @lower AND @upper ORDER BY invoice_number LIMIT @limit";

		private const string _invoicesQuery = "SELECT invoice_date AS `Invoice Date`, invoice_number AS `Invoice Number`, document_type AS `T`, " +
			"company AS `Company`, currency AS `Currency`, tax_class AS `Tax Class`, net AS `Net`, gross AS `Gross` FROM invoices WHERE " + _rangeCondition;

		private const string _lineItemsQuery = "SELECT l.invoice_number AS `Invoice Number`, l.order_number AS `Order Number`, l.description AS `Description`, " +
			"l.order_state AS `Order State`, l.tax_class AS `Tax Class`, l.payment_method AS `Payment Method`, l.vat_id AS `VAT Id`, " +
			"l.order_created AS `Order Created`, l.account_code, l.amount FROM invoice_line_items l " +
			"JOIN (SELECT invoice_number FROM invoices WHERE " + _rangeCondition + ") i ON i.invoice_number = l.invoice_number " +
			"ORDER BY l.invoice_number, l.id";

		public static DataSet Load(int invoiceNrLower, int invoiceNrUpper, int recordLimit)
		{
			DataSet dataSet = new DataSet();
			using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["InvoiceManagement"].ConnectionString))
			{
				DataTable invoices = Fill(dataSet, connection, "Invoices", _invoicesQuery, invoiceNrLower, invoiceNrUpper, recordLimit);
				DataTable lineItems = Fill(dataSet, connection, "InvoiceLineItems", _lineItemsQuery, invoiceNrLower, invoiceNrUpper, recordLimit);
				// The relation's constraint needs every line item's invoice number to exist in
				// Invoices, which the shared condition gives; GetParentRow below relies on it.
				DataRelation relation = dataSet.Relations.Add(_invoiceLineItemsRelation, invoices.Columns["Invoice Number"], lineItems.Columns["Invoice Number"]);
				// Account codes are added in sorted order after the queried columns, e.g. 4400 and
				// 4000 give columns 4000 then 4400; a DBNull account code fails the string cast.
				foreach (string accountCode in lineItems.Rows.Cast<DataRow>().Select(item => (string)item["account_code"]).Distinct().OrderBy(code => code))
				{
					invoices.Columns.Add(accountCode, typeof(decimal));
					lineItems.Columns.Add(accountCode, typeof(decimal));
				}
				foreach (DataRow item in lineItems.Rows)
				{
					string accountCode = (string)item["account_code"];
					item[accountCode] = item["amount"];
					DataRow invoice = item.GetParentRow(relation);
					// An invoice's first amount for a code finds DBNull, which counts as 0; e.g.
					// line items of 60 and 40 on one code give 100, and codes with no line item on
					// the invoice stay DBNull.
					invoice[accountCode] = (invoice[accountCode] as decimal? ?? 0) + (decimal)item["amount"];
				}
				// These columns can only go after the loop, which reads both of them for every
				// line item.
				lineItems.Columns.Remove("account_code");
				lineItems.Columns.Remove("amount");
			}
			return dataSet;
		}

		private static DataTable Fill(DataSet dataSet, MySqlConnection connection, string tableName, string query, int invoiceNrLower, int invoiceNrUpper, int recordLimit)
		{
			// The adapter opens the connection if it is closed and closes it again after the fill.
			MySqlDataAdapter adapter = new MySqlDataAdapter(query, connection);
			adapter.SelectCommand.Parameters.AddWithValue("@lower", invoiceNrLower);
			adapter.SelectCommand.Parameters.AddWithValue("@upper", invoiceNrUpper);
			adapter.SelectCommand.Parameters.AddWithValue("@limit", recordLimit);
			adapter.Fill(dataSet, tableName);
			return dataSet.Tables[tableName];
		}
	}
}
