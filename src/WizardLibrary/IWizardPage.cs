using System.Drawing;

namespace WizardLibrary
{
	/// <summary>
	/// Wizard page interface
	/// </summary>
	public interface IWizardPage
	{
		/// <summary>
		/// First label to come up, the title *should* be larger than the description
		/// </summary>
		string HeadingLabel{get;}
	
		/// <summary>
		/// A description of what this page does, in full sentence format
		/// </summary>
		string DescriptionLabel{get;}
	
		/// <summary>
		/// A wizard 97 look-alike image
		/// </summary>
		Image Icon{get;}

		/// <summary>
		/// Helps the current wizard page
		/// </summary>
		void ShowHelp();
		
		/// <summary>
		/// Called when the user first enters the Wizard chain
		/// </summary>
		/// <param name="wizardLibrary"></param>
		void Initialize(WizardLibrary wizardLibrary);

		/// <summary>
		/// Called when the user enters the current page
		/// </summary>
		/// <param name="wizardLibrary"></param>
		void EnterPage(WizardLibrary wizardLibrary);
		
		/// <summary>
		/// Called when the user leaves this page
		/// </summary>
		/// <param name="wizardLibrary"></param>
		void LeavePage(WizardLibrary wizardLibrary);
	}
}
