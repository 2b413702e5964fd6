using System;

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
	}
}
