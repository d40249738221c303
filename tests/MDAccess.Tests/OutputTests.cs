/*
 * Checks the output commands of a plot opened from the sample: print, print preview, printer
 * setup, save image and export to Excel, plus help and About. PrintPage renders one page by
 * invoking the print document's protected OnPrintPage with hand-built event arguments onto an 1100
 * x 850 bitmap. Colours samples that bitmap to tell drawn areas from blank ones. Each test opens
 * its own sample form and closes it at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace MDAccess.Tests
{
    /// <summary>Print, preview, printer setup, image, Excel export; help and About.</summary>
    public class OutputTests
    {
        /// <summary>
        /// The margins start at 100 and span 900 x 650, so they end 100 short of the 1100 x 850
        /// page on every side. The strips outside them should stay plain white.
        /// </summary>
        static readonly Rectangle Margins = new Rectangle(100, 100, 900, 650);

        /// <summary>
        /// One page of the program's print document drawn into a bitmap (1100 x 850, margins 100)
        /// through the document's own PrintPage handlers: Mono's PrintDocument.Print and
        /// PreviewPrintController need an installed printer, and there is none here.
        /// </summary>
        static Bitmap PrintPage(PrintDocument doc, out Graphics g)
        {
            var b = new Bitmap(1100, 850);
            g = Graphics.FromImage(b);
            g.Clear(Color.White);
            // The margin rectangle and the full page bounds are passed together with the
            // document's default page settings. The handlers take their drawing area from these.
            var e = new PrintPageEventArgs(g, Margins, new Rectangle(0, 0, 1100, 850), doc.DefaultPageSettings);
            // OnPrintPage is protected, so reflection calls it. It raises PrintPage and so runs
            // whatever handlers the program attached to the document.
            typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(doc, new object[] { e });
            // The Graphics is disposed here but still returned through g. Callers use it only to
            // compare identity, never to draw.
            g.Dispose();
            return b;
        }

        /// <summary>
        /// Counts the distinct ARGB values on a 3-pixel grid inside r. A count of 1 means the area
        /// is a single colour; more than a few means something was drawn. Sampling every third
        /// pixel cuts the GetPixel calls to about a ninth.
        /// </summary>
        static int Colours(Bitmap b, Rectangle r)
        {
            var c = new System.Collections.Generic.HashSet<int>();
            for (int x = r.Left; x < r.Right; x += 3)
                for (int y = r.Top; y < r.Bottom; y += 3) c.Add(b.GetPixel(x, y).ToArgb());
            return c.Count;
        }

        [Fact]
        public void PrintAsksForThePageSetupAndPrintsTheFormsImageIntoTheMargins()
        {
            frmMain f = TestApp.OpenSample();
            // Page setup cancelled (here Mono says first that no printer is installed): nothing printed.
            Assert.Single(TestApp.Answering(() => TestApp.Call(f, "mnuPrint_Click"), TestApp.MessageOK));
            // Print from Image is on at the start: the screen's bitmap stretched to the margins.
            Bitmap page = PrintPage(f.PSD.Document, out _);
            // More than 5 colours inside the margins means the image was drawn there. The top
            // strip of 99 rows lies above the margin at 100 and holds only the white from Clear.
            Assert.True(Colours(page, Margins) > 5);
            Assert.Equal(1, Colours(page, new Rectangle(0, 0, 1100, 99)));
            TestApp.Close(f);
        }

        [Fact]
        public void PrintPreviewRedrawsThePlotInThePageMarginsThenOnTheScreen()
        {
            frmMain f = TestApp.OpenSample();
            f.CF.GrpPlt.ReDrawTimeLapse = 0.1;                  // the program's own: redraws within 0.1 s are skipped
            TestApp.Call(f, "tsmiPrintFromImage_Click");        // off: print with redraw
            Bitmap page = null;
            Graphics g = null;
            // The handler renders the preview's document while the preview dialog is up. It then
            // returns false, so it does not count as having answered the dialog.
            TestApp.Answering(() => TestApp.Call(f, "mnuPrintPrev_Click"), m =>
            {
                if (m is PrintPreviewDialog p) page = PrintPage(p.Document, out g);
                return false;
            }, TestApp.MessageOK);
            Assert.True(Colours(page, Margins) > 5, "the plot is not drawn on the page");
            // The left strip of 99 columns lies left of the margin at 100 and must stay blank, so
            // the redrawn plot stays within the margins.
            Assert.Equal(1, Colours(page, new Rectangle(0, 0, 99, 850)));
            // g belongs to the page bitmap. A different plot object shows that the plot was drawn
            // again for the screen after the preview.
            Assert.NotSame(g, f.CF.GrpPlt.PlotObj);              // drawn again on the screen
            Assert.False(f.CF.GrpPlt.bFormChanged);
            TestApp.Close(f);
        }

        [Fact]
        public void PrinterSetupCancelledKeepsTheSettings()
        {
            frmMain f = TestApp.OpenSample();
            // The page settings object is kept so it can be compared by reference. A cancelled
            // setup must leave the very same object on both the form and the dialog.
            PageSettings ps = f.PSDPageSettings;
            Assert.Single(TestApp.Answering(() => TestApp.Call(f, "mnuPrinterSetup_Click"), TestApp.MessageOK));
            Assert.Same(ps, f.PSDPageSettings);
            Assert.Same(ps, f.PSD.PageSettings);
            TestApp.Close(f);
        }

        [Fact]
        public void SaveImageAsWritesAJpegOfThePlot()
        {
            frmMain f = TestApp.OpenSample();
            string file = Path.Combine(TestApp.NewFolder(), "plot.jpg");
            Assert.Equal(new[] { "Save the Form Image As..." }, TestApp.Answering(() => TestApp.Call(f, "tsmiSaveAs_Click"), TestApp.FileAnswer(file)));
            using (Image im = Image.FromFile(file))
            {
                // The file's raw format and size show that a JPEG was written at the size of the
                // plot's bitmap.
                Assert.Equal(ImageFormat.Jpeg, im.RawFormat);
                Assert.Equal(f.CF.GrpPlt.myBitmap.Size, im.Size);
            }
            TestApp.Close(f);
        }

        [Fact]
        public void ExportToExcelWritesTheSamplesValuesAsASpreadsheet()
        {
            frmMain f = TestApp.OpenSample();
            string file = Path.Combine(TestApp.NewFolder(), "plot.xml");
            Assert.Equal(new[] { "Export to Excel" }, TestApp.Answering(() => TestApp.Call(f, "mnuExcel_Click"), TestApp.FileAnswer(file)));
            var x = new XmlDocument();
            x.Load(file);
            // The spreadsheet namespace has to be bound to a prefix before XPath can select its
            // elements.
            var ns = new XmlNamespaceManager(x.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            Assert.Equal("North_America,__Jets_in_Service", x.SelectSingleNode("/ss:Workbook/ss:Worksheet/@ss:Name", ns).Value);
            XmlNodeList rows = x.SelectNodes("//ss:Row", ns);
            // Joins a row's cell texts with ";" so that a whole row compares as one string.
            Func<int, string> row = r => string.Join(";", rows[r].ChildNodes.Cast<XmlNode>().Select(c => c.InnerText));
            Assert.Equal("Manufacturer;2001;2002;2003;2004;2005;2006;2007;2007 less 2001", row(0));
            // The sample's Jets in Service, North America: Boeing 4200 in 2001 to 4458 in 2007.
            Assert.Equal("Boeing;4200;4242;4284;4327;4371;4414;4458;258", row(1));
            // Cells are typed: the first data value of row 1 is marked Number.
            Assert.Equal("Number", rows[1].ChildNodes[1].FirstChild.Attributes["ss:Type"].Value);
            // Row 5 is compared only on its first 22 characters, which are exactly the label and
            // the first value.
            Assert.Equal("All Manufacturers;5850", row(5).Substring(0, 22));
            TestApp.Close(f);
        }

        [Fact]
        public void HelpWithoutItsFileTellsAndAboutShowsTheProgram()
        {
            frmMain f = TestApp.OpenSample();
            // The viewer variable is saved here and restored in finally, so later code sees it
            // unchanged.
            string viewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "/nonexistent/helpviewer");   // launches nothing
            try
            {
                var seen = TestApp.Answering(() => TestApp.Call(f, "mnuShowHelp_Click"), TestApp.MessageOK);
                // The message names the help file expected beside the program, under
                // Application.StartupPath.
                Assert.Contains(Application.StartupPath + "/MDAHelp.chm", Assert.Single(seen));      // Mono's notice
                Assert.Empty(TestApp.Answering(() => TestApp.Call(f, "indexToolStripMenuItem_Click")));  // Mono shows no index
            }
            finally { Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer); }
            // About opens with no answering function given, and only its title is checked.
            Assert.Equal(new[] { "About MDAccess" }, TestApp.Answering(() => TestApp.Call(f, "mnuAbout_Click")));
            TestApp.Close(f);
        }
    }
}
