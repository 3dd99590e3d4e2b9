// Stand-in for the commercial control suite's Infragistics.Win types that the dialog calls:
// appearances and enums are plain values; the controls live in the other files of stubs/.
using System.Drawing;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum HAlign { Default, Left, Center, Right }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted }
	public enum GradientStyle { Default, None, Vertical, Horizontal }
	public enum GradientAlignment { Default, Element }
	public enum TextTrimming { Default, EllipsisCharacter, EllipsisCharacterWithLineLimit }
	public enum HeaderStyle { Default, WindowsXPCommand }

	public class FontData
	{
		public string BoldAsString { get; set; }
		public DefaultableBoolean Bold { get; set; }
	}

	public class Appearance
	{
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Color ForeColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public HAlign TextHAlign { get; set; }
		public string TextHAlignAsString { get; set; }
		public FontData FontData { get; } = new FontData();
	}
}
