/*
 * Sizes, places and paints an annotation box with its text onto a plot. Draw sizes the box from
 * the measured text and font height or from a picture file. It then pins the box to the top or
 * bottom internal margin and aligns it, copies the font's colour and fill settings onto it, draws
 * it, and labels its top-left corner. Copy moves every setting except fMain into another instance.
 */
using MDAccess;

using System.Drawing;
using System.IO;

namespace ChartItDB
{
	public class AnnotationClass
	{
		public fontClass fntCls;
		public int NLines;
		public MBx Box;
		public string Text = "";
		public bool bDisplayText = true;
		public int ISizeType = 0; //autosize or user specified.  AutoSize fontcls
		public int IPosition = 0; //Top or Bottom
		public int IPosLRC = 1; //Left, Right, or Center
		public frmMain fMain;

		public AnnotationClass(frmMain fMainI)
		{
			this.fMain = fMainI;
			fntCls = new fontClass();
			fntCls.bBox = true;
			Box = new MBx(fMainI.CP);
		}
		/// <summary>
		/// The font and box in Ann2 are updated through fntCls.Copy and Box.CopyFullTo, not
		/// replaced, so Ann2 keeps its own fntCls and Box objects.
		/// </summary>
		public void Copy(ref AnnotationClass Ann2)
		{
			Ann2.Text = this.Text;
			this.fntCls.Copy(Ann2.fntCls);
			Ann2.NLines = this.NLines;
			this.Box.CopyFullTo(Ann2.Box);
			Ann2.bDisplayText = this.bDisplayText;
			Ann2.ISizeType = this.ISizeType;
			Ann2.IPosition = this.IPosition;
			Ann2.IPosLRC = this.IPosLRC;
		}
		public void Draw(BasePlot basePlot)
		{
			if (ISizeType == 0) //autosize box to fit text
			{
				Box.IWid = (int)(basePlot.PS.PlotObj.MeasureString(Text, fntCls.font).Width);
				Box.IHeight = fntCls.Height;
			}
			else if (ISizeType == 1)
			{
				// If the picture file does not exist, the box keeps whatever size it already had.
				if (File.Exists(Box.strPictureFile))
				{
					using (Image img = Image.FromFile(Box.strPictureFile))
					{
						Box.IWid = img.Width;
						Box.IHeight = img.Height;
					}
				}
			}
			// An IPosition of 0 matches neither branch, so the box keeps its previous position;
			// any IPosLRC other than 0 or 2 is right-aligned.
			if (IPosition == 1) //Top
			{
				Box.ITop = basePlot.PS.InternalMarginBox.ITop;
				if (IPosLRC == 2) //Center
				{
					// Centering uses the full PlotBox width, not the margin box: with a PlotBox
					// width of 800 and a box width of 200, ILeft becomes 300.
					Box.ILeft = (basePlot.PS.PlotBox.IWid - Box.IWid) / 2;
				}
				else if (IPosLRC == 0) //Left
				{
					Box.ILeft = basePlot.PS.InternalMarginBox.ILeft;
				}
				else //Right
				{
					Box.ILeft = basePlot.PS.InternalMarginBox.IRight - Box.IWid;
				}
			}
			else if (IPosition == 2) //Bottom
			{
				// Bottom placement subtracts the box height, so the whole box sits above the
				// bottom margin.
				Box.ITop = basePlot.PS.InternalMarginBox.IBottom - Box.IHeight;
				if (IPosLRC == 2) //Center
				{
					Box.ILeft = (basePlot.PS.PlotBox.IWid - Box.IWid) / 2;
				}
				else if (IPosLRC == 0) //Left
				{
					Box.ILeft = basePlot.PS.InternalMarginBox.ILeft;
				}
				else //Right
				{
					Box.ILeft = basePlot.PS.InternalMarginBox.IRight - Box.IWid;
				}
			}
			Box.IColor = fntCls.backColor;
			Box.ShadeToColor = fntCls.backShadetoColor;
			Box.IShade = fntCls.bBackColorShadeto ? 1 : 0;
			Box.boxOutlineColor = fntCls.boxColor;
			Box.bBox = fntCls.bBox;
			if (fntCls.bBackColorTransparent) { Box.IFill = 0; } else { Box.IFill = 1; }
			Box.I3D = 0;
			Box.Draw();
			if (fntCls.bBackColorTransparent)
			{
				if (bDisplayText) { basePlot.MLabl(Text, Box.ILeft, Box.ITop, 0, fntCls); }
			}
			else//opaque box, draw transparent text over it
			{
				// Both flags are off only for the label call, so MLabl paints no second background
				// or outline over the filled box; bBox is then restored from Box.bBox, which was
				// copied from the font above, so the font ends as it began.
				fntCls.bBackColorTransparent = true;
				fntCls.bBox = false;
				if (bDisplayText) { basePlot.MLabl(Text, Box.ILeft, Box.ITop, 0, fntCls); }
				fntCls.bBackColorTransparent = false;
				fntCls.bBox = Box.bBox;
			}
		}
	}
}
