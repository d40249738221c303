using System.Collections.ObjectModel;

namespace ET
{
	/// <summary>
	/// The element tables the selection window shows, one tab each, found by their Desc.
	/// </summary>
	public class clsETEleTabs : KeyedCollection<string, clsETEleTab>
	{
		public int ISelat2Display = 1; // position (1-based) of the table shown first

		protected override string GetKeyForItem(clsETEleTab Selat)
		{
			return Selat.Desc;
		}
	}
}
