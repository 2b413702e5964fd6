/*
 * Wizard page where the user picks which replaceable functions the plug-in replaces and which
 * notifications it receives, using two checkbox lists, each with Select All and Deselect All
 * buttons. EnterPage fills the function list from ReplaceFunc.GetReplaceFuncs, filtered to entries
 * available in Reader when the wizard targets Reader, and fills the notification list from the
 * sorted NotifyFunc catalogue. It then re-checks the entries already saved on the wizard.
 * LeavePage copies the checked items back into the wizard's notifyFuncs and replaceFuncs lists,
 * which is how the choices survive leaving and re-entering the page.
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
	/// Summary description for Page4.
	/// </summary>
	[ComVisible(false)] 
	public class Page4 : System.Windows.Forms.UserControl, IWizardPage
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckedListBox functionsListBox;
		private System.Windows.Forms.CheckedListBox notificationsListBox;
		private System.Windows.Forms.Button DeSelAllFunc;
		private System.Windows.Forms.Button SelAllFunc;
		private System.Windows.Forms.Button DeSelAllNotify;
		private System.Windows.Forms.Button SelAllNotify;
		/// <summary>
		/// Shared wizard state holding forReader and the saved replaceFuncs and notifyFuncs lists
		/// that this page reads and overwrites.
		/// </summary>
		private Wizard theWizard;

		public Page4(Wizard TheWizard)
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
			this.functionsListBox = new System.Windows.Forms.CheckedListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.notificationsListBox = new System.Windows.Forms.CheckedListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.SelAllNotify = new System.Windows.Forms.Button();
			this.DeSelAllNotify = new System.Windows.Forms.Button();
			this.SelAllFunc = new System.Windows.Forms.Button();
			this.DeSelAllFunc = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// functionsListBox
			// 
			this.functionsListBox.CheckOnClick = true;
			this.functionsListBox.Location = new System.Drawing.Point(16, 24);
			this.functionsListBox.Name = "functionsListBox";
			this.functionsListBox.Size = new System.Drawing.Size(192, 169);
			this.functionsListBox.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DeSelAllFunc);
			this.groupBox1.Controls.Add(this.SelAllFunc);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 240);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Replaceable functions to be replaced";
			// 
			// notificationsListBox
			// 
			this.notificationsListBox.CheckOnClick = true;
			this.notificationsListBox.Location = new System.Drawing.Point(240, 24);
			this.notificationsListBox.Name = "notificationsListBox";
			this.notificationsListBox.Size = new System.Drawing.Size(240, 169);
			this.notificationsListBox.TabIndex = 2;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.DeSelAllNotify);
			this.groupBox2.Controls.Add(this.SelAllNotify);
			this.groupBox2.Location = new System.Drawing.Point(232, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(256, 240);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Notifications to be received";
			// 
			// SelAllNotify
			// 
			this.SelAllNotify.Location = new System.Drawing.Point(33, 202);
			this.SelAllNotify.Name = "SelAllNotify";
			this.SelAllNotify.Size = new System.Drawing.Size(82, 23);
			this.SelAllNotify.TabIndex = 0;
			this.SelAllNotify.Text = "Select All";
			this.SelAllNotify.UseVisualStyleBackColor = true;
			this.SelAllNotify.Click += new System.EventHandler(this.SelAllNotify_Click);
			// 
			// DeSelAllNotify
			// 
			this.DeSelAllNotify.Location = new System.Drawing.Point(149, 202);
			this.DeSelAllNotify.Name = "DeSelAllNotify";
			this.DeSelAllNotify.Size = new System.Drawing.Size(75, 23);
			this.DeSelAllNotify.TabIndex = 1;
			this.DeSelAllNotify.Text = "Deselect All";
			this.DeSelAllNotify.UseVisualStyleBackColor = true;
			this.DeSelAllNotify.Click += new System.EventHandler(this.DeSelAllNotify_Click);
			// 
			// SelAllFunc
			// 
			this.SelAllFunc.Location = new System.Drawing.Point(21, 202);
			this.SelAllFunc.Name = "SelAllFunc";
			this.SelAllFunc.Size = new System.Drawing.Size(75, 23);
			this.SelAllFunc.TabIndex = 0;
			this.SelAllFunc.Text = "Select All";
			this.SelAllFunc.UseVisualStyleBackColor = true;
			this.SelAllFunc.Click += new System.EventHandler(this.SelAllFunc_Click);
			// 
			// DeSelAllFunc
			// 
			this.DeSelAllFunc.Location = new System.Drawing.Point(111, 202);
			this.DeSelAllFunc.Name = "DeSelAllFunc";
			this.DeSelAllFunc.Size = new System.Drawing.Size(75, 23);
			this.DeSelAllFunc.TabIndex = 1;
			this.DeSelAllFunc.Text = "Deselect All";
			this.DeSelAllFunc.UseVisualStyleBackColor = true;
			this.DeSelAllFunc.Click += new System.EventHandler(this.DeSelAllFunc_Click);
			// 
			// Page4
			// 
			this.Controls.Add(this.notificationsListBox);
			this.Controls.Add(this.functionsListBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Name = "Page4";
			this.Size = new System.Drawing.Size(496, 256);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region IWizardPage Members
		public void Initialize(WizardLibrary.WizardLibrary baseWizard)
		{
		}
		public void EnterPage(WizardLibrary.WizardLibrary baseWizard)
		{
			functionsListBox.Items.Clear();
			ReplaceFunc[] ReplaceFuncs = ReplaceFunc.GetReplaceFuncs();
			foreach (ReplaceFunc item in ReplaceFuncs)
			{
				// When forReader is false every function is listed; when it is true only those
				// whose AvailableInReader is set are listed.
				if (!theWizard.forReader || item.AvailableInReader)
					functionsListBox.Items.Add(item);
			}
			foreach (ReplaceFunc item in theWizard.replaceFuncs)
			{
				// Looks up a saved choice by matching its Name against each entry's display text;
				// a saved function that is absent from the filtered list is left unchecked and is
				// lost on the next LeavePage.
				int i = functionsListBox.FindStringExact(item.Name);
				if (i != System.Windows.Forms.ListBox.NoMatches)
					functionsListBox.SetItemChecked(i, true);
			}

			notificationsListBox.Items.Clear();
			// Adds the cached, name-sorted NotifyFunc array, so notifications appear
			// alphabetically. The list is not filtered by forReader.
			notificationsListBox.Items.AddRange(NotifyFunc.GetNotifyFuncs());
			foreach (NotifyFunc item in theWizard.notifyFuncs)
			{
				// Works because NotifyFunc.ToString returns the name, so an entry's display text
				// equals its Name.
				int i = notificationsListBox.FindStringExact(item.Name);
				notificationsListBox.SetItemChecked(i, true);
			}

		}
		public void LeavePage(WizardLibrary.WizardLibrary baseWizard)
		{
			theWizard.notifyFuncs.Clear();
			// CheckedItems holds the very objects put into the list, so the wizard ends up holding
			// entries of the shared NotifyFunc cache.
			theWizard.notifyFuncs.AddRange(notificationsListBox.CheckedItems);

			theWizard.replaceFuncs.Clear();
			// Same replace-all pattern for functions: anything unchecked, or missing from the
			// list, is removed from the saved selection.
			theWizard.replaceFuncs.AddRange(functionsListBox.CheckedItems);
		}

		public void ShowHelp()
		{
			MessageBox.Show("Select the replaceable functions your plug-in will replace and the " + 
				"notifications your plug-in wants to receive.");
		}

		public string HeadingLabel
		{
			get	{ return "Replaceable Functions and Notifications"; }
		}

		public string DescriptionLabel
		{
			get	{ return "Select the replaceable functions your plug-in will replace and the notifications your plug-in wants to receive."; }
		}

		public Image Icon
		{
			get
			{
				System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
				// Builds a fresh Image from the embedded icon resource on every access.
				return Image.FromStream(a.GetManifestResourceStream("AcroXPIWiz.AcroXPIWiz.ico"));
			}
		}

		#endregion

		#region Event Handlers

		private void SelAllFunc_Click(object sender, System.EventArgs e)
		{
			// Checks each entry by index; on an empty list the loop does nothing.
			for (int i = 0; i < functionsListBox.Items.Count; i++)
			{
				this.functionsListBox.SetItemChecked(i, true);
			}
		}

		private void DeSelAllFunc_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < functionsListBox.Items.Count; i++)
			{
				this.functionsListBox.SetItemChecked(i, false);
			}
		}

		private void SelAllNotify_Click(object sender, System.EventArgs e)
		{
			// Same pattern applied to the notification list.
			for (int i = 0; i < notificationsListBox.Items.Count; i++)
			{
				this.notificationsListBox.SetItemChecked(i, true);
			}
		}

		private void DeSelAllNotify_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < notificationsListBox.Items.Count; i++)
			{
				this.notificationsListBox.SetItemChecked(i, false);
			}
		}	

		#endregion
	}
}
