/*
 * Wizard page that lets the user choose extra HFTs for the plug-in to import, from a checkbox list
 * with Select All and Deselect All buttons. On entry it fills the list from
 * ImportHFT.GetImportHFTs, keeping only entries flagged AvailableInReader when the wizard targets
 * Reader, then re-checks the choices already stored on the wizard. On leaving, the checked items
 * replace the wizard's importHFTs list and set its importHFT flag, so that shared Wizard object
 * carries the selection between pages.
 */
using WizardLibrary;

namespace AcroXPIWiz
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for Page3.
	/// </summary>
	[ComVisible(false)] 
	public class Page3 : System.Windows.Forms.UserControl, IWizardPage
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.CheckedListBox importedHFTsListBox;
		private System.Windows.Forms.Button DeselectAll;
		private System.Windows.Forms.Button SelectAll;
		/// <summary>
		/// Shared wizard state; this page reads forReader and importHFTs from it and writes
		/// importHFTs and importHFT back.
		/// </summary>
		private Wizard theWizard;

		public Page3(Wizard TheWizard)
		{
			theWizard = TheWizard;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.importedHFTsListBox = new System.Windows.Forms.CheckedListBox();
			this.SelectAll = new System.Windows.Forms.Button();
			this.DeselectAll = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DeselectAll);
			this.groupBox1.Controls.Add(this.SelectAll);
			this.groupBox1.Controls.Add(this.importedHFTsListBox);
			this.groupBox1.Location = new System.Drawing.Point(109, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(251, 232);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Extra HFTs to Import";
			// 
			// importedHFTsListBox
			// 
			this.importedHFTsListBox.CheckOnClick = true;
			this.importedHFTsListBox.Location = new System.Drawing.Point(28, 19);
			this.importedHFTsListBox.Name = "importedHFTsListBox";
			this.importedHFTsListBox.Size = new System.Drawing.Size(192, 154);
			this.importedHFTsListBox.TabIndex = 0;
			// 
			// SelectAll
			// 
			this.SelectAll.Location = new System.Drawing.Point(15, 193);
			this.SelectAll.Name = "SelectAll";
			this.SelectAll.Size = new System.Drawing.Size(88, 23);
			this.SelectAll.TabIndex = 1;
			this.SelectAll.Text = "Select All";
			this.SelectAll.UseVisualStyleBackColor = true;
			this.SelectAll.Click += new System.EventHandler(this.SelectAll_Click);
			// 
			// DeselectAll
			// 
			this.DeselectAll.Location = new System.Drawing.Point(153, 193);
			this.DeselectAll.Name = "DeselectAll";
			this.DeselectAll.Size = new System.Drawing.Size(89, 23);
			this.DeselectAll.TabIndex = 2;
			this.DeselectAll.Text = "Deselect All";
			this.DeselectAll.UseVisualStyleBackColor = true;
			this.DeselectAll.Click += new System.EventHandler(this.DeselectAll_Click);
			// 
			// Page3
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "Page3";
			this.Size = new System.Drawing.Size(496, 256);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region IWizardPage Members
		
		public void Initialize(WizardLibrary.WizardLibrary baseWizard)
		{
		}

		public void EnterPage(WizardLibrary.WizardLibrary baseWizard)
		{
			// Clearing first lets repeated entries into the page rebuild the list instead of
			// stacking duplicate items.
			importedHFTsListBox.Items.Clear();
			ImportHFT[] importHFTs = ImportHFT.GetImportHFTs();
			foreach (ImportHFT item in importHFTs)
			{
				if (!theWizard.forReader || item.AvailableInReader)
					importedHFTsListBox.Items.Add(item);
			}
			foreach (ImportHFT item in theWizard.importHFTs)
			{
				// Matching uses the display text. A saved choice that is no longer listed, for
				// example after switching to Reader, gets NoMatches and stays unchecked, so the
				// next LeavePage drops it.
				int i = importedHFTsListBox.FindStringExact(item.ToString());
				if (i != System.Windows.Forms.ListBox.NoMatches)
					importedHFTsListBox.SetItemChecked(i, true);
			}
		}
		public void LeavePage(WizardLibrary.WizardLibrary baseWizard)
		{
			theWizard.importHFTs.Clear();
			theWizard.importHFTs.AddRange(importedHFTsListBox.CheckedItems);
			// The flag is true exactly when at least one HFT is checked; with none checked it
			// becomes false.
			theWizard.importHFT = (theWizard.importHFTs.Count > 0);
		}

		public void ShowHelp()
		{
			string s = "If you need to reference other plug-ins from this plug-in, " +
				"select the plug-ins to reference in the Extra HFTs to Import area.";
			MessageBox.Show(s);
		}

		public string HeadingLabel
		{
			get	{ return "HFTs to Import"; }
		}

		public string DescriptionLabel
		{
			get	{ return "Select the HFTs your plug-in will import.";}
		}

		public Image Icon
		{
			get
			{
				System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
				// Each access loads the embedded icon resource and builds a new Image from it.
				return Image.FromStream(a.GetManifestResourceStream("AcroXPIWiz.AcroXPIWiz.ico"));
			}
		}

		#endregion

		#region Event Handlers

		private void SelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < importedHFTsListBox.Items.Count; i++)
			{
				this.importedHFTsListBox.SetItemChecked(i, true);
			}
		}

		private void DeselectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < importedHFTsListBox.Items.Count; i++)
			{
				this.importedHFTsListBox.SetItemChecked(i, false);
			}
		}

		#endregion
	}
}
