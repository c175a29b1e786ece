using System;
using System.Runtime.InteropServices;
using Extensibility;
using Microsoft.Office.Interop.Outlook;
using renriTia;

namespace cyviNex {
	/// <summary>
	/// The add-in class that Outlook creates. Office asks the same object for its ribbon and calls the
	/// ribbon callbacks on it, so it derives from RibbonX.
	/// </summary>
	[ComVisible(true)]
	public class Connect : RibbonX, IDTExtensibility2 {
		Microsoft.Office.Interop.Outlook.Application application;

		public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom) {
			Logger.Init("dorbeLix");
			application = (Microsoft.Office.Interop.Outlook.Application)Application;
			Send += new SendDelegate(onSend);
		}

		public void OnStartupComplete(ref Array custom) {
			// Outlook 2010 (14) and later have the main window's ribbon; older ones get the toolbar.
			if (Toolbar.OfficeVersion() < 14)
				Toolbar.addToolbar(application.ActiveExplorer());
		}

		public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom) {
		}

		public void OnAddInsUpdate(ref Array custom) {
		}

		public void OnBeginShutdown(ref Array custom) {
		}

		void onSend(MailItem MsgMail) {
			MsgMail.Send();
		}
	}
}
