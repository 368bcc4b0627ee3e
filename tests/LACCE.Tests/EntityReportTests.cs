/*
 * Drives the entity report form through its menu item. It checks saving, which controls are
 * enabled for the ticked flags and for the selected record, and the buttons that ask for query
 * default ranges, reread parameters, pick a print destination and look up CRM connections. Records
 * are seeded with Insert before the form opens, since the form reads them when it opens. Answers
 * to the user's questions are queued in user.Answers before the click that asks them. Results are
 * read from controls, data sources, session tables, user.Questions and the infolog.
 */
using System;
using System.Linq;
using Dynamics.AX.Application;
using Microsoft.Dynamics.Ax.Xpp;
using Xunit;
using EntityReport = Dynamics.AX.Application.LACCRMEntityReport;
using Lasernet = Dynamics.AX.Application.ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values;

namespace LACCE.Tests
{
    public class EntityReportTests : HostTest
    {
        /// <summary>
        /// Creates a record, lets the caller fill its fields, and inserts it before returning it,
        /// so tests can use its RecId.
        /// </summary>
        private static T Insert<T>(Action<T> set) where T : Common, new()
        {
            var record = new T();
            set(record);
            record.insert();
            return record;
        }

        private FormRun Open() => session.OpenMenuItem("LACCRMEntityReport");
        private static FormDataSource Ds(FormRun form, string name = "LACCRMEntityReport") => (FormDataSource)form.dataSource(name);
        /// <summary>
        /// The record under the data source's cursor, so its fields show what the form's controls
        /// have written.
        /// </summary>
        private static EntityReport Current(FormRun form) => (EntityReport)Ds(form).cursor();
        private static bool Enabled(FormRun form, string control) => form.control(control).enabled();
        /// <summary>
        /// The text a control shows, which the tests compare instead of the underlying field.
        /// </summary>
        private static string Text(FormRun form, string control) => form.control(control).DisplayValue();
        private EntityReport[] Table() => session.Table(typeof(EntityReport)).Cast<EntityReport>().ToArray();

        [Fact]
        public void EntityReportsAreCreatedEditedAndDeleted()
        {
            var form = Open();

            Ds(form).create();
            form.control("LACCRMEntityReport_EntityName").Set("account");
            form.control("LACCRMEntityReport_ReportName").Set("SalesInvoice");
            form.control("LACCRMEntityReport_Active").Click();
            Ds(form).write();
            form.control("LACCRMEntityReport_EntityName").Set("contact");
            // The second write saves a change to the same record, so a single stored row is
            // expected, holding the later entity name.
            Ds(form).write();

            var stored = Assert.Single(Table());
            Assert.Equal(("contact", "SalesInvoice", NoYes.Yes), (stored.EntityName, stored.ReportName, stored.Active));
            Ds(form).delete();
            Assert.Empty(Table());
        }

        [Fact]
        public void TheDesignFollowsWhatIsTicked()
        {
            var form = Open();
            Ds(form).create();

            // On a new record Active is not ticked, so Recording is disabled and a click on it
            // throws.
            Assert.False(Enabled(form, "LACCRMEntityReport_Recording"));
            Assert.Throws<InvalidOperationException>(() => form.control("LACCRMEntityReport_Recording").Click());
            // These CRM controls stay disabled until RegisterEmailInCRM is ticked, and setting or
            // looking up through them throws, leaving the fields at their defaults.
            Assert.All(new[] { "LACCRMEntityReport_SendEmailFromCRM", "RegardingGroup", "RegardingPropertyName", "LACCRMEntityReport_CRMConnectionId" }, c => Assert.False(Enabled(form, c)));
            Assert.Throws<InvalidOperationException>(() => form.control("LACCRMEntityReport_CRMConnectionId").Set("CRM"));
            Assert.Throws<InvalidOperationException>(() => form.control("LACCRMEntityReport_CRMConnectionId").Lookup());
            Assert.Throws<InvalidOperationException>(() => form.control("LACCRMEntityReport_SendEmailFromCRM").Set("yes"));
            Assert.Throws<InvalidOperationException>(() => form.control("RegardingPropertyName").Set("accountid"));
            Assert.Equal(("", NoYes.No, ""), (Current(form).CRMConnectionId, Current(form).SendEmailFromCRM, Current(form).RegardingPropertyName));
            Assert.Equal("image DarkGraySquare", Text(form, "RecordingImage"));

            // Order matters here: Active has to be ticked before Recording can be clicked, and
            // RegisterEmailInCRM opens up the CRM controls.
            form.control("LACCRMEntityReport_Active").Click();
            form.control("LACCRMEntityReport_Recording").Click();
            form.control("LACCRMEntityReport_RegisterEmailInCRM").Click();

            Assert.Equal(NoYes.Yes, Current(form).Recording);
            // While Recording is on, ShowAllParameters is disabled and the recording image turns
            // red.
            Assert.False(Enabled(form, "ShowAllParameters"));
            Assert.Equal("image RedSquare (Recording parameters)", Text(form, "RecordingImage"));
            Assert.All(new[] { "LACCRMEntityReport_SendEmailFromCRM", "RegardingGroup", "RegardingPropertyName", "LACCRMEntityReport_CRMConnectionId" }, c => Assert.True(Enabled(form, c)));
            form.control("LACCRMEntityReport_CRMConnectionId").Set("CRM");
            form.control("LACCRMEntityReport_SendEmailFromCRM").Set("yes");
            form.control("RegardingPropertyName").Set("accountid");
            Assert.Equal(("CRM", NoYes.Yes, "accountid"), (Current(form).CRMConnectionId, Current(form).SendEmailFromCRM, Current(form).RegardingPropertyName));

            // Unticking Active disables Recording again.
            form.control("LACCRMEntityReport_Active").Click();
            Assert.False(Enabled(form, "LACCRMEntityReport_Recording"));
        }

