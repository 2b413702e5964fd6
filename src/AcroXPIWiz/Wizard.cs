using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EnvDTE;
using WizardLibrary;

namespace AcroXPIWiz
{
	/// <summary>
	/// The wizard that the host calls to create a new plug-in project. It holds the choices the
	/// pages make, and on Finish writes the project from the templates under Templates/.
	/// </summary>
	[ComVisible(true)]
	[ProgId("AcroXPIWiz.Wizard")]
	[Guid("9aac2961-7f95-4f0e-b6fe-2716be3b8e48")]
	public class Wizard : IDTWizard
	{
		// Page1
		public bool commandButton;
		public bool commandMenu;
		public bool addHelp;
		public bool addPref;
		public bool addAbout;
		public bool customTool;
		// Page2
		public bool forReader;
		public bool useMFC;
		public bool exportHFT;
		// Page3
		public bool importHFT;
		public ArrayList importHFTs = new ArrayList();
		// Page4
		public ArrayList replaceFuncs = new ArrayList();
		public ArrayList notifyFuncs = new ArrayList();

		/// <summary>
		/// ContextParams[1] is the new project's name, [2] its folder and [4] whether it replaces
		/// the open solution.
		/// </summary>
		public void Execute(object Application, IntPtr hwndOwner, ref object[] ContextParams,
			ref object[] CustomParams, ref wizardResult retval)
		{
			string name = (string) ContextParams[1];
			string folder = (string) ContextParams[2];
			using (WizardLibrary.WizardLibrary window = new WizardLibrary.WizardLibrary())
			{
				window.AddPage(new Page1(this));
				window.AddPage(new Page2(this));
				window.AddPage(new Page3(this));
				window.AddPage(new Page4(this));
				if (window.ShowDialog() != DialogResult.OK)
				{
					retval = wizardResult.wizardResultCancel;
					return;
				}
			}
			string project = WriteProject(name, folder);
			DTE dte = Application as DTE;
			if (dte != null)
				dte.Solution.AddFromFile(project, (bool) ContextParams[4]);
			retval = wizardResult.wizardResultSuccess;
		}

		/// <summary>
		/// Writes each template into folder, made if it is missing, with the choices applied and
		/// $ProjectName$ replaced by name in its text and its file name. Returns the project file.
		/// </summary>
		public string WriteProject(string name, string folder)
		{
			const string prefix = "AcroXPIWiz.Templates.";
			Assembly assembly = Assembly.GetExecutingAssembly();
			string project = null;
			Directory.CreateDirectory(folder);
			foreach (string resource in assembly.GetManifestResourceNames())
			{
				if (!resource.StartsWith(prefix))
					continue;
				string text;
				using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
					text = reader.ReadToEnd();
				string path = Path.Combine(folder, resource.Substring(prefix.Length).Replace("$ProjectName$", name));
				File.WriteAllText(path, Expand(text).Replace("$ProjectName$", name));
				if (path.EndsWith(".vcxproj"))
					project = path;
			}
			return project;
		}

		private string Expand(string text)
		{
			text = Option(text, "Menu", addAbout || addPref || addHelp || commandMenu);
			text = Option(text, "Command", commandMenu || commandButton);
			text = Option(text, "AddAbout", addAbout);
			text = Option(text, "AddPref", addPref);
			text = Option(text, "AddHelp", addHelp);
			text = Option(text, "CommandMenu", commandMenu);
			text = Option(text, "CommandButton", commandButton);
			text = Option(text, "CustomTool", customTool);
			text = Option(text, "UseMFC", useMFC);
			text = Option(text, "ForReader", forReader);
			text = Option(text, "ExportHFT", exportHFT);
			text = IteratedItem.Expand(text, ImportHFT.Start, ImportHFT.End, importHFT ? importHFTs : new ArrayList());
			text = IteratedItem.Expand(text, ReplaceFunc.Start, ReplaceFunc.End, replaceFuncs);
			return IteratedItem.Expand(text, NotifyFunc.Start, NotifyFunc.End, notifyFuncs);
		}

		/// <summary>
		/// Keeps the $option$...$Endoption$ blocks when on is set, and drops them otherwise.
		/// </summary>
		private static string Option(string text, string option, bool on)
		{
			return IteratedItem.Keep(text, "$" + option + "$", "$End" + option + "$", on);
		}
	}
}
