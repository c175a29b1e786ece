// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook): an application with one
// explorer, an inspector and a mail item that only records that it was sent.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook {
	public class Application {
		readonly Explorer explorer = new Explorer();

		public Explorer ActiveExplorer() {
			return explorer;
		}
	}

	public class Explorer {
		public CommandBars CommandBars = new CommandBars();
	}

	public class Inspector {
		public object CurrentItem;
	}

	public class MailItem {
		public bool Sent;

		public void Send() {
			Sent = true;
		}
	}
}
