/*
 * Static helpers for a Windows Forms program: they center a form on the primary screen, swap two
 * ints, delete a file without raising errors, parse text leniently, raise a number to an integer
 * power, compare colors and join directory paths. The methods share no state and can be called in
 * any order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace MDAccess
{
  public static class MDAGSubs
  {
    
    #region "Generic VB6 Functions"
    public static void Form_Center(ref Form F)
    {
      // Integer division; with a screen 1920 wide and a form 800 wide, Left becomes 560.
      F.Left = (Screen.PrimaryScreen.Bounds.Width - F.Width) / 2;
      F.Top = (Screen.PrimaryScreen.Bounds.Height - F.Height) / 2;
    }
        

    public static void SwapL(ref int I, ref int J)
    {
      int intTemp;
      intTemp = I; I = J; J = intTemp;
    }
    
    public static void DeleteFile(string strFile)
    {
      // Any exception is swallowed, so a missing or locked file leaves no sign.
      try { File.Delete(strFile); }
      catch { ; }
    }
    
    #endregion
    
    public static int ValInt(string s)
    {
      try
      {
        return Convert.ToInt32(s);
      }
      catch 
      {
        // Unparsable or overflowing text yields 0, so a real 0 can't be told from bad input.
        return 0;
      }
            
    }
    
    public static double ValDbl(string s)
    {
      try
      {
        return Convert.ToDouble(s);
      }
      catch 
      {
        return 0;
      }


    }

    public static double XToThe(double X, int IExp)
    {
      double Val = 1;
      // Multiplies |IExp| times: XToThe(2, -3) builds 8 and returns 0.125, and IExp 0 returns 1.
      for (int idx = 1; idx <= Math.Abs(IExp); idx++)
      {
        Val *= X;
      }
      
      if (IExp < 0)
      {
        return 1 / Val;
      }
      else
      {
        return Val;
      }
    }
    
    // Returns True if Color1 differs from Color2 by less than 10 in  
    // Blue, Green, and Red   
    public static bool CloseColors(Color cColor1, Color cColor2)
    {
      // Each channel may differ by at most 9.
      if (Math.Abs(cColor1.B - cColor2.B) < 10 &
        Math.Abs(cColor1.G - cColor2.G) < 10 &
        Math.Abs(cColor1.R - cColor2.R) < 10)
      {
        return true;
      }
      return false;
    }

    public static string AddBackSlash(this string tmp)
    {
      if (!tmp.EndsWith(@"\"))
      {
        tmp += @"\";
      }
      return tmp;
    }
    
    public static string ChkAddDir(this string strFile, string strDir)
    {
      // A backslash anywhere counts as having a directory, so "a\b.txt" is left unchanged.
      if (!strFile.Contains(@"\"))
      {
        strFile = AddBackSlash(strDir) + strFile;
      }
      return strFile;
    }

    // "True"/"False" as bool.ToString writes them; a number counts as true when it is not 0.
    public static bool ValBool(this string s)
    {
      bool b;
      // " True " parses as true; "2.5" gives true; "abc" becomes 0 and gives false.
      return bool.TryParse(s.Trim(), out b) ? b : ValDbl(s) != 0;
    }



  }
}