        [Fact]
        public void TheDesignFollowsTheSelectedRecord()
        {
            // The first record has every flag on and the second has none. The form opens on the
            // first, and Select(1) moves to the second, whose design must then change.
            Insert<EntityReport>(r => { r.EntityName = "account"; r.Active = NoYes.Yes; r.Recording = NoYes.Yes; r.RegisterEmailInCRM = NoYes.Yes; });
            Insert<EntityReport>(r => r.EntityName = "contact");
            var form = Open();

            Assert.True(Enabled(form, "LACCRMEntityReport_Recording"));
            Assert.True(Enabled(form, "RegardingGroup"));
            Assert.False(Enabled(form, "ShowAllParameters"));
            Ds(form).Select(1);
            Assert.False(Enabled(form, "LACCRMEntityReport_Recording"));
            Assert.False(Enabled(form, "RegardingGroup"));
            Assert.True(Enabled(form, "ShowAllParameters"));
            Assert.Equal("image DarkGraySquare", Text(form, "RecordingImage"));
        }

        [Fact]
        public void ExpressionFieldsKeepWhatIsTypedPerRecord()
        {
            var form = Open();
            Ds(form).create();
            form.control("LACCRMEntityReport_RegisterEmailInCRM").Click();
            form.control("RegardingPropertyName").Set("accountid");
            // Typed values are kept on the record that was current. After a second record is
            // created and the form goes back to the first, the first's values show again.
            form.control("RegardingPropertyValue").Set("%InvoiceAccount%");
            form.control("DocumentFolderCtrl").Set("Invoices");
            Ds(form).create();
            form.control("DocumentFolderCtrl").Set("Orders");
            Ds(form).Select(0);

            Assert.Equal(("accountid", "%InvoiceAccount%", "Invoices"), (Text(form, "RegardingPropertyName"), Text(form, "RegardingPropertyValue"), Text(form, "DocumentFolderCtrl")));
            Assert.Equal(new[] { "Invoices", "Orders" }, Table().Select(r => r.DocumentFolder));
            // The second record never got a regarding property, so it stays empty.
            Assert.Equal(new[] { "accountid", "" }, Table().Select(r => r.RegardingPropertyName));
        }

        /// <summary>
        /// Seeds a report with the given origin and query ranges, plus an account entity report for
        /// it; a null destination keeps the record's default. The form is then opened.
        /// </summary>
        private FormRun OpenFor(string reportName, LACReportOriginType origin, string ranges, object[] destination = null)
        {
            Insert<LACReport>(r => { r.ReportName = reportName; r.OriginType = origin; r.Ranges = ranges; });
            Insert<EntityReport>(r => { r.EntityName = "account"; r.ReportName = reportName; r.PredefinedDestination = destination ?? r.PredefinedDestination; });
            return Open();
        }

