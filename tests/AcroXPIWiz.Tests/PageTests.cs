/*
 * Checks Page1 to Page4 without the wizard window: controls are found by name and set directly,
 * and EnterPage and LeavePage are called by hand with a null window. The tests show that pages
 * copy their choices into the Wizard only on LeavePage. They also show that Page3 and Page4 list
 * only Reader entries when forReader is set, and tick again saved items that are still listed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AcroXPIWiz.Tests
{
	public class PageTests
	{
		static void Tick(Control page, params string[] boxes)
		{
			foreach (string box in boxes)
				WindowTests.Find<CheckBox>(page, box).Checked = true;
		}

		static CheckedListBox List(Control page, string name)
		{
			return WindowTests.Find<CheckedListBox>(page, name);
		}

		static void Check(CheckedListBox list, string item)
		{
			// FindStringExact matches the item's ToString text, which here is the name; a name
			// that is not listed gives -1, and SetItemChecked throws on it.
			list.SetItemChecked(list.FindStringExact(item), true);
		}

		static string[] Checked(CheckedListBox list)
		{
			return list.CheckedItems.Cast<object>().Select(i => i.ToString()).ToArray();
		}

		[Fact]
		public void Page1AndPage2ChoicesReachTheWizardWhenLeft()
		{
			Wizard wizard = new Wizard();
			Page1 page1 = new Page1(wizard);
			Page2 page2 = new Page2(wizard);
			Tick(page1, "commandTool", "about");
			Tick(page2, "usesMFC");
			// Ticking a box leaves the Wizard unchanged until LeavePage.
			Assert.False(wizard.commandButton);

			page1.LeavePage(null);
			page2.LeavePage(null);
			// The order is commandButton, commandMenu, addHelp, addPref, addAbout, customTool, so
			// "commandTool" set commandButton and "about" set addAbout.
			Assert.Equal(new[] { true, false, false, false, true, false },
				new[] { wizard.commandButton, wizard.commandMenu, wizard.addHelp, wizard.addPref, wizard.addAbout, wizard.customTool });
			Assert.Equal(new[] { true, false, false }, new[] { wizard.useMFC, wizard.exportHFT, wizard.forReader });
		}

		[Fact]
		public void Page3KeepsReaderHFTsAndTicksAgainWhatWasSaved()
		{
			Wizard wizard = new Wizard();
			Page3 page = new Page3(wizard);
			CheckedListBox list = List(page, "importedHFTsListBox");
			page.EnterPage(null);
			Check(list, "AcroColor");
			Check(list, "Catalog");
			page.LeavePage(null);
			Assert.True(wizard.importHFT);
			Assert.Equal(new[] { "AcroColor", "Catalog" }, wizard.importHFTs.Cast<object>().Select(i => i.ToString()));

			wizard.forReader = true;
			page.EnterPage(null);
			// With forReader set, only the nine HFTs that Reader has are listed, so AcroColor
			// drops out and only Catalog stays ticked.
			Assert.Equal(9, list.Items.Count);
			Assert.Equal(new[] { "Catalog" }, Checked(list));
			list.SetItemChecked(list.FindStringExact("Catalog"), false);
			page.LeavePage(null);
			// Unticking the last item turns importHFT off and empties importHFTs.
			Assert.False(wizard.importHFT);
			Assert.Empty(wizard.importHFTs);
		}

		[Fact]
		public void Page4KeepsReaderFunctionsAndTicksAgainWhatWasSaved()
		{
			Wizard wizard = new Wizard();
			Page4 page = new Page4(wizard);
			CheckedListBox functions = List(page, "functionsListBox");
			CheckedListBox notifications = List(page, "notificationsListBox");
			page.EnterPage(null);
			Check(functions, "AVDocDoSave");
			Check(functions, "AVDocClose");
			Check(notifications, "AVDocDidOpen");
			page.LeavePage(null);
			Assert.Equal(2, wizard.replaceFuncs.Count);
			Assert.Equal("AVDocDidOpen", ((NotifyFunc) wizard.notifyFuncs[0]).Name);

			wizard.forReader = true;
			page.EnterPage(null);
			// Thirteen of the twenty replaceable functions have Reader set; AVDocDoSave is not one
			// of them, so only AVDocClose is ticked again.
			Assert.Equal(13, functions.Items.Count);
			Assert.Equal(118, notifications.Items.Count);
			Assert.Equal(new[] { "AVDocClose" }, Checked(functions));
			Assert.Equal(new[] { "AVDocDidOpen" }, Checked(notifications));
		}

		[Fact]
		public void SelectAllAndDeselectAll()
		{
			Wizard wizard = new Wizard();
			Page3 page3 = new Page3(wizard);
			Page4 page4 = new Page4(wizard);
			// PerformClick only clicks a button that can be selected, which needs it to be
			// visible, so the pages sit on a shown Form.
			using (Form form = new Form())
			{
				form.Controls.Add(page3);
				form.Controls.Add(page4);
				form.Show();
				page3.EnterPage(null);
				page4.EnterPage(null);
				foreach (string[] group in new[] {
					new[] { "importedHFTsListBox", "SelectAll", "DeselectAll" },
					new[] { "functionsListBox", "SelAllFunc", "DeSelAllFunc" },
					new[] { "notificationsListBox", "SelAllNotify", "DeSelAllNotify" } })
				{
					CheckedListBox list = List(form, group[0]);
					WindowTests.Find<Button>(form, group[1]).PerformClick();
					Assert.Equal(list.Items.Count, list.CheckedItems.Count);
					WindowTests.Find<Button>(form, group[2]).PerformClick();
					Assert.Empty(list.CheckedItems);
				}
			}
		}
	}
}
