/*
 * Runs a paged dialog. Pages are added with AddPage before the window loads, and OnLoad calls each
 * page's Initialize in order and then shows the first page. Back and Next move by one page,
 * calling LeavePage on the old page before EnterPage on the new one. Finish leaves the shown page
 * and closes with OK, while Cancel closes with Cancel and calls no page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace WizardLibrary
{
	/// <summary>
	/// The wizard window: shows one page at a time under its heading, description and icon,
	/// with the buttons Help, Back, Next, Finish and Cancel.
	/// </summary>
	public class WizardLibrary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label heading;
		private System.Windows.Forms.Label description;
		private System.Windows.Forms.PictureBox icon;
		private System.Windows.Forms.Panel pagePanel;
		private System.Windows.Forms.Button help;
		private System.Windows.Forms.Button back;
		private System.Windows.Forms.Button next;
		private System.Windows.Forms.Button finish;
		private System.Windows.Forms.Button cancel;
		/// <summary>
		/// IWizardPage objects in the order they were added; each must also be a Control, since
		/// ShowPage casts it.
		/// </summary>
		private ArrayList pages = new ArrayList();
		private int current;

		public WizardLibrary()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.heading = new System.Windows.Forms.Label();
			this.description = new System.Windows.Forms.Label();
			this.icon = new System.Windows.Forms.PictureBox();
			this.pagePanel = new System.Windows.Forms.Panel();
			this.help = new System.Windows.Forms.Button();
			this.back = new System.Windows.Forms.Button();
			this.next = new System.Windows.Forms.Button();
			this.finish = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// heading
			// 
			this.heading.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Bold);
			this.heading.Location = new System.Drawing.Point(8, 8);
			this.heading.Name = "heading";
			this.heading.Size = new System.Drawing.Size(440, 20);
			// 
			// description
			// 
			this.description.Location = new System.Drawing.Point(24, 30);
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(424, 32);
			// 
			// icon
			// 
			this.icon.Location = new System.Drawing.Point(456, 8);
			this.icon.Name = "icon";
			this.icon.Size = new System.Drawing.Size(48, 48);
			this.icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// pagePanel
			// 
			this.pagePanel.Location = new System.Drawing.Point(8, 68);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Size = new System.Drawing.Size(496, 256);
			// 
			// help
			// 
			this.help.Location = new System.Drawing.Point(8, 336);
			this.help.Name = "help";
			this.help.Size = new System.Drawing.Size(75, 23);
			this.help.Text = "Help";
			this.help.Click += new System.EventHandler(this.help_Click);
			// 
			// back
			// 
			this.back.Location = new System.Drawing.Point(186, 336);
			this.back.Name = "back";
			this.back.Size = new System.Drawing.Size(75, 23);
			this.back.Text = "< Back";
			this.back.Click += new System.EventHandler(this.back_Click);
			// 
			// next
			// 
			this.next.Location = new System.Drawing.Point(267, 336);
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(75, 23);
			this.next.Text = "Next >";
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// finish
			// 
			this.finish.Location = new System.Drawing.Point(348, 336);
			this.finish.Name = "finish";
			this.finish.Size = new System.Drawing.Size(75, 23);
			this.finish.Text = "Finish";
			this.finish.Click += new System.EventHandler(this.finish_Click);
			// 
			// cancel
			// 
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Location = new System.Drawing.Point(429, 336);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.Text = "Cancel";
			// 
			// WizardLibrary
			// 
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(512, 368);
			this.Controls.Add(this.heading);
			this.Controls.Add(this.description);
			this.Controls.Add(this.icon);
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.help);
			this.Controls.Add(this.back);
			this.Controls.Add(this.next);
			this.Controls.Add(this.finish);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardLibrary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wizard";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a page after the ones already added; each page is a Control as well.
		/// </summary>
		public void AddPage(IWizardPage page)
		{
			pages.Add(page);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (IWizardPage page in pages)
				page.Initialize(this);
			// At least one page must be added, since ShowPage reads pages[0].
			current = 0;
			ShowPage();
		}

		private IWizardPage CurrentPage
		{
			get { return (IWizardPage) pages[current]; }
		}

		private void ShowPage()
		{
			IWizardPage page = CurrentPage;
			page.EnterPage(this);
			heading.Text = page.HeadingLabel;
			description.Text = page.DescriptionLabel;
			icon.Image = page.Icon;
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add((Control) page);
			// Back is off on the first page and Next is off on the last; Finish stays enabled on
			// every page.
			back.Enabled = current > 0;
			next.Enabled = current < pages.Count - 1;
		}

		private void MoveTo(int index)
		{
			// The old page leaves before current changes, so it hands its choices to the wizard
			// before the next page enters and reads them.
			CurrentPage.LeavePage(this);
			current = index;
			ShowPage();
		}

		private void help_Click(object sender, System.EventArgs e)
		{
			CurrentPage.ShowHelp();
		}

		private void back_Click(object sender, System.EventArgs e)
		{
			MoveTo(current - 1);
		}

		private void next_Click(object sender, System.EventArgs e)
		{
			MoveTo(current + 1);
		}

		private void finish_Click(object sender, System.EventArgs e)
		{
			CurrentPage.LeavePage(this);
			DialogResult = DialogResult.OK;
		}
	}
}
