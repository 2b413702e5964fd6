using System;
using System.Collections;
using System.Text;

namespace WizardLibrary
{
	/// <summary>
	/// An item that a template repeats: each placeholder Var(i) in a copy of an iterator block
	/// is replaced by the item's Value(i).
	/// </summary>
	public abstract class IteratedItem
	{
		/// <summary>
		/// How many placeholders the item fills
		/// </summary>
		public abstract int Count{get;}

		/// <summary>
		/// The placeholder at index i
		/// </summary>
		public abstract string Var(int i);

		/// <summary>
		/// The text that replaces the placeholder at index i
		/// </summary>
		public abstract string Value(int i);

		/// <summary>
		/// Replaces each start...end block of text with one copy of the block per item, its
		/// placeholders filled from that item. An empty list leaves nothing of the block.
		/// </summary>
		public static string Expand(string text, string start, string end, IEnumerable items)
		{
			return ReplaceBlocks(text, start, end, delegate(string block)
			{
				StringBuilder copies = new StringBuilder();
				foreach (IteratedItem item in items)
				{
					string copy = block;
					for (int i = 0; i < item.Count; i++)
						copy = copy.Replace(item.Var(i), item.Value(i));
					copies.Append(copy);
				}
				return copies.ToString();
			});
		}

		/// <summary>
		/// Keeps each start...end block of text, less its markers, when keep is set, and drops
		/// it otherwise.
		/// </summary>
		public static string Keep(string text, string start, string end, bool keep)
		{
			return ReplaceBlocks(text, start, end, delegate(string block) { return keep ? block : ""; });
		}

		/// <summary>
		/// A marker that stands alone on its line takes its line break with it.
		/// </summary>
		static string ReplaceBlocks(string text, string start, string end, Func<string, string> replace)
		{
			int s = 0;
			while ((s = text.IndexOf(start, s, StringComparison.Ordinal)) >= 0)
			{
				int b = SkipLineBreak(text, s + start.Length);
				int e = text.IndexOf(end, b, StringComparison.Ordinal);
				string replacement = replace(text.Substring(b, e - b));
				text = text.Substring(0, s) + replacement + text.Substring(SkipLineBreak(text, e + end.Length));
				s += replacement.Length;
			}
			return text;
		}

		static int SkipLineBreak(string text, int i)
		{
			if (text.IndexOf("\r\n", i, StringComparison.Ordinal) == i)
				return i + 2;
			return (i < text.Length && text[i] == '\n') ? i + 1 : i;
		}
	}
}
