// Stand-in for Office's office.dll (Microsoft.Office.Core): the ribbon interfaces and a command bar
// model kept in memory, with only the members that the add-in and the Outlook stand-in call.
using System.Collections.Generic;

namespace Microsoft.Office.Core {
	public interface IRibbonExtensibility {
		string GetCustomUI(string RibbonID);
	}

	public interface IRibbonUI {
	}

	public interface IRibbonControl {
		string Id { get; }
		object Context { get; }
	}

	public enum MsoControlType { msoControlButton }

	public enum MsoButtonStyle { msoButtonIcon, msoButtonCaption, msoButtonIconAndCaption }

	public enum MsoBarPosition { msoBarTop }

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	public class CommandBars {
		/// <summary>
		/// Ignores its arguments and keeps no bars, unlike Office, which adds the named bar.
		/// </summary>
		public CommandBar Add(object Name, object Position, object MenuBar, object Temporary) {
			return new CommandBar();
		}
	}

	public class CommandBar {
		public bool Visible;
		public CommandBarControls Controls = new CommandBarControls();

		/// <summary>
		/// Compares Tag only; Office also filters by Type, Id, Visible and Recursive.
		/// </summary>
		public CommandBarButton FindControl(object Type, object Id, object Tag, object Visible, object Recursive) {
			return Controls.Find(control => control.Tag == (string)Tag);
		}
	}

	public class CommandBarControls : List<CommandBarButton> {
		public CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary) {
			var button = new CommandBarButton();
			Add(button);
			return button;
		}
	}

	public class CommandBarButton {
		public MsoButtonStyle Style;
		public stdole.IPictureDisp Picture;
		public stdole.IPictureDisp Mask;
		public string Caption;
		public string Tag;
		public string TooltipText;

		public event _CommandBarButtonEvents_ClickEventHandler Click;
	}
}
