using System;
using System.Linq;
using renriTia;
using Microsoft.Office.Core;
using System.Windows.Forms;

namespace cyviNex {
	/// <summary>
	/// Manages the add-in's command bar toolbar and its buttons.
	/// </summary>
	partial class Toolbar {
		const string settingsBtnTag = "dorbeLixSettings";

		static CommandBarButton btnSettings;

		/// <summary>
		/// Zero means "not yet computed"; the parsed version is cached after the first call.
		/// </summary>
		static int officeVersion = 0;
		public static int OfficeVersion() {
			if (officeVersion > 0)
				return officeVersion;

			// Takes only the first two digits of the product version, e.g. "15.0.4569" gives 15. A
			// version with fewer than two leading digits yields an empty match and int.Parse
			// throws.
			var regex = new System.Text.RegularExpressions.Regex(@"^\d\d");
			officeVersion = int.Parse(regex.Match(Application.ProductVersion).Value);

			return officeVersion;
		}

		/// <summary>
		/// Adds a menu item to a toolbar.
		/// </summary>
		/// <param name="toolbar">The toolbar window to which to add a menu item.</param>
		/// <param name="caption">The caption as it will be displayed in the menu.</param>
		/// <param name="tag">A unique identifier for the menu item.</param>
		/// <param name="imagekey">(optional) The name of the image corresponding to this menu item. This pertains to the name of the associated image resource.</param>
		/// <returns>A CommandBarButton item that represents the new toolbar button.</returns>
		public static CommandBarButton addToolbarButton(CommandBar toolbar, String caption, String tag, String imagekey, String tooltip) {
			object noArg = Type.Missing;

			//gets commandbar from passed parameter of current outlook explorer
			// The tag is the lookup key, so calling this again with the same tag returns the
			// existing button instead of adding a duplicate.
			CommandBarButton command = toolbar.FindControl(noArg, noArg, tag, noArg, noArg) as CommandBarButton;
			if (command != null) // has already been added	
				return command;

			//add a button with specified properties
			command = (CommandBarButton)toolbar.Controls.Add(MsoControlType.msoControlButton, noArg, noArg, noArg, true);

			// some icon assets may or may not exist, that's ok we'll guard against it
			stdole.IPictureDisp icon = ToolbarIcons.getIcon(imagekey);
			// Icon and mask come from the same key, so both are null or both are set.
			stdole.IPictureDisp mask = ToolbarIcons.getMask(imagekey);


			// no icone (text only)
			if (icon == null) {
				if (caption == null || caption == "") {
					// A button with neither icon nor caption would be blank, so a placeholder
					// caption keeps it visible and clickable.
					caption = "<MissingIcon>";
				}

				command.Style = MsoButtonStyle.msoButtonCaption;
			}
			// no caption (icon only!)
			else if (caption == null || caption == "") {
				command.Style = MsoButtonStyle.msoButtonIcon;
			}
			// both icon and caption
			else {
				command.Style = MsoButtonStyle.msoButtonIconAndCaption;
			}

			// set command bar
			command.Picture = icon;
			// The mask is assigned with the picture; it is what makes the icon's background
			// transparent.
			command.Mask = mask;
			command.Caption = caption;
			command.Tag = tag;

			command.TooltipText = tooltip;

			return command;
		}

		/// <summary>
		/// Adds the custom toolbar to the command bars of the specified explorer.
		/// </summary>
		/// <param name="explorer">The explorer window that receives the toolbar.</param>
		public static CommandBar addToolbar(Microsoft.Office.Interop.Outlook.Explorer explorer) {

			if (explorer == null)
				return null;

			// get handle to command bar for this explorer
			return _addToolbar(explorer.CommandBars);
		}

		/// <summary>
		/// Handles when a command bar button has been clicked.
		/// </summary>
		/// <param name="Ctrl">Reference to the control firing the click event.</param>
		/// <param name="CancelDefault">Not used.</param>
		static void onSettingsButtonClick(CommandBarButton Ctrl, ref bool CancelDefault) {
			using (SettingsForm settingsForm = new SettingsForm(launchFrom.outlook)) {
				settingsForm.ShowDialog();
			}
		}
	}
}
