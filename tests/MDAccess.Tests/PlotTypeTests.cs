using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace MDAccess.Tests
{
    public class PlotTypeTests
    {
        public static IEnumerable<object[]> Types()
        {
            for (int i = 1; i <= 15; i++) yield return new object[] { (PlotTypeCode)i };
        }

        [Theory]
        [MemberData(nameof(Types))]
        public void EachPlotTypeDrawsTheSampleToTheFormsBitmap(PlotTypeCode type)
        {
            frmMain f = TestApp.OpenSample(type);
            Assert.Equal(type, f.CP.PM.IPTy);
            Assert.False(f.bDrawPlotErr);
            Bitmap b = f.CF.GrpPlt.myBitmap;
            var colors = new HashSet<int>();
            for (int x = 0; x < b.Width; x += 3)
                for (int y = 0; y < b.Height; y += 3) colors.Add(b.GetPixel(x, y).ToArgb());
            Assert.True(colors.Count > 3, "only " + colors.Count + " colours drawn");
            TestApp.Close(f);
        }
    }
}
