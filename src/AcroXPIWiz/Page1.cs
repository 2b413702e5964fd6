/*
 * Presents six check boxes for choosing which Acrobat UI features a generated plug-in gets, and
 * hands the choices to the shared Wizard object. The constructor keeps that Wizard, but nothing is
 * ever read from it. The boxes therefore start unchecked and keep whatever state the user left
 * them in between visits. LeavePage is the only place the selections are copied out, so the Wizard
 * sees them only after the user leaves this page.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using WizardLibrary;

namespace AcroXPIWiz
{
	/// <summary>
	/// Summary description for Page1.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Page1 : System.Windows.Forms.UserControl, IWizardPage
	{
		private System.Windows.Forms.CheckBox customTool;
		private System.Windows.Forms.CheckBox commandTool;
		private System.Windows.Forms.CheckBox command;
		private System.Windows.Forms.CheckBox help;
		private System.Windows.Forms.CheckBox prefs;
		private System.Windows.Forms.CheckBox about;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Wizard theWizard;

		public Page1(Wizard TheWizard)
		{
			// Stored before any page callback runs so that LeavePage has a target to write into.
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
			this.customTool = new System.Windows.Forms.CheckBox();
			this.commandTool = new System.Windows.Forms.CheckBox();
			this.command = new System.Windows.Forms.CheckBox();
			this.help = new System.Windows.Forms.CheckBox();
			this.prefs = new System.Windows.Forms.CheckBox();
			this.about = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// customTool
			// 
			this.customTool.Location = new System.Drawing.Point(168, 176);
			this.customTool.Name = "customTool";
			this.customTool.Size = new System.Drawing.Size(160, 24);
			this.customTool.TabIndex = 12;
			this.customTool.Text = "Implement custom tool";
			// 
			// commandTool
			// 
			this.commandTool.Location = new System.Drawing.Point(168, 152);
			this.commandTool.Name = "commandTool";
			this.commandTool.Size = new System.Drawing.Size(160, 24);
			this.commandTool.TabIndex = 11;
			this.commandTool.Text = "Command tool button";
			// 
			// command
			// 
			this.command.Location = new System.Drawing.Point(168, 128);
			this.command.Name = "command";
			this.command.Size = new System.Drawing.Size(160, 24);
			this.command.TabIndex = 10;
			this.command.Text = "Command menu item";
			// 
			// help
			// 
			this.help.Location = new System.Drawing.Point(168, 104);
			this.help.Name = "help";
			this.help.Size = new System.Drawing.Size(160, 24);
			this.help.TabIndex = 9;
			this.help.Text = "Help menu item";
			// 
			// prefs
			// 
			this.prefs.Location = new System.Drawing.Point(168, 80);
			this.prefs.Name = "prefs";
			this.prefs.Size = new System.Drawing.Size(160, 24);
			this.prefs.TabIndex = 8;
			this.prefs.Text = "Preferences menu item";
			// 
			// about
			// 
			this.about.Location = new System.Drawing.Point(168, 56);
			this.about.Name = "about";
			this.about.Size = new System.Drawing.Size(160, 24);
			this.about.TabIndex = 7;
			this.about.Text = "About menu item";
			// 
			// Page1
			// 
			this.Controls.Add(this.customTool);
			this.Controls.Add(this.commandTool);
			this.Controls.Add(this.command);
			this.Controls.Add(this.help);
			this.Controls.Add(this.prefs);
			this.Controls.Add(this.about);
			this.Name = "Page1";
			this.Size = new System.Drawing.Size(496, 256);
			this.ResumeLayout(false);

		}
		#endregion

		public void Initialize(WizardLibrary.WizardLibrary baseWizard)
		{
		}

		public void EnterPage(WizardLibrary.WizardLibrary baseWizard)
		{}

		public void LeavePage(WizardLibrary.WizardLibrary baseWizard)
		{
			// Each box sets one Wizard flag, but the names do not match one to one: the command
			// box sets commandMenu and commandTool sets commandButton. Check this mapping when
			// adding or renaming a box.
			theWizard.commandButton = commandTool.Checked;
			theWizard.commandMenu = command.Checked;
			theWizard.addHelp = help.Checked;
			theWizard.addPref = prefs.Checked;
			theWizard.addAbout = about.Checked;
			theWizard.customTool = customTool.Checked;
		}
    
		public void ShowHelp()
		{
			// Shows the same text that DescriptionLabel returns, so keep the two strings in step
			// if either changes.
			MessageBox.Show("Select the Acrobat UI features your plug-in needs. Defaults will be provided, but you should replace them.");
		}

		public string HeadingLabel
		{
			get { return "UI Features";}
		}

		public string DescriptionLabel
		{
			get{ return "Select the Acrobat UI features your plug-in needs. Defaults will be provided, but you should replace them.";}
		}

		public Image Icon
		{
			get{
				Assembly thisExe;
				thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				// The resource is read again on every get, so each call returns a new Image. The
				// name must match the embedded resource's full manifest name.
				Stream file =
					thisExe.GetManifestResourceStream("AcroXPIWiz.AcroXPIWiz.ico");
				return Image.FromStream(file);
			}
		}

	}
}
