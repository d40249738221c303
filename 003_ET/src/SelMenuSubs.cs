using System.Windows.Forms;

namespace ET
{
	internal static class SelMenuSubs
	{
		/// <summary>Centers the form on the primary screen's working area.</summary>
		public static void Form_Center(ref Form F)
		{
			System.Drawing.Rectangle r = Screen.PrimaryScreen.WorkingArea;
			F.Left = r.Left + (r.Width - F.Width) / 2;
			F.Top = r.Top + (r.Height - F.Height) / 2;
		}
	}
}
