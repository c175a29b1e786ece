/*
 * Tests Toolbar's static helpers on the in-memory stub command bars, where FindControl matches
 * only by tag.
 */
using Microsoft.Office.Core;
using Xunit;

namespace cyviNex.Tests {
	public class ToolbarTests {
		[Fact]
		public void AddToolbarButtonReusesItsTagAndFallsBackToACaption() {
			CommandBar bar = new CommandBars().Add("test", MsoBarPosition.msoBarTop, false, true);

			// "no bitmap" has no icon, so the button falls back to caption style.
			CommandBarButton button = Toolbar.addToolbarButton(bar, "Caption", "tag", "no bitmap", "tip");
			Assert.Equal(MsoButtonStyle.msoButtonCaption, button.Style);
			Assert.Equal("Caption", button.Caption);
			// Same tag returns the existing button, so Controls still holds one.
			Assert.Same(button, Toolbar.addToolbarButton(bar, "Other", "tag", "no bitmap", "tip"));
			Assert.Single(bar.Controls);

			// An empty caption and a null icon key give the "<MissingIcon>" caption.
			Assert.Equal("<MissingIcon>", Toolbar.addToolbarButton(bar, "", "other tag", null, null).Caption);
			Assert.Null(Toolbar.addToolbar(null));
		}

		[Fact]
		public void IconsAreNullForAKeyWithNoBitmap() {
			Assert.Null(ToolbarIcons.getIcon("no bitmap"));
			Assert.Null(ToolbarIcons.getMask("no bitmap"));
		}
	}
}
