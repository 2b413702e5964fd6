/*
 * Collects three build-environment flags for the plug-in (MFC use, HFT export and Adobe Reader
 * targeting) and passes them to the shared Wizard. The Wizard reference comes from the
 * constructor, and Initialize and EnterPage do nothing, so the boxes start unchecked and are never
 * refilled from the Wizard. LeavePage is the one point where the check box values are written
 * back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using WizardLibrary;

namespace AcroXPIWiz
{
	/// <summary>
	/// Summary description for Page2.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Page2 : System.Windows.Forms.UserControl, IWizardPage
	{
		private System.Windows.Forms.CheckBox forReader;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox usesMFC;
		private System.Windows.Forms.CheckBox exportsHFT;
		private Wizard theWizard;

		public Page2(Wizard TheWizard)
		{
			// Kept so that LeavePage can set the Wizard's environment flags.
			theWizard = TheWizard;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.usesMFC = new System.Windows.Forms.CheckBox();
            this.exportsHFT = new System.Windows.Forms.CheckBox();
            this.forReader = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // usesMFC
            // 
            this.usesMFC.Location = new System.Drawing.Point(156, 51);
            this.usesMFC.Name = "usesMFC";
            this.usesMFC.Size = new System.Drawing.Size(224, 16);
            this.usesMFC.TabIndex = 0;
            this.usesMFC.Text = "Plug-in uses MFC";
            // 
            // exportsHFT
            // 
            this.exportsHFT.Location = new System.Drawing.Point(156, 98);
            this.exportsHFT.Name = "exportsHFT";
            this.exportsHFT.Size = new System.Drawing.Size(224, 16);
            this.exportsHFT.TabIndex = 1;
            this.exportsHFT.Text = "Plug-in exports an HFT";
            // 
            // forReader
            // 
            this.forReader.Location = new System.Drawing.Point(156, 146);
            this.forReader.Name = "forReader";
            this.forReader.Size = new System.Drawing.Size(224, 16);
            this.forReader.TabIndex = 2;
            this.forReader.Text = "Plug-in is for Adobe Reader";
            // 
            // Page2
            // 
            this.Controls.Add(this.forReader);
            this.Controls.Add(this.exportsHFT);
            this.Controls.Add(this.usesMFC);
            this.Name = "Page2";
            this.Size = new System.Drawing.Size(496, 256);
            this.ResumeLayout(false);

		}
    #endregion

		public void Initialize(WizardLibrary.WizardLibrary baseWizard)
		{}

		public void EnterPage(WizardLibrary.WizardLibrary baseWizard)
		{}
	
		public void LeavePage(WizardLibrary.WizardLibrary baseWizard)
		{
			// The box names and the Wizard field names differ slightly: usesMFC feeds useMFC and
			// exportsHFT feeds exportHFT. Until the user leaves this page, the Wizard keeps
			// whatever values these fields held before.
			theWizard.forReader = forReader.Checked;
			theWizard.useMFC = usesMFC.Checked;
			theWizard.exportHFT = exportsHFT.Checked;
		}
	
		public void ShowHelp()
		{
			string HelpString;

			// Built as one two-part sentence per check box, ending in a newline so the message box
			// shows each option on its own line. The quoted labels must match each box's Text.
			HelpString = "If you'd like to use MFC in your plug-in, select the ";
			HelpString += "Plug-in uses MFC check box.\n";

			HelpString += "If you'd like your plug-in to be compiled for reader, select the ";
			HelpString += "Plug-in is for Adobe Reader check box.\n";

			HelpString += "If this plug-in will be referenced from other Acrobat plug-ins, select the ";
			HelpString += "Plug-in exports an HFT check box.";

			MessageBox.Show(HelpString);
		}

		public string HeadingLabel
		{
			get { return "Environment";}
		}

		public string DescriptionLabel
		{
			get{ return "Specify the operating environment of your plug-in.";}
		}

		public Image Icon
		{
			get{
				Assembly thisExe;
				thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				// Loads the same embedded icon as the other page, creating a new Image on every
				// read.
				Stream file =
					thisExe.GetManifestResourceStream("AcroXPIWiz.AcroXPIWiz.ico");
				return Image.FromStream(file);
			}
		}

	}
}
