/*
 * Works the CRM connection setup form opened from its menu item. Connections are created, edited
 * and deleted through its data source and grid controls. Its buttons open browser pages, register
 * the AX client id, pick a CRM instance through the lookup dialog, build a solution package and
 * import it into the CRM server. NewConnection writes a complete connection whose CRM client id,
 * authority, API URL and version come from the server, so sign-in and deployment succeed unless a
 * test changes the secret. Results are read back from the table, the infolog, the scripted user
 * and the server.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Dynamics.AX.Application;
using LACCE.Stubs.Crm;
using Xunit;
using SetupTable = Dynamics.AX.Application.LACCRMSetup;

namespace LACCE.Tests
{
    public class SetupTests : CrmTest
    {
        private readonly FormRun form;
        private readonly FormDataSource ds;

        public SetupTests()
        {
            form = session.OpenMenuItem("LACCRMSetup");
            ds = (FormDataSource)form.dataSource("LACCRMSetup");
        }


        /// <summary>
        /// Returns the data source's current cursor, so assignments through it change the record
        /// that the next write stores.
        /// </summary>
        private SetupTable Record => (SetupTable)ds.cursor();
        private string Secret => ((FormStringControl)form.control("Grid_CRMClientSecret")).text();

        /// <summary>
        /// Name and secret go through grid controls so the form's edit handling runs, while the
        /// other fields are assigned on the cursor directly. The AX client id defaults to empty,
        /// which some buttons report as missing.
        /// </summary>
        private void NewConnection(string name, string crmSecret = "secret", string axClientId = "")
        {
            ds.create();
            form.control("Grid_Name").Set(name);
            Record.AXURL = "https://lacce.operations.dynamics.com/";
            Record.AXClientId = axClientId;
            Record.CRMClientId = CrmClientId;
            Record.CRMAuthorityUrl = crm.Authority;
            Record.CRMApiUrl = crm.BaseAddress;
            Record.CRMVersion = crm.Version;
            form.control("Grid_CRMClientSecret").Set(crmSecret);
            ds.write();
        }

        [Fact]
        public void ConnectionsAreCreatedEditedAndDeleted()
        {
            NewConnection("Contoso");
            NewConnection("Fabrikam");
            // Row 0 is the first connection created. Renaming it through the grid and then
            // deleting row 1 leaves one record in the table.
            ds.Select(0);
            form.control("Grid_Name").Set("Contoso EU");
            ds.Select(1);
            ds.delete();

            Assert.Equal(new[] { "Contoso EU" }, session.Table(typeof(SetupTable)).Cast<SetupTable>().Select(r => r.Name));
        }

        [Fact]
        public void TheSecretShowsOnlyWhileNewOrToggledByAnAdministrator()
        {
            ds.create();
            form.control("Grid_CRMClientSecret").Set("s3cret");
            Assert.Equal("s3cret", Secret);
            ds.write();
            // Once the record is written, the secret control shows a fixed mask instead of the
            // stored value.
            Assert.Equal("******", Secret);

            // The toggle reveals the current record's secret. After another connection is created
            // and row 0 is selected again, the mask is back.
            form.control("FormButtonControl1").Click();
            Assert.Equal("s3cret", Secret);
            NewConnection("Other");
            ds.Select(0);
            Assert.Equal("******", Secret);

            // Without the system administrator role, the toggle leaves the mask in place.
            session.SystemAdministrator = false;
            form.control("FormButtonControl1").Click();
            Assert.Equal("******", Secret);
        }

        [Fact]
        public void ButtonsSendTheBrowserOrSayWhatIsMissing()
        {
            // With no record yet, only the app registrations page opens, and CRM consent reports a
            // missing CRM client id. Once the connection exists, its AX client id is empty, so AX
            // consent and registration each report it missing. CRM consent then opens the admin
            // consent URL built from the tenant and the CRM client id.
            form.control("webAppRegBtn").Click();
            form.control("consentCRMBtn").Click();
            NewConnection("Contoso");
            form.control("consentAXBtn").Click();
            form.control("consentCRMBtn").Click();
            form.control("regAXClientIdBn").Click();

            Assert.Equal(new[] { LACAADHandler.AppRegistrationsUrl, "https://login.microsoftonline.com/contoso.onmicrosoft.com/adminconsent?client_id=" + CrmClientId }, user.Browsed);
            Assert.Equal(new[] { "No CRM client id specified!", "No AX client id specified!", "No AX client id specified!" }, Infolog(Info.ErrorType));
        }

        [Fact]
        public void TheAxClientIdIsRegisteredByButtonOrOnEditWhenTheUserSaysYes()
        {
            // IsClientIdRegInAX checks the AX client table, where the button stores the id under a
            // name made of a fixed prefix plus the id.
            var aad = new LACAADHandler();
            NewConnection("Contoso", axClientId: AxClientId);
            form.control("regAXClientIdBn").Click();
            Assert.True(aad.IsClientIdRegInAX(AxClientId));
            Assert.Equal("LAC CRM " + AxClientId, SysAADClientTable.find(AxClientId).Name);

            // Answering No to the change prompt leaves the new id unregistered. Because the
            // replaced id had been registered by the button, the question ends with a reminder to
            // remove it manually.
            user.Answers.Enqueue("No");
            form.control("Grid_AXClientId").Set("33333333-3333-3333-3333-333333333333");
            Assert.False(aad.IsClientIdRegInAX("33333333-3333-3333-3333-333333333333"));
            Assert.EndsWith("Please remember to remove the old AX Client id from AX manually.", user.Questions.Last());

            ds.write();
            // Here the replaced id was never registered, so the prompt only asks about the new id,
            // and answering Yes registers it.
            user.Answers.Enqueue("Yes");
            form.control("Grid_AXClientId").Set("44444444-4444-4444-4444-444444444444");
            Assert.True(aad.IsClientIdRegInAX("44444444-4444-4444-4444-444444444444"));
            Assert.Equal("Do you want to register the new AX client id in AX?", user.Questions.Last());

            ds.write();
            // On a new record there is no replaced id, so the same short question is asked.
            ds.create();
            user.Answers.Enqueue("No");
            form.control("Grid_AXClientId").Set("55555555-5555-5555-5555-555555555555");
            Assert.Equal("Do you want to register the new AX client id in AX?", user.Questions.Last());
        }

        [Fact]
        public void TheInstanceLookupSetsApiUrlAndVersion()
        {
            // With no current record, the button writes an error and opens nothing.
            form.control("setCRMInstanceBtn").Click();
            Assert.Equal("No record selected!", Infolog(Info.ErrorType).Single());

            ds.create();
            Record.CRMClientId = CrmClientId;
            Record.CRMAuthorityUrl = crm.Authority;
            ds.write();
            // The step runs when the button opens the lookup modally. The tenant field comes
            // prefilled from the record's authority, and the step supplies discovery and auth URLs
            // before fetching and accepting.
            user.ModalSteps.Enqueue(lookup =>
            {
                Assert.Equal(crm.Tenant, ((FormStringControl)lookup.control("tenantStr")).text());
                lookup.control("apiUrlStr").Set(crm.DiscoveryUrl);
                lookup.control("apiAuthUrlStr").Set(crm.BaseAddress);
                lookup.control("fetchCRMInstances").Click();
                lookup.control("OkButton").Click();
            });
            form.control("setCRMInstanceBtn").Click();

            // OK copies the instance's API URL, version and unique name into the stored
            // connection, which replaces the name the record had.
            var stored = session.Table(typeof(SetupTable)).Cast<SetupTable>().Single();
            Assert.Equal(crm.BaseAddress.TrimEnd('/'), stored.CRMApiUrl);
            Assert.Equal(crm.Version, stored.CRMVersion);
            Assert.Equal("contoso", stored.Name);
        }

        [Fact]
        public void TheSolutionIsDownloadedAndDeployed()
        {
            NewConnection("Contoso", axClientId: AxClientId);
            // Download writes a zip to the session's download folder. Deploy imports the solution
            // into the server and writes its outcome to the infolog.
            form.control("downloadCRMSolutionBtn").Click();
            form.control("deployCRMSolutionBtn").Click();

            using (var zip = ZipFile.OpenRead(Path.Combine(session.DownloadFolder, "Lasernet_CRM_Solution.zip")))
            {
                Assert.Equal(new[] { "solution.xml", "customizations.xml", "[Content_Types].xml" }, zip.Entries.Select(e => e.FullName));
                var customizations = new StreamReader(zip.GetEntry("customizations.xml").Open()).ReadToEnd();
                // The customizations hold a deep-link address built from the connection's AX URL
                // and the tenant, with ampersands escaped as &amp;, and the AX client id as a
                // string parameter.
                Assert.Contains("Address=\"https://lacce.operations.dynamics.com/?cmp=usmf&amp;prt=contoso.onmicrosoft.com&amp;mi=LACDeepLinkRelease&amp;limitednav=true\"", customizations);
                Assert.Contains($"<StringParameter Value=\"{AxClientId}\" />", customizations);
            }
            Assert.Equal("Deployment succeeded", Infolog(Info.InfoType).Last());
            Assert.Equal("Lasernet_CRM", crm.ImportedSolutions.Single().UniqueName);
        }

        [Fact]
        public void AWrongSecretFailsTheDeploymentAndTheVersionCheck()
        {
            // The server rejects the wrong secret with 401. Deployment writes one warning plus the
            // sign-in error and imports nothing.
            NewConnection("Contoso", crmSecret: "wrong");
            form.control("deployCRMSolutionBtn").Click();

            Assert.Equal("Deployment failed", Infolog(Info.WarningType).Single());
            Assert.Contains(Infolog(Info.ErrorType), l => l.StartsWith("Sign-in to CRM failed (401)"));
            Assert.Empty(crm.ImportedSolutions);
            // RetrieveVersion returns the empty string when sign-in fails and the server's version
            // when it succeeds.
            Assert.Equal("", new LACCRMHandler().RetrieveVersion(crm.BaseAddress, crm.Version, CrmClientId, "wrong", crm.Authority));
            Assert.Equal(crm.Version, new LACCRMHandler().RetrieveVersion(crm.BaseAddress, crm.Version, CrmClientId, "secret", crm.Authority));
        }

        [Fact]
        public void TheAuthorityLookupsSetOnlyAnOfferedAuthority()
        {
            NewConnection("Contoso");
            // The first scripted answer is an authority the lookup does not offer, so the CRM
            // authority keeps the value NewConnection set. The offered answer given to the AX
            // lookup is stored.
            user.Answers.Enqueue("http://not-offered.example/");
            form.control("LACCRMSetup_CRMAuthorityUrl").Lookup();
            user.Answers.Enqueue("https://login.microsoftonline.com/contoso.onmicrosoft.com");
            form.control("LACCRMSetup_AXAuthorityUrl").Lookup();

            Assert.Equal("https://login.microsoftonline.com/contoso.onmicrosoft.com", Record.AXAuthorityUrl);
            Assert.Equal(crm.Authority, Record.CRMAuthorityUrl);
        }
    }
}
