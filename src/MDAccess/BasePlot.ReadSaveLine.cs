/*
 * Reads plot definition text files line by line and picks their file names. ReadSaveLine reads one
 * line and splits off a leading keyword and its value. ReadFont calls it thirteen times in a fixed
 * order to fill a fontClass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using MDGenSubs;
using MDA;


namespace MDAccess
{
	// BASEPLOT HAS ALL STUFF TO READ AND SAVE PLOT DEFS
	public partial class BasePlot
	{
		public void ReadFont(StreamReader file, ref fontClass fntCls, string fontName)
		{
			string sFont, sFAN, sSize, sBold, sIt, sUnder, sStrike;
			string sBC;
			int IKW;
			FontStyle nStyle;

			sFont = "";
			sFAN = "";
			sSize = "";
			sBold = "";
			sIt = "";
			sUnder = "";
			sStrike = "";
			sBC = "";
			IKW = 0;
			nStyle = FontStyle.Regular;

			// Each field comes from the raw line in the first ref argument, while sFont only gets
			// the split-off value. The first line is not used; the face name comes from fontName.
			ReadSaveLine(file, ref sFAN, ref IKW, ref sFont);
			ReadSaveLine(file, ref sSize, ref IKW, ref sFont);
			ReadSaveLine(file, ref sBold, ref IKW, ref sFont);
			ReadSaveLine(file, ref sIt, ref IKW, ref sFont);
			ReadSaveLine(file, ref sUnder, ref IKW, ref sFont);
			ReadSaveLine(file, ref sStrike, ref IKW, ref sFont);

			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			// Colours are stored as signed ARGB integers, so -16777216 gives opaque black.
			fntCls.foreColor = Color.FromArgb(MDAGSubs.ValInt(sBC));
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.backColor = Color.FromArgb(MDAGSubs.ValInt(sBC));
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.backShadetoColor = Color.FromArgb(MDAGSubs.ValInt(sBC));
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.boxColor = Color.FromArgb(MDAGSubs.ValInt(sBC));
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.bBackColorTransparent = Convert.ToBoolean(sBC);
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.bBackColorShadeto = Convert.ToBoolean(sBC);
			ReadSaveLine(file, ref sBC, ref IKW, ref sFont);
			fntCls.bBox = Convert.ToBoolean(sBC);

			if (Convert.ToBoolean(sBold))
				nStyle |= FontStyle.Bold;
			if (Convert.ToBoolean(sIt))
				nStyle |= FontStyle.Italic;
			if (Convert.ToBoolean(sUnder))
				nStyle |= FontStyle.Underline;
			if (Convert.ToBoolean(sStrike))
				nStyle |= FontStyle.Strikeout;

			// If the Font constructor throws, for example on a size that cannot be converted, the
			// shared mFont is used instead.
			try
			{
				fntCls.font = new Font(fontName, Convert.ToSingle(sSize), nStyle);
			}
			catch
			{
				fntCls.font = mFont;
			}

			return;
		}

		public void GetPlotDefName(int InOut, ref int IRtn, ref string strFile)
		{
			IRtn = 1;
			string PlotDEF = fMain.Pref.DefSFDir;
			if (!PlotDEF.EndsWith("\\"))
			{
				PlotDEF = PlotDEF + "\\";
			}

			// The name is made relative to the definition directory, and a name not ending in
			// ".Def" (case-sensitive) is cleared.
			strFile = strFile.Replace(PlotDEF, "");
			if (!strFile.EndsWith(".Def"))
			{
				strFile = "";
			}

			GSubs.PutFileName(ref fMain.Pref.DefSFDir, ref strFile, "Select the Plot Definition File", "(*.Def)|*.Def| All Files (*.*)|*.*");
			if (strFile.Length > 0)
			{
				IRtn = 0;
			}
		}

		public bool ReadSaveLine(StreamReader file, ref string strLn, ref int IKW, ref string strParm)
		{
			string kw;
			int P;
			// Returns false only at end of stream; empty lines still return true.
			if ((strLn = file.ReadLine()) == null)
			{
				return false;
			}

			// STANDARD INITIAL PROCESSING
			strParm = "";
			// A positive code left from the previous call is cleared, but a negative one is kept.
			if (IKW > 0)
				IKW = 0;

			if (strLn.Length == 0)
			{
				return true;
			}

			// IndexOf means the keyword ends at the first '=', so a value may itself contain
			// '='.
			P = strLn.IndexOf("=");
			// For "/SIZE=10", P is 5, kw is "/SIZE=" and strParm is "10". With no '=', P is -1 and
			// kw is empty.
			if (strLn.Substring(0, 1) == "/" && P != 0)
			{
				kw = strLn.Substring(0, P + 1);
				if (strLn.Length > P)
					strParm = strLn.Substring(P + 1);
				IKW = -1;
				if (fMain.slKW.Contains(kw))
					IKW = (int)fMain.slKW.GetByIndex(fMain.slKW.IndexOfKey(kw));
			}

			// Unknown keywords and lines not starting with '/' return the whole line as the value.
			if (IKW <= 0)
			{
				strParm = strLn;
			}

			return true;
		}

	}
}
