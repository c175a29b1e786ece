using Microsoft.Office.Core;

namespace cyviNex {
	partial class Toolbar {
		/// <summary>
		/// Adds the add-in's temporary toolbar, with its settings button, at the top of the given command bars.
		/// </summary>
		/// <param name="commandBars">The command bars of an explorer window.</param>
		/// <returns>The new toolbar.</returns>
		static CommandBar _addToolbar(CommandBars commandBars) {
			CommandBar toolbar = commandBars.Add("dorbeLix", MsoBarPosition.msoBarTop, false, true);

			// the static field keeps the button, and so its Click handler, alive
			btnSettings = addToolbarButton(toolbar, "Settings", settingsBtnTag, "settings", "dorbeLix settings");
			btnSettings.Click += new _CommandBarButtonEvents_ClickEventHandler(onSettingsButtonClick);

			toolbar.Visible = true;
			return toolbar;
		}
	}
}
