// Stand-in for the commercial control suite's toolbars: at EndInit each toolbar becomes a ToolStrip
// in the dock area of its position, and a button click raises the manager's ToolClick event.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right }

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; }
	}

	public class AppearancesSmall
	{
		public Appearance Appearance { get; set; }
	}

	public class SharedProps
	{
		public string Caption { get; set; }
		public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
		public bool AllowMultipleInstances { get; set; }
		public int Width { get; set; }
	}

	public class InstanceProps
	{
		public int Width { get; set; }
		public bool IsFirstInGroup { get; set; }
	}

	public abstract class ToolBase
	{
		protected ToolBase(string key)
		{
			Key = key;
		}

		public string Key { get; }
		public SharedProps SharedPropsInternal { get; } = new SharedProps();
		public InstanceProps InstanceProps { get; } = new InstanceProps();
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class LabelTool : ToolBase
	{
		public LabelTool(string key) : base(key) { }
	}

	public class ControlContainerTool : ToolBase
	{
		public ControlContainerTool(string key) : base(key) { }

		public string ControlName { get; set; }
	}

	public class UltraToolbar
	{
		public UltraToolbar(string key)
		{
			Key = key;
		}

		public string Key { get; }
		public string Text { get; set; }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public DockedPosition DockedPosition { get; set; }
		public List<ToolBase> NonInheritedTools { get; } = new List<ToolBase>();
	}

	public class UltraToolbarsDockArea : Panel
	{
		private DockedPosition _dockedPosition;

		public UltraToolbarsManager ToolbarsManager { get; set; }

		public DockedPosition DockedPosition
		{
			get { return _dockedPosition; }
			set
			{
				_dockedPosition = value;
				Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
			}
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
		}

		public event ToolClickEventHandler ToolClick;

		public int DesignerFlags { get; set; }
		public ContainerControl DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
		public List<ToolBase> Tools { get; } = new List<ToolBase>();

		public void BeginInit() { }

		/// <summary>
		/// The strips are built only here, so tools or toolbars added after EndInit never appear,
		/// unlike the suite's manager, which shows later changes.
		/// </summary>
		public void EndInit()
		{
			foreach (UltraToolbar toolbar in Toolbars)
			{
				ToolStrip strip = new ToolStrip { Name = toolbar.Key, Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
				foreach (ToolBase tool in toolbar.NonInheritedTools)
				{
					if (tool.InstanceProps.IsFirstInGroup)
						strip.Items.Add(new ToolStripSeparator());
					strip.Items.Add(CreateItem(tool, Tools.Find(t => t.Key == tool.Key) ?? tool));
				}
				DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>()
					.First(area => area.ToolbarsManager == this && area.DockedPosition == toolbar.DockedPosition).Controls.Add(strip);
			}
		}

		private ToolStripItem CreateItem(ToolBase tool, ToolBase shared)
		{
			// Only the caption is used; tool appearances are ignored in this stub, unlike the
			// suite's manager, which draws them.
			string caption = shared.SharedPropsInternal.Caption ?? tool.Key;
			if (tool is ControlContainerTool container)
			{
				Control control = DockWithinContainer.Controls.Find(container.ControlName, true).First();
				int width = tool.InstanceProps.Width > 0 ? tool.InstanceProps.Width : shared.SharedPropsInternal.Width;
				if (width > 0)
					control.Width = width;
				// The strip sizes a hosted control to its preferred size, which for an empty text box is a few pixels.
				control.MinimumSize = control.Size;
				return new ToolStripControlHost(control) { Name = tool.Key };
			}
			if (tool is LabelTool)
				return new ToolStripLabel(caption) { Name = tool.Key };
			return new ToolStripButton(caption, null, (sender, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool))) { Name = tool.Key };
		}
	}
}
