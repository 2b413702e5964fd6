namespace AcroXPIWiz
{
	using System;
	using WizardLibrary;

	/// <summary>
	/// One replaceable function of the view layer's HFT: its name, return type and C parameter
	/// list, kept as text for code generation, and whether Reader has it. Entries sort by name
	/// through IComparable.
	/// </summary>
	public class ReplaceFunc : IteratedItem, System.IComparable
	{
		protected string name;
		protected string returns;
		protected string args;
		protected bool availableInReader;

		public ReplaceFunc(string n, string ret, string a, bool r)
		{
			name = n;
			returns = ret;
			args = a;
			availableInReader = r;
		}

		public string Name { get { return name; } }
		public bool AvailableInReader { get { return availableInReader; } }

		static protected ReplaceFunc[] ReplaceFuncs = null;
		/// <summary>
		/// Builds the catalogue on the first call, sorted by name, and caches it in ReplaceFuncs.
		/// </summary>
		static public ReplaceFunc[] GetReplaceFuncs()
		{
			if (ReplaceFuncs != null)
				return ReplaceFuncs;

			ReplaceFunc[] rfs = new ReplaceFunc[] {
				new ReplaceFunc("AVAlert",						"ASInt32",	"ASInt32 iconType, const char* msg, const char* button1, const char* button2, const char* button3, ASBool beep", true),
				new ReplaceFunc("AVAppCanQuit",					"ASBool",	"void", true),
				new ReplaceFunc("AVAppChooseFolderDialog",		"ASBool",	"AVOpenSaveDialogParams dialogParams, ASFileSys* outFileSys, ASPathName* outASPathName", true),
				new ReplaceFunc("AVAppHandlePlatformEvent",		"ASBool",	"void* platformEvent", true),
				new ReplaceFunc("AVAppOpenDialog",				"ASBool",	"AVOpenSaveDialogParams dialogParams, ASFileSys* outFileSys, ASPathName** outASPathNames, AVArraySize* outNumASPathNames, AVFilterIndex* ioChosenFilterIndex", true),
				new ReplaceFunc("AVAppOpenHelpFile",			"ASBool",	"const char* fileName, ASBool doSearch", true),
				new ReplaceFunc("AVAppSaveDialog",				"ASBool",	"AVOpenSaveDialogParams dialogParams, ASFileSys* outFileSys, ASPathName* outASPathName, AVFilterIndex* ioChosenFilterIndex", false),
				new ReplaceFunc("AVDocClose",					"ASBool",	"AVDoc doc, ASBool noSave", true),
				new ReplaceFunc("AVDocDoActionPropsDialog",		"void",		"AVDoc doc, PDAction* action, const char* dialogTitle", false),
				new ReplaceFunc("AVDocDoCopyAs",				"ASBool",	"AVDoc doc", false),
				new ReplaceFunc("AVDocDoPrint",					"void",		"AVDoc doc", true),
				new ReplaceFunc("AVDocDoSave",					"ASBool",	"AVDoc doc", false),
				new ReplaceFunc("AVDocDoSaveAs",				"ASBool",	"AVDoc doc", false),
				new ReplaceFunc("AVDocDoSaveAsWithParams",		"ASBool",	"AVDoc doc, AVDocSaveParams params", false),
				new ReplaceFunc("AVDocOpenFromASFileWithParams","AVDoc",	"ASFile file, ASText tempTitle, AVDocOpenParams params", true),
				new ReplaceFunc("AVDocOpenFromFileWithParams",	"AVDoc",	"ASPathName pathName, ASFileSys fileSys, ASText tempTitle, AVDocOpenParams params", true),
				new ReplaceFunc("AVDocOpenFromPDDocWithParams",	"AVDoc",	"PDDoc pdDoc, ASText tempTitle, AVDocOpenParams params", true),
				new ReplaceFunc("AVDocPrintPages",				"void",		"AVDoc doc, AVPageIndex firstPage, AVPageIndex lastPage, ASInt32 psLevel, ASBool binaryOK, ASBool shrinkToFit", true),
				new ReplaceFunc("AVDocPrintPagesWithParams",	"void",		"AVDoc doc, AVDocPrintParams params", true),
				new ReplaceFunc("AVDocPrintSeparations",		"void",		"AVDocPrintSepsParams params", false),
			};
			System.Array.Sort(rfs);
			ReplaceFuncs = rfs;
			return ReplaceFuncs;
		}

		/// <summary>
		/// Placeholder names, in the same order as the cases in Value.
		/// </summary>
		static string[] Vars = new string [] {
			"$ReplaceFuncName$",
			"$ReplaceFuncReturns$",
			"$ReplaceFuncArgs$",
			"$ReplaceFuncArgNames$",
		};

		public override int Count
		{
			get { return Vars.Length; }
		}
		public override string Var(int i)
		{
			return Vars[i];
		}
		public override string Value(int i)
		{
			switch (i)
			{
				case 0: return name;
				case 1: return returns;
				case 2: return args;
				case 3: return ArgNames();
				default: return null;
			}
		}

		/// <summary>
		/// The names of the parameters, to pass the call on: "AVDoc doc, ASBool noSave" gives
		/// "doc, noSave", and "void" gives "".
		/// </summary>
		string ArgNames()
		{
			if (args == "void")
				return "";
			string[] names = args.Split(',');
			for (int i = 0; i < names.Length; i++)
				names[i] = names[i].Substring(names[i].LastIndexOfAny(new char[] {' ', '*'}) + 1);
			return string.Join(", ", names);
		}

		static public string Start	{ get { return "$ReplaceFuncIterator$"; } }
		static public string End	{ get { return "$EndReplaceFuncIterator$"; } }

		/// <summary>
		/// The list box shows this text, and Page4 finds saved selections with FindStringExact on
		/// Name, so it stays equal to name.
		/// </summary>
		public override string ToString()
		{
			return name;
		}

		//IComparable
		public int CompareTo(object obj)
		{
			if (obj is ReplaceFunc)
				return name.CompareTo(((ReplaceFunc) obj).name);
			return 0;
		}
	}
}
