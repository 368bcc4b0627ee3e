/*
 * Tests the deep-link creator and box forms through the test host. The creator's buttons send the
 * user's browser to release, cancel and display links, pack a CRM solution zip into the download
 * folder, and write a QR code PNG. The box is opened from a link and runs the active entity report
 * for the CRM record in the link's q parameter, or shows why no report ran. Results are read back
 * from session tables, the browser history, the infolog and downloaded files. QrCode decodes the
 * downloaded PNG itself, so the link inside it can be compared as text.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Dynamics.AX.Application;
using Xunit;
using Creator = Dynamics.AX.Application.Forms.LACDeepLinkCreator;
using DeepLinkBox = Dynamics.AX.Application.Forms.LACDeepLinkBox;

namespace LACCE.Tests
{
    public class DeepLinkTests : HostTest
    {
        /// <summary>
        /// CRM record context used by the release and cancel links; its typename quote is the
        /// entity that the seeded entity reports are set up for.
        /// </summary>
        private const string RecordQuery = "orgname=AdventureWorksCycle&userlcid=1033&orglcid=1033&type=1&typename=quote&id=F90A4A0E-2F07-E811-A835-000D3A2A343E";

        public DeepLinkTests()
        {
            // The machine name shows up in the packed solution's unique name and description,
            // which TheCreatorPacksTheCrmSolution checks.
            session.MachineName = "AOS01";
        }

        private Creator OpenCreator() => (Creator)session.OpenMenuItem("LACDeepLinkCreator");

        /// <summary>
        /// Builds the URL the creator is expected to produce. With a query, the query is
        /// URL-encoded once more and added as q; with null, there is no q at all, as for the
        /// display link.
        /// </summary>
        private string Link(string menuItem, string query = null) =>
            $"https://lacce.operations.dynamics.com/?cmp=usmf&prt=contoso.onmicrosoft.com&mi={menuItem}&limitednav=true" + (query == null ? "" : "&q=" + HttpUtility.UrlEncode(query));

        [Fact]
        public void TheLinkButtonsSendTheBrowserToTheBoxMenuItems()
        {
            var creator = OpenCreator();
            creator.control("btnReleaseLink").Click();
            creator.control("btnCancelLink").Click();
            creator.control("btnDisplayWithoutQuery").Click();

            // The browser history keeps click order, so the three links must come in the same
            // order as the button clicks above.
            Assert.Equal(new[] { Link("LACDeepLinkRelease", RecordQuery), Link("LACDeepLinkCancel", RecordQuery), Link("LACDeepLinkDisplay") }, user.Browsed);
            var box = (DeepLinkBox)session.OpenUrl(user.Browsed[0]);
            // The link's menu item decides the box's action: the release link gives Info and the
            // cancel link gives Warning.
            Assert.Equal(LACDeepLinkAction.Info, box.callingAction);
            Assert.Equal(LACDeepLinkAction.Warning, ((DeepLinkBox)session.OpenUrl(user.Browsed[1])).callingAction);
        }

        [Theory]
        [InlineData("btnCreateCRMSolution", "Unmanaged", "0")]
        [InlineData("btnCreateCRMSolutionManaged", "Managed", "1")]
        public void TheCreatorPacksTheCrmSolution(string button, string kind, string managed)
        {
            OpenCreator().control(button).Click();

            // The click writes its zip straight into the session's download folder under a fixed
            // name, whichever of the two buttons is used.
            using var zip = ZipFile.OpenRead(Path.Combine(session.DownloadFolder, "Lasernet_CRM_Solution.zip"));
            // The entry order is compared as well, not just which entries are present.
            Assert.Equal(new[] { "solution.xml", "customizations.xml", "[Content_Types].xml" }, zip.Entries.Select(e => e.FullName));
            var manifest = XDocument.Load(zip.GetEntry("solution.xml").Open()).Root.Element("SolutionManifest");
            Assert.Equal($"Lasernet_CRM_AOS01_usmf_{kind}", (string)manifest.Element("UniqueName"));
            Assert.Equal("Lasernet for AOS01 (usmf)", (string)manifest.Element("LocalizedNames").Element("LocalizedName").Attribute("description"));
            Assert.Equal(managed, (string)manifest.Element("Managed"));
            var url = XDocument.Load(zip.GetEntry("customizations.xml").Open()).Descendants("Url").Single();
            // The solution's URL points at the release link without a q parameter.
            Assert.Equal(Link("LACDeepLinkRelease"), (string)url.Attribute("Address"));
        }

        [Fact]
        public void TheQrCodeGoesToTheUserAsAPng()
        {
            OpenCreator().GenerateAndSendQRCode("release.png", Link("LACDeepLinkRelease"));

            // Reading the PNG back must give exactly the link the QR code was made from.
            Assert.Equal(Link("LACDeepLinkRelease"), QrCode.Read(Path.Combine(session.DownloadFolder, "release.png")));
        }

        /// <summary>
        /// Saves an entity report for the SalesInvoice report with the given flags and returns it,
        /// so a test can read its RecId.
        /// </summary>
        private LACCRMEntityReport EntityReport(string entity, NoYes active, NoYes recording)
        {
            var report = new LACCRMEntityReport { EntityName = entity, ReportName = "SalesInvoice", Active = active, Recording = recording };
            report.insert();
            return report;
        }

        [Theory]
        [InlineData(null, "Screen")]
        [InlineData(101, "Lasernet screen")]
        public void TheBoxRunsTheActiveReportOfTheRecordsEntity(int? predefinedDestination, string destination)
        {
            new LACReport { ReportName = "SalesInvoice" }.insert();
            EntityReport("quote", NoYes.No, NoYes.No);
            // An inactive and an active report exist for the same entity, so the box has to choose
            // the active one; the parameter rows checked below must point at its RecId.
            var active = EntityReport("quote", NoYes.Yes, NoYes.Yes);
            // With no destination stored, the job output names Screen; with 101 packed as the
            // destination, it names Lasernet screen, as the InlineData pairs them.
            if (predefinedDestination != null)
            {
                active.PredefinedDestination = new object[] { predefinedDestination };
                active.update();
            }

            var box = (DeepLinkBox)session.OpenUrl(Link("LACDeepLinkRelease", RecordQuery));

            // The record id appears lowercased in the message, although the link sends it in upper
            // case.
            Assert.Equal("The Lasernet report SalesInvoice has been run for quote f90a4a0e-2f07-e811-a835-000d3a2a343e.\n", box.FormStaticTextControl1.text());
            Assert.Equal("Info", box.icon.normalImage());
            Assert.Same(box.control("close"), box.Focused);
            var job = (LACReportJob)session.Table(typeof(LACReportJob)).Single();
            Assert.Contains("typename=quote", job.Parameters);
            Assert.Contains("Destination: " + destination + "\n", System.IO.File.ReadAllText(job.OutputFile));
            var parms = session.Table(typeof(LACCRMEntityReportParms)).Cast<LACCRMEntityReportParms>().ToList();
            Assert.All(parms, p => Assert.Equal(active.RecId, p.EntityReportRecId));
            // RecordQuery has six name=value pairs (orgname, userlcid, orglcid, type, typename,
            // id), so six parameter rows are expected.
            Assert.Equal(6, parms.Count);
        }

        [Fact]
        public void AValueKeepsAnEncodedAmpersandOrEqualsSign()
        {
            new LACReport { ReportName = "SalesInvoice" }.insert();
            EntityReport("quote", NoYes.Yes, NoYes.Yes);

            // Link encodes this query again, so %26 and %3d still stand after q is decoded once.
            // The pairs must be split before each value is decoded, or Smith&Sons would break into
            // two pairs.
            session.OpenUrl(Link("LACDeepLinkRelease", "typename=quote&id=AB-1&name=Smith%26Sons&note=a%3db"));

            // The stored parameter string is lowercased and its values are decoded.
            Assert.Equal("typename=quote&id=ab-1&name=smith&sons&note=a=b", ((LACReportJob)session.Table(typeof(LACReportJob)).Single()).Parameters);
            var parms = session.Table(typeof(LACCRMEntityReportParms)).Cast<LACCRMEntityReportParms>();
            Assert.Equal(new[] { "smith&sons", "a=b" }, parms.Where(p => p.Name == "name" || p.Name == "note").Select(p => p.Value));
        }

        [Theory]
        [InlineData(RecordQuery, "No active Lasernet report is set up for the CRM entity quote.")]
        [InlineData("orgname=AdventureWorksCycle&typename=quote", "CRM did not send the record's id and type name!")]
        [InlineData(null, "No data received from CRM!")]
        public void TheBoxShowsWhyNoReportRan(string query, string error)
        {
            var box = (DeepLinkBox)session.OpenUrl(Link("LACDeepLinkCancel", query));

            Assert.Equal(error + "\n", box.FormStaticTextControl1.text());
            Assert.Equal("Error", box.icon.normalImage());
            // None of these cases may leave a report job behind.
            Assert.Empty(session.Table(typeof(LACReportJob)));
        }

        [Fact]
        public void ApplyRecordContextSaysWhatTheContextLacks()
        {
            var box = (DeepLinkBox)session.OpenUrl(Link("LACDeepLinkDisplay"));
            // Feeds a context to the open box and returns the text it then shows, so each call
            // sees the state left by the call before.
            string Apply(string context) { box.applyRecordContext(context); return box.FormStaticTextControl1.text(); }

            Assert.Equal("No data recieved!", Apply(""));
            // A pair without '=' makes the whole context fail, and its text is also written to the
            // infolog as a warning.
            Assert.Equal("Did not recieve the needed information!", Apply("typename=quote&broken"));
            Assert.Equal("Invalid parameter; broken", Infolog(Info.WarningType).Single());
            Assert.Equal("Error", box.icon.normalImage());
            // A context that is still URL-encoded is accepted and fetched.
            Assert.StartsWith("Fetched data from CRM (None enum)", Apply(HttpUtility.UrlEncode(RecordQuery)));
        }
    }

    // Reads a QR code from a PNG of black and white modules (greyscale or palette, 1 or 8 bits a pixel).
    internal static class QrCode
    {
        /// <summary>
        /// Handles only what the downloaded QR image needs: chunks are walked from the header, and
        /// pixels are read as one value each at bit depth 1 or 8.
        /// </summary>
        public static string Read(string path)
        {
            var png = System.IO.File.ReadAllBytes(path);
            int width = 0, height = 0, depth = 0;
            var idat = new MemoryStream();
            // Starts after the 8-byte PNG signature. Each chunk is a 4-byte length, a 4-byte type,
            // the data and a 4-byte CRC, hence the step of 12 plus the length.
            for (var i = 8; i < png.Length;)
            {
                var length = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(i));
                var type = System.Text.Encoding.ASCII.GetString(png, i + 4, 4);
                // In IHDR, the width sits at data offset 0, the height at 4 and the bit depth at
                // 8, which are chunk offsets 8, 12 and 16.
                if (type == "IHDR") { width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(i + 8)); height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(i + 12)); depth = png[i + 16]; }
                // Image data may be split over several IDAT chunks, so they are joined before they
                // are inflated.
                if (type == "IDAT") idat.Write(png, i + 8, length);
                i += 12 + length;
            }
            idat.Position = 0;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
            var rows = raw.ToArray();
            // Bytes per row without the filter byte. For example, width 21 at depth 1 gives (21 +
            // 7) / 8 = 3.
            var stride = (width * depth + 7) / 8;
            var luminance = new byte[width * height];
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                {
                    // The + 1 skips the filter-type byte that starts every row. x * depth / 8 is
                    // the byte holding pixel x; at depth 1, x = 10 is in byte 1.
                    var b = rows[y * (stride + 1) + 1 + x * depth / 8];
                    // At depth 1 the first pixel is the top bit, so x = 10 is bit 7 - 2 = 5. At
                    // depth 8 any nonzero byte counts as white.
                    var value = depth == 8 ? b : (b >> (7 - x % 8)) & 1;
                    luminance[y * width + x] = (byte)(value == 0 ? 0 : 255);
                }
            var source = new ZXing.RGBLuminanceSource(luminance, width, height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8);
            // The result is null when no code is found.
            return new ZXing.QrCode.QRCodeReader().decode(new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(source)))?.Text;
        }
    }
}
