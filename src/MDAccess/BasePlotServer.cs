#pragma warning disable 109
namespace MDAccess
{
	using System;
	using System.Drawing;


	public partial class BasePlot
	{
		/// <summary> Return a color based on the integer input </summary>
		/// <param name="IPI">A number or color index to base the color on</param>
		/// <returns>The calculated color</returns>
		public Color GetColor(int IPI)
		{
			Color gCC = Color.Black; // just to avoid compile error

			int IPIi = IPI;
			// Values up to 100 pick a palette slot and anything larger is taken as an OLE colour
			// value. A negative input stays negative after %, matches no case and leaves the
			// result black.
			if (IPIi <= 100)
			{
				// The slot is taken modulo 30, so it runs 0 to 29 and the "case 30" entries below
				// are never reached. For example, 47 becomes 17.
				IPIi = IPIi % 30;
				// A palette number with no case here (below 0 or above 8) leaves the colour black
				// for every slot.
				switch (PS.IPalette)
				{
					// 0	regular colors of original RedCarpet, modified
					case 0:
						// Slot 0 is black and slot 1 is white in every palette, so a caller can
						// depend on those two indexes whatever palette is chosen.
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.Red;
								break;
							case 3:
								gCC = Color.Green;
								break;
							case 4:
								gCC = Color.Blue;
								break;
							case 5:
								gCC = Color.Orange;
								break;
							case 6:
								gCC = Color.Magenta;
								break;
							case 7:
								gCC = Color.Yellow;
								break;
							case 8:
								gCC = Color.Brown;
								break;
							case 9:
								gCC = Color.Pink;
								break;
							case 10:
								gCC = Color.LightBlue;
								break;
							case 11:
								gCC = Color.LightGreen;
								break;
							case 12:
								gCC = Color.Plum;
								break;
							case 13:
								gCC = Color.Tan;
								break;
							case 14:
								gCC = Color.HotPink;
								break;
							case 15:
								gCC = Color.Beige;
								break;
							case 16:
								gCC = Color.Aqua;
								break;
							case 17:
								gCC = Color.Coral;
								break;
							case 18:
								gCC = Color.CornflowerBlue;
								break;
							case 19:
								gCC = Color.Purple;
								break;
							case 20:
								gCC = Color.Crimson;
								break;
							case 21:
								gCC = Color.Gold;
								break;
							case 22:
								gCC = Color.DarkOliveGreen;
								break;
							case 23:
								gCC = Color.Salmon;
								break;
							case 24:
								gCC = Color.ForestGreen;
								break;
							case 25:
								gCC = Color.Tomato;
								break;
							case 26:
								gCC = Color.Honeydew;
								break;
							case 27:
								gCC = Color.Lavender;
								break;
							case 28:
								gCC = Color.LemonChiffon;
								break;
							case 29:
								gCC = Color.LightSalmon;
								break;
							case 30:
								gCC = Color.Lime;
								break;
							default:
								gCC = Color.Violet;
								break;
						} // switch (IPIi)
						break;
					// 2	RGB-Y rainbow original, + black and white, toned down
					case 2:
						// Slots 2 to 29 are built from four rows of seven fade steps. Only the
						// first four rows exist in RGBYShades, so every slot here is covered.
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							default:
								gCC = RGBYShades(IPIi);
								break;
						} // switch (IPIi)
						break;
					// 1	RGB rainbow original, + black and white
					case 1:
						// Slots 2 to 29 are produced by RGBShades as seven hues times four shade
						// levels, which is exactly 28 slots.
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							default:
								gCC = RGBShades(IPIi);
								break;
						} // switch (IPIi)
						break;
					// 3	oceanic
					case 3:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.Blue;
								break;
							case 3:
								gCC = Color.Indigo;
								break;
							case 4:
								gCC = Color.Green;
								break;
							case 5:
								gCC = Color.SpringGreen;
								break;
							case 6:
								gCC = Color.Aqua;
								break;
							case 7:
								gCC = Color.Aquamarine;
								break;
							case 8:
								gCC = Color.CadetBlue;
								break;
							case 9:
								gCC = Color.DarkBlue;
								break;
							case 10:
								gCC = Color.LightBlue;
								break;
							case 11:
								gCC = Color.LightGreen;
								break;
							case 12:
								gCC = Color.Cyan;
								break;
							case 13:
								gCC = Color.CornflowerBlue;
								break;
							case 14:
								gCC = Color.DarkOliveGreen;
								break;
							case 15:
								gCC = Color.DarkTurquoise;
								break;
							case 16:
								gCC = Color.DeepSkyBlue;
								break;
							case 17:
								gCC = Color.DodgerBlue;
								break;
							case 18:
								gCC = Color.LightBlue;
								break;
							case 19:
								gCC = Color.MediumAquamarine;
								break;
							case 20:
								gCC = Color.LightCyan;
								break;
							case 21:
								gCC = Color.LightSkyBlue;
								break;
							case 22:
								gCC = Color.MediumSeaGreen;
								break;
							case 23:
								gCC = Color.MediumSpringGreen;
								break;
							case 24:
								gCC = Color.ForestGreen;
								break;
							case 25:
								gCC = Color.MidnightBlue;
								break;
							case 26:
								gCC = Color.PaleTurquoise;
								break;
							case 27:
								gCC = Color.Lavender;
								break;
							case 28:
								gCC = Color.SeaGreen;
								break;
							case 29:
								gCC = Color.SkyBlue;
								break;
							case 30:
								gCC = Color.Turquoise;
								break;
							default:
								gCC = Color.Violet;
								break;
						} // switch (IPIi)
						break;
					// 4 earthtones
					case 4:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.Red;
								break;
							case 3:
								gCC = Color.Brown;
								break;
							case 4:
								gCC = Color.Gold;
								break;
							case 5:
								gCC = Color.DarkGoldenrod;
								break;
							case 6:
								gCC = Color.DarkSalmon;
								break;
							case 7:
								gCC = Color.Firebrick;
								break;
							case 8:
								gCC = Color.Goldenrod;
								break;
							case 9:
								gCC = Color.Bisque;
								break;
							case 10:
								gCC = Color.IndianRed;
								break;
							case 11:
								gCC = Color.Chocolate;
								break;
							case 12:
								gCC = Color.BurlyWood;
								break;
							case 13:
								gCC = Color.Yellow;
								break;
							case 14:
								gCC = Color.LightSalmon;
								break;
							case 15:
								gCC = Color.Tomato;
								break;
							case 16:
								gCC = Color.Maroon;
								break;
							case 17:
								gCC = Color.Olive;
								break;
							case 18:
								gCC = Color.Orange;
								break;
							case 19:
								gCC = Color.DarkOrange;
								break;
							case 20:
								gCC = Color.Moccasin;
								break;
							case 21:
								gCC = Color.OrangeRed;
								break;
							case 22:
								gCC = Color.PaleGoldenrod;
								break;
							case 23:
								gCC = Color.PaleVioletRed;
								break;
							case 24:
								gCC = Color.PeachPuff;
								break;
							case 25:
								gCC = Color.DarkRed;
								break;
							case 26:
								gCC = Color.RosyBrown;
								break;
							case 27:
								gCC = Color.SaddleBrown;
								break;
							case 28:
								gCC = Color.Salmon;
								break;
							case 29:
								gCC = Color.SandyBrown;
								break;
							case 30:
								gCC = Color.Sienna;
								break;
							default:
								gCC = Color.Tan;
								break;
						} // switch (IPIi)
						break;
					// 5 primarish
					case 5:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.Red;
								break;
							case 3:
								gCC = Color.Green;
								break;
							case 4:
								gCC = Color.Blue;
								break;
							case 5:
								gCC = Color.Orange;
								break;
							case 6:
								gCC = Color.Magenta;
								break;
							case 7:
								gCC = Color.Yellow;
								break;
							case 8:
								gCC = Color.Violet;
								break;
							case 9:
								gCC = Color.BlueViolet;
								break;
							case 10:
								gCC = Color.Cyan;
								break;
							case 11:
								gCC = Color.GreenYellow;
								break;
							case 12:
								gCC = Color.Aqua;
								break;
							case 13:
								gCC = Color.Aquamarine;
								break;
							case 14:
								gCC = Color.HotPink;
								break;
							case 15:
								gCC = Color.DeepSkyBlue;
								break;
							case 16:
								gCC = Color.Lime;
								break;
							case 17:
								gCC = Color.Coral;
								break;
							case 18:
								gCC = Color.CornflowerBlue;
								break;
							case 19:
								gCC = Color.OrangeRed;
								break;
							case 20:
								gCC = Color.Crimson;
								break;
							case 21:
								gCC = Color.Gold;
								break;
							case 22:
								gCC = Color.Plum;
								break;
							case 23:
								gCC = Color.Salmon;
								break;
							case 24:
								gCC = Color.LawnGreen;
								break;
							case 25:
								gCC = Color.Tomato;
								break;
							case 26:
								gCC = Color.Chartreuse;
								break;
							case 27:
								gCC = Color.Coral;
								break;
							case 28:
								gCC = Color.SkyBlue;
								break;
							case 29:
								gCC = Color.LightSalmon;
								break;
							default:
								gCC = Color.Violet;
								break;
						} // switch (IPIi)
						break;
					// 6 pastels
					case 6:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.Pink;
								break;
							case 3:
								gCC = Color.LightGreen;
								break;
							case 4:
								gCC = Color.LightBlue;
								break;
							case 5:
								gCC = Color.LightGoldenrodYellow;
								break;
							case 6:
								gCC = Color.PeachPuff;
								break;
							case 7:
								gCC = Color.LightCyan;
								break;
							case 8:
								gCC = Color.LemonChiffon;
								break;
							case 9:
								gCC = Color.Lavender;
								break;
							case 10:
								gCC = Color.Bisque;
								break;
							case 11:
								gCC = Color.LightGray;
								break;
							case 12:
								gCC = Color.LightSalmon;
								break;
							case 13:
								gCC = Color.LightSeaGreen;
								break;
							case 14:
								gCC = Color.LightSkyBlue;
								break;
							case 15:
								gCC = Color.LightYellow;
								break;
							case 16:
								gCC = Color.Lime;
								break;
							case 17:
								gCC = Color.PowderBlue;
								break;
							case 18:
								gCC = Color.LightSteelBlue;
								break;
							case 19:
								gCC = Color.SpringGreen;
								break;
							case 20:
								gCC = Color.LawnGreen;
								break;
							case 21:
								gCC = Color.LightPink;
								break;
							case 22:
								gCC = Color.LightCoral;
								break;
							case 23:
								gCC = Color.Plum;
								break;
							case 24:
								gCC = Color.MistyRose;
								break;
							case 25:
								gCC = Color.PaleGoldenrod;
								break;
							case 26:
								gCC = Color.PaleGreen;
								break;
							case 27:
								gCC = Color.PaleTurquoise;
								break;
							case 28:
								gCC = Color.Moccasin;
								break;
							case 29:
								gCC = Color.Khaki;
								break;
							default:
								gCC = Color.Pink;
								break;
						} // switch (IPIi)
						break;
					// 7	regular colors of original RedCarpet, muted modified
					case 7:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.DarkRed;
								break;
							case 3:
								gCC = Color.DarkGreen;
								break;
							case 4:
								gCC = Color.DarkBlue;
								break;
							case 5:
								gCC = Color.DarkOrange;
								break;
							case 6:
								gCC = Color.DarkMagenta;
								break;
							case 7:
								gCC = Color.DarkOliveGreen;
								break;
							case 8:
								gCC = Color.Brown;
								break;
							case 9:
								gCC = Color.DarkOrchid;
								break;
							case 10:
								gCC = Color.Navy;
								break;
							case 11:
								gCC = Color.DarkSalmon;
								break;
							case 12:
								gCC = Color.DarkSeaGreen;
								break;
							case 13:
								gCC = Color.DarkSlateBlue;
								break;
							case 14:
								gCC = Color.DarkTurquoise;
								break;
							case 15:
								gCC = Color.DarkViolet;
								break;
							case 16:
								gCC = Color.DarkCyan;
								break;
							case 17:
								gCC = Color.DarkSlateGray;
								break;
							case 18:
								gCC = Color.DeepSkyBlue;
								break;
							case 19:
								gCC = Color.Purple;
								break;
							case 20:
								gCC = Color.Crimson;
								break;
							case 21:
								gCC = Color.Olive;
								break;
							case 22:
								gCC = Color.Firebrick;
								break;
							case 23:
								gCC = Color.Sienna;
								break;
							case 24:
								gCC = Color.RoyalBlue;
								break;
							case 25:
								gCC = Color.Chocolate;
								break;
							case 26:
								gCC = Color.DarkKhaki;
								break;
							case 27:
								gCC = Color.Indigo;
								break;
							case 28:
								// This palette gives slot 28 black as well, so it looks the same
								// as slot 0.
								gCC = Color.Black;
								break;
							case 29:
								gCC = Color.BlueViolet;
								break;
							default:
								gCC = Color.ForestGreen;
								break;
						} // switch (IPIi)
						break;

					// 8	whites
					case 8:
						switch (IPIi)
						{
							case 0:
								gCC = Color.Black;
								break;
							case 1:
								gCC = Color.White;
								break;
							case 2:
								gCC = Color.PapayaWhip;
								break;
							case 3:
								gCC = Color.Moccasin;
								break;
							case 4:
								gCC = Color.SeaShell;
								break;
							case 5:
								gCC = Color.Lavender;
								break;
							case 6:
								gCC = Color.Honeydew;
								break;
							case 7:
								gCC = Color.Beige;
								break;
							case 8:
								gCC = Color.LemonChiffon;
								break;
							case 9:
								gCC = Color.PeachPuff;
								break;
							case 10:
								gCC = Color.LavenderBlush;
								break;
							case 11:
								gCC = Color.Snow;
								break;
							case 12:
								gCC = Color.AliceBlue;
								break;
							case 13:
								gCC = Color.AntiqueWhite;
								break;
							case 14:
								gCC = Color.Azure;
								break;
							case 15:
								gCC = Color.Bisque;
								break;
							case 16:
								gCC = Color.BlanchedAlmond;
								break;
							case 17:
								gCC = Color.Wheat;
								break;
							case 18:
								gCC = Color.Cornsilk;
								break;
							case 19:
								gCC = Color.FloralWhite;
								break;
							case 20:
								gCC = Color.GhostWhite;
								break;
							case 21:
								gCC = Color.Gainsboro;
								break;
							case 22:
								gCC = Color.Ivory;
								break;
							case 23:
								gCC = Color.OldLace;
								break;
							case 24:
								gCC = Color.WhiteSmoke;
								break;
							case 25:
								gCC = Color.LightGoldenrodYellow;
								break;
							case 26:
								gCC = Color.Linen;
								break;
							case 27:
								gCC = Color.MintCream;
								break;
							case 28:
								gCC = Color.MistyRose;
								break;
							case 29:
								gCC = Color.NavajoWhite;
								break;
							default:
								gCC = Color.AliceBlue;
								break;
						} // switch (IPIi)
						break;
				} // switch (IPalette)
			}
			else // custom color index
				gCC = ColorTranslator.FromOle(IPIi);

			return gCC;
		}

		/// <summary> Make rainbow RGB color by combining red, green and blue of different shades
		///  gray, white, black and magenta left in from original RedCarpet </summary>
		/// <param name="IPI">Number representing the color</param>
		/// <returns>The color</returns>
		private Color RGBShades(int IPI)
		{
			// The slot is split into a hue (remainder) and a shade level (quotient). For example,
			// slot 12 gives spot 10, shade 1 and hue 3, which is (255, 255, 128).
			int IType = 7; // seven basic types
			Color vRet = Color.Gainsboro; // just to get rid of compile error
			int ISpot = IPI - 2;
			int IShadeI = ISpot / IType;
			int ITypeI = ISpot % IType;
			int ICC;
			// With slots limited to 2..29, the spot runs 0..27, so the shade index stays between 0
			// and 3 and the default branch is never taken.
			switch (IShadeI) // for different shades turn pen from background color blue to full blue
			{
				case 0:
					ICC = 0;
					break;
				case 1:
					ICC = 128; //0x80
					break;
				case 2:
					ICC = 192; // 0xC0
					break;
				case 3:
					ICC = 224; // 0xE0
					break;
				default:
					ICC = 0;
					break;
			}

			switch (ITypeI)
			{
				case 0:
					vRet = Color.FromArgb(255, ICC, ICC);
					break;
				case 1:
					vRet = Color.FromArgb(ICC, 255, ICC);
					break;
				case 2:
					vRet = Color.FromArgb(ICC, ICC, 255);
					break;
				case 3:
					vRet = Color.FromArgb(255, 255, ICC);
					break;
				case 4:
					vRet = Color.FromArgb(255, ICC, 255);
					break;
				case 5:
					vRet = Color.FromArgb(ICC, 255, 255);
					break;
				case 6:
					// Hue 6 puts the same value in all three channels, which gives black, then
					// grays of 128, 192 and 224.
					vRet = Color.FromArgb(ICC, ICC, ICC);
					break;
			}
			return vRet;
		}

		/// <summary> Make rainbow faded RGB color by combining red, green, yellow and blue of shades from red to full
		///  color, gray, white and black left in from original RedCarpet </summary>
		/// <param name="IPI">Number representing the color</param>
		/// <returns>The color</returns>
		private Color RGBYShades(int IPI)
		{
			int IType = 7; // seven basic types
			Color vRet = Color.Gainsboro; // just to avoid compile error
			// Here the quotient is the hue row and the remainder is the fade step. This is the
			// reverse of RGBShades, so neighbouring slots step through one hue first.
			int ISpot = IPI - 2;
			int ITypeI = ISpot / IType;
			int IShadeI = ISpot % IType;
			// 256 / 7 is 36 in integer arithmetic, so the step runs 0, 36, 72 up to 216 and always
			// stays below 255. For example, slot 9 gives spot 7, row 1, step 0, which is pure
			// green.
			int ICC = (256 / IType) * IShadeI; // from faded to full color

			// A row index of 4 or more would return Gainsboro. Slots up to 29 only reach row 3.
			switch (ITypeI)
			{
				case 0:
					vRet = Color.FromArgb(255, ICC, ICC);
					break;
				case 1:
					vRet = Color.FromArgb(ICC, 255, ICC);
					break;
				case 2:
					vRet = Color.FromArgb(ICC, ICC, 255);
					break;
				case 3:
					vRet = Color.FromArgb(255, 255, ICC);
					break;
			} // switch (ITypeI)
			return vRet;
		}

		/// <summary> Plot a piece of a bar with given specs </summary>
		/// <param name="ILeftI">x- location of left side of the bar in pixels</param>
		/// <param name="ITopI">y- location of the top of the bar in pixels</param>
		/// <param name="IWidI">Width in pixels</param>
		/// <param name="IHghtI">Height in pixels</param>
		/// <param name="IDepthUp">3D depth in pixels of up side, only used if 3DF is on</param>
		/// <param name="IDepthRight">3D depth in pixels of right side, only used if 3DF is on</param>
		/// <param name="IFill">Bar fill on (1) or off (0)?</param>
		/// <param name="I3dF">3D on (1) or off (0)?</param>
		/// <param name="IShade">1 if non-uniform color desired on the bar</param>
		/// <param name="cShadeto">Optional second color if not in shades mode</param>
		/// <param name="bBox">True if draw a box around the bar, false if not</param>
		/// <param name="oPen">Pen object to draw the box. OK to send in empty but not an empty string</param>
		/// <param name="J">% markersJ index of the plot piece</param>
		public void PlotPieceBar(int ILeftI, int ITopI, int IWidI, int IHghtI, int IDepthUp, int IDepthRight, int IFill, int I3dF, int IShade, Color cShadeto, bool bBox, Pen oPen, int J)
		{
			Pen BackupPen;
			Color mcolor, DarkerColor = Color.DarkGray, LighterColor = Color.White;
			String ImgFile = "";

			// oPen is passed by value, so the ref update inside SetPlotPieceColors only changes
			// this method's local copy and not the caller's pen.
			BackupPen = oPen;

			// The bar colour comes from the piece index J, mapped to a colour number and then
			// through the active palette.
			mcolor = GetColor(IGetColorNumber(J));

			SetPlotPieceColors(mcolor, ref DarkerColor, ref LighterColor, ref oPen, J, ref ImgFile);

			PPBar(ILeftI, ITopI, IWidI, IHghtI, IDepthUp, IDepthRight, IFill, I3dF, mcolor, IShade, LighterColor, DarkerColor, bBox, oPen, ImgFile);
			oPen = BackupPen;
		}

		/// <summary> Plot a piece of a pie with given specs</summary>
		/// <param name="IXCenter">Center of pie, x- value in pixels</param>
		/// <param name="IYCenter">Center of pie, y- value in pixels</param>
		/// <param name="IXRadius">Radius in x- pixels</param>
		/// <param name="IYRadius">Radius in y- pixels</param>
		/// <param name="IAngStr">Start angle in degrees</param>
		/// <param name="SweepAng">Sweep angle</param>
		/// <param name="IZHeight">3D depth in pixels, only used if 3DF is on</param>
		/// <param name="IFill">Pie wedge fill on (1) or off (0)?</param>
		/// <param name="I3dF">3D on (1) or off (0)?</param>
		/// <param name="mcolor">Color of pie wedge</param>
		/// <param name="oPen">Pen object, may be empty, but not an empty string</param>
		/// <param name="J">% markerJ value, the index of the plot pieces</param>
		public void PlotPieceWedge(int IXCenter, int IYCenter, int IXRadius, int IYRadius, float IAngStr, float SweepAng,
			int IZHeight, int IFill, int I3dF, Color mcolor, Pen oPen, int J)
		{
			Color DarkerColor = Color.DarkGray, LighterColor = Color.White;
			String ImgFile = "";

			SetPlotPieceColors(mcolor, ref DarkerColor, ref LighterColor, ref oPen, J, ref ImgFile);

			MWedge(IXCenter, IYCenter, IXRadius, IYRadius, IAngStr, SweepAng, IZHeight, IFill, I3dF, mcolor, DarkerColor, LighterColor, oPen, ImgFile);

			// A closing inside side is drawn only for unexploded 3D pies. The centre is moved into
			// plot coordinates here because MWedgeInsideSide draws in absolute pixels.
			if (I3dF == 1 && PS.IPieExplode == 0)
				MWedgeInsideSide(IXCenter + PS.LocBox.ILeft, IYCenter + PS.LocBox.ITop, IXRadius, IYRadius, IAngStr + SweepAng - 1, 1, IZHeight, DarkerColor, LighterColor, oPen);
		}

		/// <summary> Plot inside sides of a 3d pie wedge </summary>
		/// <param name="IXCenter">Center of pie, x- value in pixels</param>
		/// <param name="IYCenter">Center of pie, y- value in pixels</param>
		/// <param name="IXRadius">Radius in x- pixels</param>
		/// <param name="IYRadius">Radius in y- pixels</param>
		/// <param name="IAngStr">Start angle in degrees</param>
		/// <param name="SweepAng">Sweep angle in degrees</param>
		/// <param name="IZHeight">3D depth in pixels</param>
		/// <param name="DarkerColor">Color of side, will be used as dominant color if shade wanted</param>
		/// <param name="LighterColor">Second color if a shade is wanted</param>
		/// <param name="oPen">Pen used for drawing lines</param>
		public void MWedgeInsideSide(int IXCenter, int IYCenter, int IXRadius, int IYRadius, float IAngStr, float SweepAng, int IZHeight, Color DarkerColor, Color LighterColor, Pen oPen)
		{
			try
			{
				PointF p1, p2;
				p1 = new PointF();
				p2 = new PointF();
				// A zero sweep would give no arc points for the face to start from, so it is
				// skipped.
				if (Math.Abs(SweepAng) != 0.0)
				{
					// Create a path for a pie.
					System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

					// Add the arc to the figure.
					gp.AddArc(IXCenter - IXRadius, IYCenter - IYRadius,
					2 * IXRadius, 2 * IYRadius, IAngStr, SweepAng);
					PointF[] fp = gp.PathPoints;

					// The last point of the flattened arc is the rim point at the end angle. The
					// inside face runs from that point down by the depth and back to the centre.
					PointF p = new PointF(fp[fp.Length - 1].X, fp[fp.Length - 1].Y);
					PointF pDepth = new PointF(p.X, p.Y + IZHeight);

					// Close the pie figure and
					// fill the pie to a buffer.
					gp.AddLine(p, pDepth);
					PointF pu = new PointF(IXCenter, IYCenter + IZHeight);
					PointF c = new PointF(IXCenter, IYCenter);
					gp.AddLine(pDepth, pu);
					gp.AddLine(pu, c);
					gp.AddLine(p, c);
					gp.CloseFigure();

					// p1 and p2 are opposite corners of the face's bounding box, lower-left and
					// upper-right. The gradient runs diagonally across them from the lighter
					// colour to the darker one.
					p1.X = Math.Min(p.X, pDepth.X);
					p1.X = Math.Min(p1.X, pu.X);
					p1.X = Math.Min(p1.X, c.X);
					p1.Y = Math.Max(p.Y, pDepth.Y);
					p1.Y = Math.Max(p1.Y, pu.Y);
					p1.Y = Math.Max(p1.Y, c.Y);
					p2.X = Math.Max(p.X, pDepth.X);
					p2.X = Math.Max(p2.X, pu.X);
					p2.X = Math.Max(p2.X, c.X);
					p2.Y = Math.Min(p.Y, pDepth.Y);
					p2.Y = Math.Min(p2.Y, pu.Y);
					p2.Y = Math.Min(p2.Y, c.Y);

					Brush buffer = new System.Drawing.Drawing2D.LinearGradientBrush(p1, p2, LighterColor, DarkerColor);

					PS.PlotObj.FillPath(buffer, gp);
					mPen = oPen;
					// Without the outline colour option, the face is outlined in its own darker
					// shade so no edge line of a different colour shows.
					if (PS.IUseOutlineColor == 0)
					{
						mPen = new System.Drawing.Pen(DarkerColor);
					}

					PS.PlotObj.DrawPath(mPen, gp);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("oops");
			}
		}

		/// <summary> Setup the colors for plot pieces, based on different chart settings </summary>
		/// <param name="mcolor">Color parameter, in case a selection is wanted inside the plot area</param>
		/// <param name="DarkerColor">Output, the color for the inside of the plot piece, should be the 
		/// darker color unless gray/black fill is requested</param>
		/// <param name="LighterColor">Output, the color for the outside of the plot piece, should be the 
		/// lighter color unless gray/black fill is requested</param>
		/// <param name="oPen">Output, the pen color that encircles the plot piece if outline color option was used</param>
		/// <param name="J">Index of the color, needed for image file color image file reference</param>
		/// <param name="ImgFile">Output, the color image file if the image file option is set and there is an image file name</param>
		public void SetPlotPieceColors(Color mcolor, ref Color DarkerColor, ref Color LighterColor, ref Pen oPen, int J, ref string ImgFile)
		{
			// Black fill types override every colour. Shaded sides come out dark gray and unshaded
			// sides light gray.
			if (PS.bUseFillTypes && PS.bFillTypesBlack)
			{
				DarkerColor = (PS.IShadeSides == 1) ? Color.DarkGray : Color.LightGray;
				LighterColor = Color.LightGray;
			}
			else if (PS.IUseShadetoColor == 1)
			{
				DarkerColor = MakeDarkerColor(PS.PlotPieceShadeToColor);
				LighterColor = MakeLighterColor(PS.PlotPieceShadeToColor);
			}
			else
			{
				DarkerColor = MakeDarkerColor(mcolor);
				LighterColor = MakeLighterColor(mcolor);
			}
			if (PS.IUseOutlineColor == 0)
			{
				// Without the outline colour option, the outline uses the piece colour, so the
				// edge blends into the fill.
				oPen = new System.Drawing.Pen(mcolor);
			}
			// The image is looked up only when the axis dimension table has an image location
			// field. Otherwise ImgFile keeps the value passed in.
			if (PS.bUseImagePPFill && MD.DB.DimTables[PS.IAxisDim[1]].Image_LocationFieldPos > 0)
			{
				ImgFile = Image_Location[J];
			}
		}

		/// <summary> Actually plot a bar piece </summary>
		/// <param name="ILeftI">x- location of left side of the bar in pixels</param>
		/// <param name="ITopI">y- location of the top of the bar in pixels</param>
		/// <param name="IWidI">Width in pixels</param>
		/// <param name="IHghtI">Height in pixels</param>
		/// <param name="IDepthUp">3D depth in pixels of up side, only used if 3DF is on</param>
		/// <param name="IDepthRight">3D depth in pixels of right side, only used if 3DF is on</param>
		/// <param name="IFill">Bar fill on (1) or off (0)?</param>
		/// <param name="I3dF">3D on (1) or off (0)?</param>
		/// <param name="mcolor">Color of bar, dominant color in gradient type fills</param>
		/// <param name="IShade">1 if non-uniform color desired on the bar</param>
		/// <param name="LighterColor">The lighter color for gradient type fills </param>
		/// <param name="bBox">True if draw a box around the bar, false if not</param>
		/// <param name="oPen">Pen object to draw the box. OK to send in empty but not an empty string</param>
		/// <param name="ImgFile">Image file for a bar image, OK to send in empty string but not null</param>
		public void PPBar(int ILeftI, int ITopI, int IWidI, int IHghtI, int IDepthUp, int IDepthRight, int IFill, int I3dF,
			Color mcolor, int IShade, Color LighterColor, Color DarkerColor, bool bBox, Pen oPen, string ImgFile)
		{
			int ILeft, ITop, IHght, IWid;
			Point[] FPoint = new Point[6];

			ILeft = PS.LocBox.ILeft + ILeftI;
			ITop = PS.LocBox.ITop + ITopI;
			IHght = IHghtI;
			IWid = IWidI;
			// With fill types on, the brush is not created here and the brush already in mBrush is
			// used.
			if (!PS.bUseFillTypes)
				mBrush = new System.Drawing.SolidBrush(mcolor);
			// A negative height or width is turned into a positive size, and the top-left corner
			// is moved up or left. This lets a downward or leftward bar still draw a normal
			// rectangle.
			if (IHghtI < 0) // fix negative height
			{
				IHghtI = -IHghtI;
				IHght = IHghtI;
				ITopI -= IHght;
				ITop -= IHght;
			}
			if (IWidI < 0)
			{
				IWid = -IWidI;
				ILeftI -= IWid;
				ILeft -= IWid;
			}

			if (I3dF == 1) // 3D bars with two side polygons
			{
				// The 3D sides are stored relative to the plot box and point array indexes start
				// at 1. Index 5 repeats index 1 to close the polygon.
				PS.PlotObj.DrawRectangle(oPen, ILeft, ITop, IWid, IHght);
				// Right side: the bottom-right and top-right corners are pushed right by
				// IDepthRight and up by IDepthUp.
				FPoint[1].X = ILeftI + IWid;
				FPoint[1].Y = ITopI + IHght;
				FPoint[2].X = ILeftI + IWid + IDepthRight;
				FPoint[2].Y = ITopI + IHght - IDepthUp;
				FPoint[3].X = ILeftI + IWid + IDepthRight;
				FPoint[3].Y = ITopI - IDepthUp;
				FPoint[4].X = ILeftI + IWid;
				FPoint[4].Y = ITopI;
				FPoint[5].X = FPoint[1].X;
				FPoint[5].Y = FPoint[1].Y;
				// The side faces are drawn before the front fill, so the front face paints over
				// any overlap.
				MPolygon(5, ref FPoint, oPen, DarkerColor, IFill, PS.IShadeSides, LighterColor, 2, "");
				// top:
				FPoint[1].X = ILeftI;
				FPoint[1].Y = ITopI;
				FPoint[2].X = ILeftI + IWid;
				FPoint[2].Y = ITopI;
				FPoint[3].X = ILeftI + IWid + IDepthRight;
				FPoint[3].Y = ITopI - IDepthUp;
				FPoint[4].X = ILeftI + IDepthRight;
				FPoint[4].Y = ITopI - IDepthUp;
				FPoint[5].X = FPoint[1].X;
				FPoint[5].Y = FPoint[1].Y;
				MPolygon(5, ref FPoint, oPen, DarkerColor, IFill, PS.IShadeSides, LighterColor, 1, "");
			}


			if (IFill == 1) // main bar with shading possibilities
			{
				// A picture fill replaces both solid and gradient fill when an image file is set
				// for this piece.
				if (PS.bUseImagePPFill && ImgFile.Length > 0)
				{
					MBx OB = new MBx(this, ILeftI, ITopI, IHght, IWid);
					OB.bPicture = true;
					OB.strPictureFile = ImgFile;
					OB.Draw();
				}
				else  // no image fill
				{
					// Fill types force a flat fill even when shading is requested.
					if (IShade == 0 || PS.bUseFillTypes)
					{
						PS.PlotObj.FillRectangle(mBrush, ILeft, ITop, IWid, IHght); // (Brush,X,Y,Width,Height)
					}
					else // if (IShade==1) draw to lighter color polygone by polygone
					{
						FPoint[1].X = ILeftI;
						FPoint[1].Y = ITopI + IHght;
						FPoint[2].X = ILeftI + IWid;
						FPoint[2].Y = ITopI + IHght;
						FPoint[3].X = ILeftI + IWid;
						FPoint[3].Y = ITopI;
						FPoint[4].X = ILeftI;
						FPoint[4].Y = ITopI;
						FPoint[5].X = FPoint[1].X;
						FPoint[5].Y = FPoint[1].Y;
						// When no box is wanted, a transparent pen stops the gradient polygon from
						// drawing a visible edge.
						oPen = (bBox) ? oPen : new Pen(Color.Transparent);
						MPolygon(5, ref FPoint, oPen, mcolor, IFill, IShade, LighterColor, 3, "");
					}
				}


			}
			// The box is drawn last so it stays visible over the fill.
			if (bBox)
				PS.PlotObj.DrawRectangle(oPen, ILeft, ITop, IWid, IHght);
		}

		/// <summary> Make a color defensively darker to reduce white background, used for gradient fills </summary>
		/// <param name="color">Input color</param>
		/// <returns>The output color</returns>
		public Color MakeDarkerColor(Color color)
		{
			// Dividing by 1.5 keeps about two thirds of each channel. For example, (255, 128, 0)
			// becomes (170, 85, 0). Alpha is dropped and the result is opaque.
			double factor = 1.5;
			int r = (int)(color.R / factor);
			int g = (int)(color.G / factor);
			int b = (int)(color.B / factor);

			return Color.FromArgb(r, g, b);

		} // MakeDarkerColor

		/// <summary> Make a color lighter to reduce white background, used for gradient fills </summary>
		/// <param name="color">Input color</param>
		/// <returns>The output color</returns>
		public Color MakeLighterColor(Color color)
		{
			int r, g, b, rl, gl, bl;
			double factor = 2;
			r = color.R;
			g = color.G;
			b = color.B;

			// Each channel moves halfway toward 255, using integer truncation. For example, (255,
			// 128, 0) becomes (255, 191, 127). The result never goes past 255.
			rl = r + (int)((255 - r) / factor);
			gl = g + (int)((255 - g) / factor);
			bl = b + (int)((255 - b) / factor);


			return Color.FromArgb(rl, gl, bl);

		} // MakeLighterColor

		/// <summary> Mark a data point </summary>
		/// <param name="ILeft">x- pixel location</param>
		/// <param name="ITop">y- pixel location</param>
		/// <param name="IMarkI">Mark type and index</param>
		/// <param name="mPen">Pen for drawing</param>
		public void Mark(int ILeft, int ITop, int IMarkI, Pen mPen)
		{
			mPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
			// Mark numbers start at 1. They are shifted to 0-based and wrapped over the available
			// mark types, so 0 gives -1 and a negative index.
			int IMarkIi = IMarkI - 1;
			// The mark's order comes from the MarkOrd table, not straight from the index.
			MarkActual(ILeft, ITop, PS.MarkOrd[IMarkIi % frmMain.MaxMarkTypes], mPen, true);
		}
	} // class BasePlot
} // namespace MDAccess
