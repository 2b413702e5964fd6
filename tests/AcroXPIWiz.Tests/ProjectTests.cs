/*
 * Checks template expansion and project writing. It runs Expand and Keep on small strings, and
 * WriteProject into a fresh temporary folder with every choice off or every choice on. It also
 * drives Execute through its real window, with a timer that presses a button once the window
 * shows.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EnvDTE;
using WizardLibrary;
using Xunit;

namespace AcroXPIWiz.Tests
{
	public class ProjectTests
	{
		static NotifyFunc Notify(string name)
		{
			// First throws if no catalogue entry has that name.
			return NotifyFunc.GetNotifyFuncs().First(n => n.Name == name);
		}

		[Fact]
		public void ExpandRepeatsEveryBlockPerItemAndKeepDropsOrKeepsABlock()
		{
			string template = "A\n$NotifyFuncIterator$\nreg($NotifyFuncName$);\n$EndNotifyFuncIterator$\nB\n" +
				"$NotifyFuncIterator$\nvoid My$NotifyFuncName$($NotifyFuncArgs$) {}\n$EndNotifyFuncIterator$\nC";
			ArrayList items = new ArrayList { Notify("AVAppWillQuit"), Notify("AVDocDidClose") };

			Assert.Equal("A\nreg(AVAppWillQuit);\nreg(AVDocDidClose);\nB\nvoid MyAVAppWillQuit(void* clientData) {}\n" +
				"void MyAVDocDidClose(AVDoc doc, void* clientData) {}\nC",
				IteratedItem.Expand(template, NotifyFunc.Start, NotifyFunc.End, items));
			// With no items, both blocks vanish together with their marker lines' breaks, leaving
			// A, B and C joined.
			Assert.Equal("A\nB\nC", IteratedItem.Expand(template, NotifyFunc.Start, NotifyFunc.End, new ArrayList()));

			string option = "x\n$On$\nkept\n$EndOn$\ny $On$z$EndOn$";
			// The first block's markers stand alone on their lines and take their breaks; the
			// inline block has no breaks, so "y " keeps its space.
			Assert.Equal("x\ny ", IteratedItem.Keep(option, "$On$", "$EndOn$", false));
			Assert.Equal("x\nkept\ny z", IteratedItem.Keep(option, "$On$", "$EndOn$", true));
		}

		static string[] Write(Wizard wizard, string name)
		{
			// A new GUID folder per call keeps runs apart, and WriteProject creates the missing
			// folders itself.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), name);
			wizard.WriteProject(name, folder);
			string[] files = { File.ReadAllText(Path.Combine(folder, name + ".cpp")),
				File.ReadAllText(Path.Combine(folder, name + ".vcxproj")) };
			foreach (string text in files)
				Assert.DoesNotMatch(new Regex(@"\$\w+\$"), text);
			return files;
		}

		/// <summary>
		/// Text that appears only when some choice is on: the first test expects none of it with
		/// nothing chosen, and the second expects all of it with every choice on.
		/// </summary>
		static readonly string[] Chosen = { "afxwin.h", "HFTServerNew", "gCatalogHFT = ASExtensionMgrGetHFT", "REPLACE(",
			"AVAppRegisterNotification", "\"About Bare...\"", "Preferences...", "Bare Help", "Bare Command\"",
			"AVToolBarAddButton", "AVAppRegisterTool", "AddMenuItem", "UseOfMfc", "READER_PLUGIN" };

		[Fact]
		public void NothingChosenWritesOnlyTheEntryPoints()
		{
			string both = string.Join("", Write(new Wizard(), "Bare"));
			foreach (string entry in new[] { "ASAtomFromString(\"Bare\")", "PluginExportHFTs(void)",
				"PluginImportReplaceAndRegister(void)", "PluginInit(void)", "PluginUnload(void)", "Bare.cpp", ".api" })
				Assert.Contains(entry, both);
			foreach (string part in Chosen)
				Assert.DoesNotContain(part, both);
		}

		[Fact]
		public void EveryChoiceShowsInTheWrittenFiles()
		{
			Wizard wizard = new Wizard();
			wizard.commandButton = wizard.commandMenu = wizard.addHelp = wizard.addPref = wizard.addAbout = true;
			wizard.customTool = wizard.forReader = wizard.useMFC = wizard.exportHFT = wizard.importHFT = true;
			wizard.importHFTs.Add(ImportHFT.GetImportHFTs().First(h => h.ToString() == "Catalog"));
			wizard.replaceFuncs.AddRange(ReplaceFunc.GetReplaceFuncs().Where(f => f.Name == "AVAppCanQuit" || f.Name == "AVAppOpenDialog").ToArray());
			wizard.notifyFuncs.Add(Notify("AVDocDidOpen"));

			string both = string.Join("", Write(wizard, "Bare"));
			foreach (string part in Chosen)
				Assert.Contains(part, both);
			Assert.Contains("ACCB1 ASBool ACCB2 MyAVAppCanQuit(void)", both);
			// The replacement passes the call on to the saved function; AVAppCanQuit's "void"
			// gives an empty argument list, and AVAppOpenDialog's names come from ArgNames.
			Assert.Contains("AVAppCanQuitSEL, gAVAppCanQuitReplaced)();", both);
			Assert.Contains("gAVAppOpenDialogReplaced)(dialogParams, outFileSys, outASPathNames, outNumASPathNames, ioChosenFilterIndex);", both);
			Assert.Contains("ACCB1 void ACCB2 MyAVDocDidOpen(AVDoc doc, ASInt32 error, void* clientData)", both);
		}

		/// <summary>
		/// Calls Execute as the host does, and presses the button named once the window is up.
		/// </summary>
		static wizardResult Execute(string button, string folder)
		{
			// A Windows Forms Timer ticks on this thread's message loop, which ShowDialog inside
			// Execute keeps running, so the tick finds the window while Execute still waits.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is WizardLibrary.WizardLibrary && f.Visible);
				// Ticks that come before the window is shown try again at the next interval.
				if (window == null)
					return;
				timer.Stop();
				WindowTests.Find<Button>(window, button).PerformClick();
			};
			timer.Start();
			// Laid out as the host fills them, with [1] the name, [2] the folder and [4]
			// exclusive; Application is null, so no solution is touched.
			object[] context = { Constants.vsWizardNewProject, "Sample", folder, "", true, "Sample", false };
			object[] custom = new object[0];
			wizardResult result = wizardResult.wizardResultFailure;
			((IDTWizard) new Wizard()).Execute(null, IntPtr.Zero, ref context, ref custom, ref result);
			timer.Dispose();
			return result;
		}

		[Fact]
		public void ExecuteWritesTheProjectOnFinishAndNothingOnCancel()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Sample");
			Assert.Equal(wizardResult.wizardResultCancel, Execute("cancel", folder));
			// Cancel returns before WriteProject, so not even the folder is made.
			Assert.False(Directory.Exists(folder));

			Assert.Equal(wizardResult.wizardResultSuccess, Execute("finish", folder));
			Assert.Equal(new[] { "Sample.cpp", "Sample.vcxproj" },
				Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
		}
	}
}
