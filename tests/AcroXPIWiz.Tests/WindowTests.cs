/*
 * Tests the wizard window's page calls with two RecordingPage pages that write into one shared
 * log, then clicks buttons and compares the log. Find is also used by the other test classes.
 * Parallel test runs are turned off for the whole assembly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WizardLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AcroXPIWiz.Tests
{
	/// <summary>
	/// A page that writes each call the window makes into a log shared by all pages.
	/// </summary>
	class RecordingPage : UserControl, IWizardPage
	{
		/// <summary>
		/// Shared by both pages, so the log keeps the order of calls across pages.
		/// </summary>
		readonly List<string> log;
		readonly string name;

		public RecordingPage(string name, List<string> log)
		{
			this.name = name;
			this.log = log;
		}

		public string HeadingLabel { get { return "Heading " + name; } }
		public string DescriptionLabel { get { return "Description " + name; } }
		public Image Icon { get { return null; } }
		public void ShowHelp() { log.Add("Help " + name); }
		public void Initialize(WizardLibrary.WizardLibrary w) { log.Add("Initialize " + name); }
		public void EnterPage(WizardLibrary.WizardLibrary w) { log.Add("Enter " + name); }
		public void LeavePage(WizardLibrary.WizardLibrary w) { log.Add("Leave " + name); }
	}

	public class WindowTests
	{
		internal static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches nested controls too; a missing name throws on [0] rather than giving null.
			return (T) parent.Controls.Find(name, true)[0];
		}

		static WizardLibrary.WizardLibrary Open(List<string> log)
		{
			WizardLibrary.WizardLibrary window = new WizardLibrary.WizardLibrary();
			window.AddPage(new RecordingPage("1", log));
			window.AddPage(new RecordingPage("2", log));
			// Show rather than ShowDialog, so OnLoad runs and initializes the pages while the test
			// keeps control.
			window.Show();
			return window;
		}

		static string[] Click(Form window, string button, List<string> log)
		{
			// Clearing first leaves only the calls that this click made.
			log.Clear();
			Find<Button>(window, button).PerformClick();
			return log.ToArray();
		}

		[Fact]
		public void NextBackHelpAndCancelCallThePages()
		{
			List<string> log = new List<string>();
			using (WizardLibrary.WizardLibrary window = Open(log))
			{
				// Both pages are initialized before the first one is entered.
				Assert.Equal(new[] { "Initialize 1", "Initialize 2", "Enter 1" }, log);
				Assert.Equal("Heading 1", Find<Label>(window, "heading").Text);
				Assert.False(Find<Button>(window, "back").Enabled);

				Assert.Equal(new[] { "Leave 1", "Enter 2" }, Click(window, "next", log));
				Assert.Equal("Description 2", Find<Label>(window, "description").Text);
				Assert.False(Find<Button>(window, "next").Enabled);
				Assert.Equal(new[] { "Help 2" }, Click(window, "help", log));
				Assert.Equal(new[] { "Leave 2", "Enter 1" }, Click(window, "back", log));

				// Cancel sets the result through the button's DialogResult property and calls no
				// page.
				Assert.Empty(Click(window, "cancel", log));
				Assert.Equal(DialogResult.Cancel, window.DialogResult);
			}
		}

		[Fact]
		public void FinishLeavesTheCurrentPage()
		{
			List<string> log = new List<string>();
			using (WizardLibrary.WizardLibrary window = Open(log))
			{
				// Finish works from the first page as well and leaves only the page that is shown.
				Assert.Equal(new[] { "Leave 1" }, Click(window, "finish", log));
				Assert.Equal(DialogResult.OK, window.DialogResult);
			}
		}
	}
}
