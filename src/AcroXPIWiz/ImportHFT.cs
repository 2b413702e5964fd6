namespace AcroXPIWiz
{
	using System;
	using WizardLibrary;

	/// <summary>
	/// One extra HFT that a plug-in may import: the name it is registered under, and whether
	/// Reader has it. Entries sort by name through IComparable.
	/// </summary>
	public class ImportHFT : IteratedItem, System.IComparable
	{
		protected string name;
		protected bool availableInReader;

		public ImportHFT(string n, bool r)
		{
			name = n;
			availableInReader = r;
		}

		public bool AvailableInReader { get { return availableInReader; } }

		static protected ImportHFT[] ImportHFTs = null;
		/// <summary>
		/// Builds the catalogue on the first call, sorted by name, and caches it in ImportHFTs.
		/// </summary>
		static public ImportHFT[] GetImportHFTs()
		{
			if (ImportHFTs != null)
				return ImportHFTs;

			ImportHFT[] hfts = new ImportHFT[] {
				new ImportHFT("AcroColor",	false),
				new ImportHFT("AcroHLS",	true),
				new ImportHFT("Catalog",	true),
				new ImportHFT("DigSigHFT",	true),
				new ImportHFT("Forms",		true),
				new ImportHFT("PDMetadata",	false),
				new ImportHFT("PDSEdit",	false),
				new ImportHFT("PDSRead",	true),
				new ImportHFT("PDSWrite",	false),
				new ImportHFT("PubSecHFT",	true),
				new ImportHFT("Search",		true),
				new ImportHFT("Spelling",	false),
				new ImportHFT("TTS",		true),
				new ImportHFT("WebLink",	true),
			};
			System.Array.Sort(hfts);
			ImportHFTs = hfts;
			return ImportHFTs;
		}

		static string[] Vars = new string [] {
			"$ImportHFTName$",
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
				default: return null;
			}
		}

		static public string Start	{ get { return "$ImportHFTIterator$"; } }
		static public string End	{ get { return "$EndImportHFTIterator$"; } }

		/// <summary>
		/// The list box shows this text, and Page3 finds saved selections by it.
		/// </summary>
		public override string ToString()
		{
			return name;
		}

		//IComparable
		public int CompareTo(object obj)
		{
			if (obj is ImportHFT)
				return name.CompareTo(((ImportHFT) obj).name);
			return 0;
		}
	}
}
