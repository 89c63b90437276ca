// The toolbar art of the program is missing: each image below is a blank placeholder
// (23x22, the toolbar's transparent colour Silver) until the real pictures are drawn.
using System.Drawing;

namespace LT_8NS1.Properties
{
	internal class Resources
	{
		private static Bitmap Blank()
		{
			Bitmap bm = new Bitmap(23, 22);
			using (Graphics g = Graphics.FromImage(bm)) { g.Clear(Color.Silver); }
			return bm;
		}

		internal static Bitmap ToolBarFile { get { return Blank(); } }
		internal static Bitmap ToolBarPrint { get { return Blank(); } }
		internal static Bitmap ToolBarMarkJp { get { return Blank(); } }
		internal static Bitmap ToolBarTimiJp { get { return Blank(); } }
		internal static Bitmap ToolBarDisNum { get { return Blank(); } }
		internal static Bitmap ToolBarDisGrf { get { return Blank(); } }
		internal static Bitmap ToolBarDisCon { get { return Blank(); } }
		internal static Bitmap ToolBarDataSave { get { return Blank(); } }
		internal static Bitmap ToolBarCondSet { get { return Blank(); } }
		internal static Bitmap ToolBarRealM { get { return Blank(); } }
		internal static Bitmap ToolBarTextC { get { return Blank(); } }
	}
}
