// Does the host's part in creating a new project, since the host, Visual Studio, does not run
// here: finds the wizard by the ProgId its .vsz file names, calls Execute with ContextParams as
// the host fills them for a new project, passes no Application, and prints the result.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using EnvDTE;

class NewProject
{
	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: NewProject <project name> <folder>");
			return 2;
		}
		string here = AppDomain.CurrentDomain.BaseDirectory;
		string progId = File.ReadAllLines(Path.Combine(here, "AcroXPIWiz.vsz"))
			.First(line => line.StartsWith("Wizard=")).Substring("Wizard=".Length);
		Type type = Assembly.LoadFrom(Path.Combine(here, "AcroXPIWiz.dll")).GetTypes()
			.First(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false)
				.Any(a => ((ProgIdAttribute) a).Value == progId));
		IDTWizard wizard = (IDTWizard) Activator.CreateInstance(type);

		object[] contextParams = {
			Constants.vsWizardNewProject,	// wizard type
			args[0],						// project name
			Path.GetFullPath(args[1]),		// folder
			here,							// installation folder
			true,							// exclusive: the project opens in a new solution
			args[0],						// solution name
			false,							// silent
		};
		object[] customParams = new object[0];
		wizardResult result = wizardResult.wizardResultFailure;
		wizard.Execute(null, IntPtr.Zero, ref contextParams, ref customParams, ref result);
		Console.WriteLine(result);
		return 0;
	}
}
