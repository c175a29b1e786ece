// Stand-in for Outlook.exe: loads the add-in as Outlook does (OnConnection, OnStartupComplete, the
// ribbon XML with its callbacks called by the names it gives) and presses the ribbon buttons whose
// ids are on the command line. No real mail is sent: the mail item only records that it was.
using System;
using System.Linq;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace Outlook {
	class RibbonUI : IRibbonUI {
	}

	class RibbonControl : IRibbonControl {
		public string Id { get; set; }
		public object Context { get; set; }
	}

	static class Program {
		[STAThread]
		static void Main(string[] args) {
			var application = new Application();
			var addin = new cyviNex.Connect();
			Array custom = new object[0];
			addin.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			addin.OnStartupComplete(ref custom);

			foreach (var ribbonId in new[] { "Microsoft.Outlook.Explorer", "Microsoft.Outlook.Mail.Compose" }) {
				var customUI = XElement.Parse(addin.GetCustomUI(ribbonId));
				Call(addin, (string)customUI.Attribute("onLoad"), new RibbonUI());
				foreach (var button in customUI.Descendants(customUI.Name.Namespace + "button")) {
					var mail = new MailItem();
					var control = new RibbonControl { Id = (string)button.Attribute("id") };
					control.Context = ribbonId == "Microsoft.Outlook.Explorer" ? (object)application.ActiveExplorer() : new Inspector { CurrentItem = mail };
					var image = (System.Drawing.Bitmap)Call(addin, (string)button.Attribute("getImage"), control);
					Console.WriteLine(ribbonId + ": " + control.Id + ", image " + image.Width + "x" + image.Height);
					if (args.Contains(control.Id)) {
						Call(addin, (string)button.Attribute("onAction"), control);
						if (control.Context is Inspector)
							Console.WriteLine(control.Id + ": mail sent: " + mail.Sent);
					}
				}
			}

			addin.OnBeginShutdown(ref custom);
			addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}

		static object Call(object addin, string callback, object argument) {
			return addin.GetType().GetMethod(callback).Invoke(addin, new[] { argument });
		}
	}
}
