/*
 * Exercises the shared sort and search routines on arrays that count from 1: element 0 is never
 * touched and n is the count of entries from position 1. Each sort reorders a companion array in
 * step with its keys, so the companion ends up recording where every key came from. SrchCL is
 * checked against a sorted keyword list for every hit and for misses on both sides of the list.
 */
using MDGenSubs;
using Xunit;

namespace MDAccess.Tests
{
    public class GSubsTests
    {
        [Fact]
        public void SortsOrderTheValuesAndCarryTheirCompanionArrays()
        {
            int n = 4, method = 2, asc = 2, desc = 3;
            // d[0] lies outside the sorted range and stays 0. Sorting d[1..4] descending moves 2
            // ahead of -1, and w follows each value, giving 1,3,4,2.
            double[] d = { 0, 3.5, -1, 3.5, 2 };
            int[] w = { 0, 1, 2, 3, 4 };
            GSubs.SortDW(ref d, ref w, ref n, ref method, ref desc);
            Assert.Equal(new double[] { 0, 3.5, 3.5, 2, -1 }, d);
            Assert.Equal(new[] { 0, 1, 3, 4, 2 }, w);              // equal values keep their order

            // s[0] is null and lies outside the range, so it stays in place.
            string[] s = { null, "pear", "Apple", "fig", "Aa" };
            w = new[] { 0, 1, 2, 3, 4 };
            n = 3;                                                  // the last one stays out, as a line series does
            GSubs.SortCW2(ref s, ref w, ref n, ref method, ref asc);
            Assert.Equal(new[] { null, "Apple", "fig", "pear", "Aa" }, s);
            Assert.Equal(new[] { 0, 2, 3, 1, 4 }, w);

            // PrefClass passes the keyword list as both the sorted and the carried array.
            string[] kw = { null, "/End=", "/DB_Directory=", "/Tmp_Directory=", "/DefPalette=" };
            int[] code = { 0, 1, 2, 3, 4 };
            int nl = 1;
            n = 4;
            // Because kw is both the key and the carried array, it is reordered only once; code
            // records each keyword's old position, so "/DB_Directory=" from slot 2 now carries
            // code 2.
            GSubs.SortCWB(ref kw, ref kw, ref code, ref n, ref nl);
            Assert.Equal(new[] { null, "/DB_Directory=", "/DefPalette=", "/End=", "/Tmp_Directory=" }, kw);
            Assert.Equal(new[] { 0, 2, 4, 1, 3 }, code);
        }

        [Fact]
        public void SrchCLGivesThePositionOfAKeywordOrNoMatch()
        {
            string[] kw = { null, "/DB_Directory=", "/DefPalette=", "/End=", "/Tmp_Directory=" };
            int n = 4, found = -1, pos = -1, gen = -1;
            // Each keyword of the sorted list must be found as itself, with found set to 1 and pos
            // equal to its 1-based slot.
            for (int i = 1; i <= n; i++)
            {
                string k = kw[i];
                GSubs.SrchCL(ref k, ref kw, ref n, ref found, ref pos, ref gen);
                Assert.Equal(new[] { 1, i }, new[] { found, pos });
            }
            // The misses are a prefix lacking "=", a key sorting before every entry, one sorting
            // after every entry, and a key that differs only in case; all four give found 0 and
            // pos 0.
            foreach (string miss in new[] { "/DB_Directory", "/Aaa=", "/Zzz=", "/end=" })
            {
                string k = miss;
                GSubs.SrchCL(ref k, ref kw, ref n, ref found, ref pos, ref gen);
                Assert.Equal(new[] { 0, 0 }, new[] { found, pos });
            }
        }
    }
}
