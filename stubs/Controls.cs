// Stand-in for the commercial control suite's editor, panel and message box: plain WinForms
// controls with only the members that the dialog calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.Misc
{
	public class UltraPanel : Panel
	{
		public UltraPanel()
		{
			Controls.Add(ClientArea);
		}

		public Panel ClientArea { get; } = new Panel { Dock = DockStyle.Fill };
	}
}

namespace Infragistics.Win.UltraMessageBox
{
	public enum MessageBoxStyle { Default }

	public class UltraMessageBoxInfo
	{
		/// <summary>
		/// The style and showHelpButton arguments are dropped in this stub, and a standard WinForms
		/// MessageBox is shown instead of the suite's own styled box.
		/// </summary>
		public UltraMessageBoxInfo(MessageBoxStyle style, IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
			MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultableBoolean showHelpButton)
		{
			Owner = owner;
			Text = text;
			Caption = caption;
			Buttons = buttons;
			Icon = icon;
			DefaultButton = defaultButton;
		}

		public IWin32Window Owner { get; }
		public string Text { get; }
		public string Caption { get; }
		public MessageBoxButtons Buttons { get; }
		public MessageBoxIcon Icon { get; }
		public MessageBoxDefaultButton DefaultButton { get; }
	}

	public class UltraMessageBoxManager : Component
	{
		public UltraMessageBoxManager(IContainer container)
		{
			container.Add(this);
		}

		public ContainerControl ContainingControl { get; set; }

		public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
		{
			return MessageBox.Show(info.Owner, info.Text, info.Caption, info.Buttons, info.Icon, info.DefaultButton);
		}
	}
}
