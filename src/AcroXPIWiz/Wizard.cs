using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EnvDTE;

namespace AcroXPIWiz
{
	/// <summary>
	/// The wizard that the host calls to create a new plug-in project. It holds the choices the
	/// pages make.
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
		/// ContextParams[1] is the new project's name and [2] its folder.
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
			retval = wizardResult.wizardResultSuccess;
		}
	}
}