        [Fact]
        public void DefaultRangesOfTheReportsQueryAreAskedKeptAndPreviewed()
        {
            var form = OpenFor("ConnectionList", LACReportOriginType.Class, "LACConnection.ConnectionType, LACConnection.ConnectionId");
            // One answer is used per range, in order. "1" sets ConnectionType, and the empty
            // answer leaves ConnectionId out, so only one preview line appears.
            user.Answers.Enqueue("1");
            user.Answers.Enqueue("");

            form.control("QueryDefaultsBtn").Click();

            // Asking for defaults creates an archive forms record for the report when none exists.
            var archive = Assert.Single(session.Table(typeof(LACArchiveForms)).Cast<LACArchiveForms>());
            Assert.Equal("ConnectionList", archive.ReportName);
            Assert.Equal("LACConnection.ConnectionType = 1", Text(form, "QueryPreview_1"));
            Assert.False(form.control("QueryPreview_2")?.visible() ?? false);
            Assert.Equal(2, user.Questions.Count);
        }

        [Fact]
        public void ReportParametersArePreviewedFromTheFormAndAskedWithTheArchiveFormsDefaults()
        {
            Insert<LACArchiveForms>(a => { a.ReportName = "SalesInvoice"; a.FormName = "CustInvoiceJournal"; a.DefaultRanges = new object[] { new object[] { "InvoiceAccount", "US-001" } }; });
            var form = OpenFor("SalesInvoice", LACReportOriginType.Report, "InvoiceId, InvoiceAccount");
            // Defaults already in archive forms are shown in the preview as soon as the form
            // opens.
            Assert.Equal("InvoiceAccount = US-001", Text(form, "QueryPreview_1"));

            user.Answers.Enqueue("10001");
            user.Answers.Enqueue("US-002");
            form.control("QueryDefaultsBtn").Click();

            // The second question names the stored default. The answers update that archive record
            // instead of adding another.
            Assert.Contains("(now: US-001)", user.Questions[1]);
            Assert.Single(session.Table(typeof(LACArchiveForms)));
            Assert.Equal(new[] { "InvoiceId = 10001", "InvoiceAccount = US-002" }, new[] { Text(form, "QueryPreview_1"), Text(form, "QueryPreview_2") });
        }

        [Fact]
        public void AfterTheReportIsChangedTheDefaultsGoToTheNewReport()
        {
            Insert<LACArchiveForms>(a => { a.ReportName = "SalesInvoice"; a.DefaultRanges = new object[] { new object[] { "InvoiceAccount", "US-001" } }; });
            Insert<LACReport>(r => { r.ReportName = "ConnectionList"; r.OriginType = LACReportOriginType.Class; r.Ranges = "LACConnection.ConnectionType"; });
            var form = OpenFor("SalesInvoice", LACReportOriginType.Report, "InvoiceId, InvoiceAccount");
            // After the report name is changed, the defaults are asked for the new report's single
            // range, so one answer is enough. The SalesInvoice defaults must stay as they were.
            form.control("LACCRMEntityReport_ReportName").Set("ConnectionList");
            user.Answers.Enqueue("1");

            form.control("QueryDefaultsBtn").Click();

            var archives = session.Table(typeof(LACArchiveForms)).Cast<LACArchiveForms>().ToDictionary(a => a.ReportName);
            Assert.Equal(new object[] { "InvoiceAccount", "US-001" }, archives["SalesInvoice"].DefaultRanges.Single());
            Assert.Equal(new object[] { "LACConnection.ConnectionType", "1" }, archives["ConnectionList"].DefaultRanges.Single());
            Assert.Equal("LACConnection.ConnectionType = 1", Text(form, "QueryPreview_1"));
        }

        [Fact]
        public void ShowAllParametersRereadsTheParametersAndFlipsItsImage()
        {
            var form = OpenFor("SalesInvoice", LACReportOriginType.Report, "");
            var button = (FormButtonControl)form.control("ShowAllParameters");
            // A parameter inserted after the form opened is not shown until ShowAllParameters
            // rereads the data source.
            Insert<LACCRMEntityReportParms>(p => { p.EntityReportRecId = Current(form).RecId; p.Name = "accountid"; p.Value = "42"; });
            Assert.Empty(Ds(form, "LACCRMEntityReportParms").Records);

            button.Click();

            Assert.Equal("accountid", ((LACCRMEntityReportParms)Assert.Single(Ds(form, "LACCRMEntityReportParms").Records)).Name);
            // Each click flips the button image between CheckboxWithBox and Checkbox.
            Assert.Equal(ImageReferenceSymbol.CheckboxWithBox, button.normalImage());
            button.Click();
            Assert.Equal(ImageReferenceSymbol.Checkbox, button.normalImage());
        }

