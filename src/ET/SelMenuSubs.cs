using System.Windows.Forms;

namespace ET
{
	internal static class SelMenuSubs
	{
		/// <summary>Centers the form on the primary screen (MDAGSubs.Form_Center).</summary>
		public static void Form_Center(ref Form F)
		{
			MDAccess.MDAGSubs.Form_Center(ref F);
		}
	}
}
