/*
 * Supplies the Outlook ribbon layout and callbacks for this add-in. GetCustomUI picks an embedded
 * XML file by ribbon id, and Ribbon_Load keeps the ribbon UI that Outlook passes in. OnGetImage
 * maps control ids to bitmaps. A click on the compose window's send button finds the mail item
 * behind the inspector and passes it to whatever handlers have joined the Send event.
 */
using System.Windows.Forms;

using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using HtmlAgilityPack;
using renriTia;

namespace cyviNex {
	public delegate void SendDelegate(MailItem MsgMail);

	[ComVisible(true)]
	public class RibbonX : Microsoft.Office.Core.IRibbonExtensibility {

		private IRibbonUI ribbon;

		private SendDelegate _send;

		public RibbonX() {
		}

		#region IRibbonExtensibility Members

		/// <summary>
		/// Explorer and compose ribbons get their own embedded XML; any other id gets an empty
		/// string, meaning no custom UI. If the named resource is missing, GetResourceText returns
		/// null instead.
		/// </summary>
		public string GetCustomUI(string ribbonID) {
			if (ribbonID == "Microsoft.Outlook.Explorer") {
				return GetResourceText("cyviNex.RibbonSettingsX.xml");
			}
			else if (ribbonID == "Microsoft.Outlook.Mail.Compose") {
				return GetResourceText("cyviNex.RibbonSendX.xml");
			}

			return "";
		}

		#endregion

		#region Ribbon Callbacks
		//Create callback methods here. For more information about adding callback methods, visit http://go.microsoft.com/fwlink/?LinkID=271226

		public void Ribbon_Load(Microsoft.Office.Core.IRibbonUI ribbonUI) {
			this.ribbon = ribbonUI;
		}
		public void OnSettings(Microsoft.Office.Core.IRibbonControl control) {
			using (SettingsForm settingsForm = new SettingsForm(launchFrom.outlook)) {
				settingsForm.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing when no Send handler is attached. A missing inspector, missing item or
		/// non-mail item is logged rather than thrown.
		/// </summary>
		public void OnSendInspector(Microsoft.Office.Core.IRibbonControl control) {
			if (_send != null) {
				try {
					var inspector = control.Context as Microsoft.Office.Interop.Outlook.Inspector;
					MailItem MsgMail = null;
					if (inspector != null && inspector.CurrentItem != null) {
						MsgMail = (inspector.CurrentItem as MailItem);
					}
					if (MsgMail != null) {
						// execute the send
						_send(MsgMail);
					}
					else {
						Logger.Error("Failed to locate mail item for inspector.");
					}
				}
				catch (System.Exception e) {
					Logger.Error("Failed to locate mail item for inspector. [" + e.ToString() + "].");
				}
				finally {
					// Runs collection and finalization twice, so objects freed by the first round
					// of finalizers are also collected before the callback returns.
					GC.Collect();
					GC.WaitForPendingFinalizers();
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
		}

		public System.Drawing.Bitmap OnGetImage(IRibbonControl control) {
			switch (control.Id) {
				case "Settings":
					return cyviNex.Properties.Resources.settingsIcon;
				case "dorbeLixSend":
					return cyviNex.Properties.Resources.sendIcon;
				case "dorbeLixSendCompose":
					return cyviNex.Properties.Resources.sendIcon;
			}
			return null;
		}


		/// <summary>
		/// Both accessors read the current delegate and build the combined or reduced one.
		/// CompareExchange stores it only if _send is unchanged; otherwise the loop retries, so a
		/// concurrent subscribe or unsubscribe is not lost.
		/// </summary>
		public event SendDelegate Send {
			add {
				SendDelegate send, prev;
				do {
					prev = _send;
					send = (SendDelegate)Delegate.Combine(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _send, send, prev) != prev);
			}

			remove {
				SendDelegate send, prev;
				do {
					prev = _send;
					send = (SendDelegate)Delegate.Remove(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _send, send, prev) != prev);
			}

		}

		#endregion



		#region Helpers

		/// <summary>
		/// Matches manifest names ignoring case and reads the first match in full. Returns null
		/// when no name matches.
		/// </summary>
		private static string GetResourceText(string resourceName) {
			Assembly asm = Assembly.GetExecutingAssembly();
			string[] resourceNames = asm.GetManifestResourceNames();
			for (int i = 0; i < resourceNames.Length; ++i) {
				if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0) {
					using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i]))) {
						if (resourceReader != null) {
							return resourceReader.ReadToEnd();
						}
					}
				}
			}
			return null;
		}

		#endregion
	}
}