        [Fact]
        public void PredefinedDestinationOffersOnlyLasernetDestinationsAndStoresThePick()
        {
            var form = OpenFor("SalesInvoice", LACReportOriginType.Report, "");
            // Printer is not among the destinations offered, so the answer stores nothing.
            user.Answers.Enqueue("Printer");
            form.control("PredefinedDestination").Click();
            Assert.Empty(Current(form).PredefinedDestination ?? new object[0]);

            user.Answers.Enqueue("Lasernet");
            form.control("PredefinedDestination").Click();

            // Choosing Lasernet stores packed print settings whose medium type is LAC, and the
            // write saves them to the table.
            Assert.Equal(Lasernet.LAC, new SrsPrintDestinationSettings(Current(form).PredefinedDestination).printMediumType());
            Ds(form).write();
            Assert.Equal(Lasernet.LAC, new SrsPrintDestinationSettings(Assert.Single(Table()).PredefinedDestination).printMediumType());
        }

        [Fact]
        public void AStoredDestinationIsOfferedAgainUnlessItIsNotLasernetAndCancelKeepsIt()
        {
            var lasernet = new SrsPrintDestinationSettings();
            lasernet.printMediumType(Lasernet.LAC);
            // The first record stores a Printer destination and a second record stores Lasernet
            // settings. executeQuery makes the open form show both.
            var form = OpenFor("SalesInvoice", LACReportOriginType.Report, "", new object[] { (int)SRSPrintMediumType.Printer });
            Insert<EntityReport>(r => { r.ReportName = "SalesInvoice"; r.PredefinedDestination = lasernet.pack(); });
            Ds(form).executeQuery();

            user.Answers.Enqueue("Cancel");
            form.control("PredefinedDestination").Click();
            // Since the stored Printer destination is not a Lasernet one, Lasernet screen is
            // offered as the current value; Cancel leaves the stored Printer untouched.
            Assert.Contains("(now: Lasernet screen)", user.Questions.Last());
            Assert.Equal(SRSPrintMediumType.Printer, new SrsPrintDestinationSettings(Current(form).PredefinedDestination).printMediumType());

            Ds(form).Select(1);
            user.Answers.Enqueue("Cancel");
            form.control("PredefinedDestination").Click();
            // For the second record, its stored Lasernet destination is offered again.
            Assert.Contains("(now: Lasernet)", user.Questions.Last());
        }

        [Fact]
        public void AReportThatDoesNotExistIsNamedAndItsDestinationShownByName()
        {
            Insert<EntityReport>(r => { r.EntityName = "account"; r.ReportName = "NoSuchReport"; r.PredefinedDestination = new object[] { (int)Lasernet.LACScreen }; });
            var form = Open();

            form.control("QueryDefaultsBtn").Click();
            user.Answers.Enqueue("Cancel");
            form.control("PredefinedDestination").Click();

            // A missing report gives exactly one error in the infolog, and the destination is
            // still shown by its name.
            Assert.Equal("Report 'NoSuchReport' does not exist.", Infolog(Info.ErrorType).Single());
            Assert.Contains("(now: Lasernet screen)", user.Questions.Last());
        }

        [Fact]
        public void TheCrmConnectionLookupOffersOnlyCrmConnections()
        {
            Insert<LACConnection>(c => { c.ConnectionId = "LN"; c.InstanceName = "Lasernet server"; c.ConnectionType = LACConnectionType.Lasernet; });
            Insert<LACConnection>(c => { c.ConnectionId = "CRM"; c.InstanceName = "Contoso"; c.ConnectionType = ExtensibleEnumValues.LACConnectionType_LACCRMExtension_Values.CRM; });
            var form = Open();
            Ds(form).create();
            form.control("LACCRMEntityReport_RegisterEmailInCRM").Click();

            // The LN connection has the Lasernet type, so it is not offered; answering with it
            // leaves the field empty.
            user.Answers.Enqueue("LN | Lasernet server");
            form.control("LACCRMEntityReport_CRMConnectionId").Lookup();
            Assert.Equal("", Current(form).CRMConnectionId);

            // With no answer queued, the lookup ends on the CRM connection.
            form.control("LACCRMEntityReport_CRMConnectionId").Lookup();
            Assert.Equal("CRM", Current(form).CRMConnectionId);
        }
    }
}
