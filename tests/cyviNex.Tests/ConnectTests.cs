/*
 * Tests Connect against the stubbed Outlook and Office classes. Started runs OnConnection, which
 * initializes Logger and hooks onSend to Send; tests that log or send need it. The error test
 * reads the same log file as LoggerTests. The settings test needs OnSettings to run a message
 * loop, because the Forms timer that closes the dialog only ticks inside one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using renriTia;
using Xunit;

namespace cyviNex.Tests {
	public class ConnectTests {
		class RibbonControl : IRibbonControl {
			public string Id { get; set; }
			public object Context { get; set; }
		}

		static Connect Started() {
			var connect = new Connect();
			Array custom = new object[0];
			// After this call, OnSendInspector reaches MailItem.Send through the onSend handler on
			// Send.
			connect.OnConnection(new Microsoft.Office.Interop.Outlook.Application(), ext_ConnectMode.ext_cm_Startup, null, ref custom);
			return connect;
		}

		[Theory]
		[InlineData("Microsoft.Outlook.Explorer", "Settings", "OnSettings")]
		[InlineData("Microsoft.Outlook.Mail.Compose", "dorbeLixSendCompose", "OnSendInspector")]
		public void GetCustomUIGivesEachWindowItsButton(string ribbonId, string buttonId, string onAction) {
			var customUI = XElement.Parse(new Connect().GetCustomUI(ribbonId));
			var button = customUI.Descendants(customUI.Name.Namespace + "button").Single();
			Assert.Equal(buttonId, (string)button.Attribute("id"));
			Assert.Equal(onAction, (string)button.Attribute("onAction"));
			// A ribbon id the add-in does not serve gives an empty string, not null or an empty
			// customUI element.
			Assert.Equal("", new Connect().GetCustomUI("Microsoft.Outlook.Contact"));
		}

		[Fact]
		public void OnGetImageGivesABitmapForTheAddinsButtonsOnly() {
			var connect = new Connect();
			foreach (var id in new[] { "Settings", "dorbeLixSend", "dorbeLixSendCompose" })
				Assert.NotNull(connect.OnGetImage(new RibbonControl { Id = id }));
			// An id outside the add-in's three buttons gives null instead of throwing.
			Assert.Null(connect.OnGetImage(new RibbonControl { Id = "Unknown" }));
		}

		[Fact]
		public void SendInspectorSendsTheInspectorsMail() {
			var mail = new MailItem();
			Started().OnSendInspector(new RibbonControl { Id = "dorbeLixSendCompose", Context = new Inspector { CurrentItem = mail } });
			Assert.True(mail.Sent);
		}

		[Fact]
		public void SendInspectorWithoutAnInspectorLogsAnErrorAndSendsNothing() {
			var connect = Started();
			int sent = 0;
			SendDelegate count = MsgMail => sent++;
			connect.Send += count;
			// A MailItem in Context in place of an Inspector must log an error and raise no Send.
			connect.OnSendInspector(new RibbonControl { Id = "dorbeLixSendCompose", Context = new MailItem() });
			// Only the last line is checked, because the file also holds earlier tests' lines.
			Assert.EndsWith(": ERROR Failed to locate mail item for inspector.", File.ReadAllLines(LoggerTests.LogPath).Last());

			connect.Send -= count;
			connect.OnSendInspector(new RibbonControl { Id = "dorbeLixSendCompose", Context = new Inspector { CurrentItem = new MailItem() } });
			// The count handler is removed before the second call, so only the failed first call
			// could have raised sent.
			Assert.Equal(0, sent);
		}

		[Fact]
		public void OnSettingsOpensTheSettingsDialog() {
			SettingsForm shown = null;
			// If no SettingsForm is ever found, the timer keeps running and the dialog stays open.
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) => {
				shown = System.Windows.Forms.Application.OpenForms.OfType<SettingsForm>().FirstOrDefault();
				if (shown != null) {
					timer.Stop();
					shown.Close();
				}
			};
			timer.Start();
			new Connect().OnSettings(new RibbonControl { Id = "Settings" });
			Assert.NotNull(shown);
		}
	}
}
