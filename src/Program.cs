/*
 * Enables visual styles and runs the invoices account codes summary dialog as the main window.
 */
using System;
using System.Windows.Forms;

using Dalnezo.InvoiceManagement.Dialogs;

namespace Dalnezo.InvoiceManagement
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new InvoicesAccountCodesSummaryDialog());
		}
	}
}
