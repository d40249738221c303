using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MDGenSubs
{
    /// <summary>
    /// General routines shared by every part: file dialogs and paths, keyword sort and search,
    /// sorts that carry an order array, and text, SQL and number helpers. Lists are 1-based.
    /// </summary>
    public class GSubs
    {
        public static class GC
        {
            public const string CRLF = "\r\n";
        }

        #region "File dialogs and paths"

        /// <summary>
        /// Shows the Open dialog in folder Dir (or the folder of File). On OK, File is the chosen
        /// path and Dir its folder; on Cancel File is "". A name not yet made may be entered.
        /// </summary>
        public static void GetFileName(ref string Dir, ref string File, string Title, string Filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = false;
                File = ShowFileDialog(dlg, ref Dir, File, Title, Filter);
            }
        }

        /// <summary>
        /// Shows the Save dialog, handing back the path and folder as GetFileName does.
        /// </summary>
        public static void PutFileName(ref string Dir, ref string File, string Title, string Filter)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                File = ShowFileDialog(dlg, ref Dir, File, Title, Filter);
            }
        }

        private static string ShowFileDialog(FileDialog dlg, ref string Dir, string File, string Title, string Filter)
        {
            File = File ?? "";
            int I = File.LastIndexOfAny(new char[] { '\\', '/' });
            dlg.InitialDirectory = I >= 0 ? File.Substring(0, I) : Dir;
            dlg.FileName = File.Substring(I + 1);
            dlg.Title = Title;
            dlg.Filter = Filter;
            if (dlg.ShowDialog() != DialogResult.OK) return "";
            Dir = Path.GetDirectoryName(dlg.FileName);
            return dlg.FileName;
        }

        /// <summary>
        /// Shows the folder dialog starting at Dir. Dir becomes the chosen folder, or "" on Cancel.
        /// </summary>
        public static void GetFolderName(ref string Dir, bool bShowNewFolderButton, string Title)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Title;
                dlg.ShowNewFolderButton = bShowNewFolderButton;
                dlg.SelectedPath = Dir ?? "";
                Dir = dlg.ShowDialog() == DialogResult.OK ? dlg.SelectedPath : "";
            }
        }

        /// <summary>
        /// Adds Ext (".mdb") to a file name that has no extension of its own. IAdded is set to 1
        /// when it was added, else 0.
        /// </summary>
        public static void AddExt(ref string File, ref string Ext, ref int IAdded)
        {
            string sDir = "", sName = "";
            IAdded = 0;
            SplitPath(File ?? "", ref sDir, ref sName);
            if (sName.Length == 0 || sName.Contains(".")) return;
            File = File + Ext;
            IAdded = 1;
        }

        /// <summary>
        /// Splits FullName into its folder (with the closing separator) and its file name without
        /// the extension.
        /// </summary>
        public static void FileParts(ref string FullName, ref string Dir, ref string File)
        {
            SplitPath(FullName ?? "", ref Dir, ref File);
            int I = File.LastIndexOf('.');
            if (I > 0) File = File.Substring(0, I);
        }

        private static void SplitPath(string FullName, ref string Dir, ref string File)
        {
            int I = FullName.LastIndexOfAny(new char[] { '\\', '/' });
            Dir = FullName.Substring(0, I + 1);
            File = FullName.Substring(I + 1);
        }

        public static bool FileExists(string File)
        {
            return System.IO.File.Exists(File);
        }

        /// <summary>
        /// True when a file matches Spec, a path whose name may hold wildcards ("C:\Dir\*.pff").
        /// </summary>
        public static bool Exist(string Spec)
        {
            string sDir = "", sMask = "";
            SplitPath(Spec, ref sDir, ref sMask);
            if (sDir.Length == 0) sDir = ".";
            try
            {
                return Directory.Exists(sDir) && Directory.GetFiles(sDir, sMask).Length > 0;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region "Sorts and keyword search"

        /// <summary>
        /// Sorts C[NL..N] into ordinal order, carrying CW and IW along (CW may be C itself), so a
        /// keyword list can be searched with SrchCL and mapped back through IW.
        /// </summary>
        public static void SortCWB(ref string[] C, ref string[] CW, ref int[] IW, ref int N, ref int NL)
        {
            string[] C0 = (string[])C.Clone(), CW0 = (string[])CW.Clone();
            int[] IW0 = (int[])IW.Clone();
            int[] P = Enumerable.Range(NL, Math.Max(N - NL + 1, 0)).OrderBy(i => C0[i], StringComparer.Ordinal).ToArray();
            for (int K = 0; K < P.Length; K++)
            {
                C[NL + K] = C0[P[K]];
                CW[NL + K] = CW0[P[K]];
                IW[NL + K] = IW0[P[K]];
            }
        }

        /// <summary>
        /// Looks C up in CL[1..N], sorted by SortCWB. NFound is the number of entries equal to C
        /// (0 = no match) and IPos the first of them (0 when none). NGen is not used here.
        /// </summary>
        public static void SrchCL(ref string C, ref string[] CL, ref int N, ref int NFound, ref int IPos, ref int NGen)
        {
            int ILo = 1, IHi = N + 1;
            while (ILo < IHi)
            {
                int IMid = (ILo + IHi) / 2;
                if (string.CompareOrdinal(CL[IMid], C) < 0) ILo = IMid + 1; else IHi = IMid;
            }
            NFound = 0;
            while (ILo + NFound <= N && CL[ILo + NFound] == C) NFound++;
            IPos = NFound > 0 ? ILo : 0;
        }

        // The sorts below order V[1..N], ascending or, when IAscDec is 3, descending, and carry the
        // order array W along, so W[k] names the old position now at k. Equal values keep their
        // order. ISort names the method: every caller passes 2, the stable sort used here.

        public static void SortDW(ref double[] V, ref int[] W, ref int N, ref int ISort, ref int IAscDec)
        {
            SortW(V, W, N, IAscDec, Comparer<double>.Default);
        }

        public static void SortDtW(ref DateTime[] V, ref int[] W, ref int N, ref int ISort, ref int IAscDec)
        {
            SortW(V, W, N, IAscDec, Comparer<DateTime>.Default);
        }

        public static void SortCW2(ref string[] V, ref int[] W, ref int N, ref int ISort, ref int IAscDec)
        {
            SortW(V, W, N, IAscDec, StringComparer.CurrentCultureIgnoreCase);
        }

        private static void SortW<T>(T[] V, int[] W, int N, int IAscDec, IComparer<T> Cmp)
        {
            T[] V0 = (T[])V.Clone();
            int[] W0 = (int[])W.Clone();
            IEnumerable<int> P = Enumerable.Range(1, Math.Max(N, 0));
            int[] IOrd = (IAscDec == 3 ? P.OrderByDescending(i => V0[i], Cmp) : P.OrderBy(i => V0[i], Cmp)).ToArray();
            for (int K = 1; K <= IOrd.Length; K++)
            {
                V[K] = V0[IOrd[K - 1]];
                W[K] = W0[IOrd[K - 1]];
            }
        }

        #endregion

        #region "Text, SQL and numbers"

        /// <summary>
        /// The plural of an English noun: "Region" gives "Regions", "Country" "Countries", "Box"
        /// "Boxes"; a word ending in "s" is taken as plural already.
        /// </summary>
        public static string Plrl(ref string S)
        {
            string L = S.ToLower();
            if (L.Length == 0 || L.EndsWith("s")) return S;
            if (L.Length > 1 && L.EndsWith("y") && "aeiou".IndexOf(L[L.Length - 2]) < 0) return S.Substring(0, S.Length - 1) + "ies";
            if (L.EndsWith("x") || L.EndsWith("z") || L.EndsWith("ch") || L.EndsWith("sh")) return S + "es";
            return S + "s";
        }

        /// <summary>
        /// S for a count of 1, else its plural.
        /// </summary>
        public static string SingPlrl(string S, int N)
        {
            return N == 1 ? S : Plrl(ref S);
        }

        /// <summary>
        /// Puts a name in [ ] for SQL, unless it is in them already.
        /// </summary>
        public static string AddBraket(string S)
        {
            return S.StartsWith("[") && S.EndsWith("]") ? S : "[" + S + "]";
        }

        public static string RemoveBraket(string S)
        {
            return S.Length > 1 && S.StartsWith("[") && S.EndsWith("]") ? S.Substring(1, S.Length - 2) : S;
        }

        /// <summary>
        /// Doubles the single quotes of a value for use inside a quoted SQL string constant.
        /// </summary>
        public static string FixSQLConst(ref string S)
        {
            return S.Replace("'", "''");
        }

        public static double ValDbl(string S)
        {
            return MDAccess.MDAGSubs.ValDbl(S);
        }

        public static int ValInt(string S)
        {
            return MDAccess.MDAGSubs.ValInt(S);
        }

        #endregion
    }
}
