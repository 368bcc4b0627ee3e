/*
 * Runs the CRM instance wizard from its menu item as a modal form, whose whole script is one
 * queued step that also cancels the wizard if left open. Steps move through the tab pages with
 * Next and Back, fill app registrations and instance details, and answer nested dialogs with
 * further queued steps. The tests then check stored connections, AX client registration, download
 * and deployment, and the requests the CRM server logged. Page reports the one visible tab page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dynamics.AX.Application;
using LACCE.Stubs.Ax;
using LACCE.Stubs.Crm;
using Xunit;
using SetupTable = Dynamics.AX.Application.LACCRMSetup;

namespace LACCE.Tests
{
    public class WizardTests : CrmTest
    {
        private readonly List<string> crmRequests = new List<string>();

        public WizardTests()
        {
            // The server may log from its own threads, so the list is locked both here and where
            // tests read it.
            crm.Log = line => { lock (crmRequests) crmRequests.Add(line); };
        }


        private void RunWizard(Action<FormRun> steps)
        {
            // OpenMenuItem returns only after this step has run. Cancelling an open wizard here
            // keeps RunModal from taking any later queued step.
            user.ModalSteps.Enqueue(form => { steps(form); if (!form.closed()) form.closeCancel(); });
            session.OpenMenuItem("LACCRMInstanceWizard");
        }

        /// <summary>
        /// Exactly one tab page is visible at a time, so Single fails otherwise.
        /// </summary>
        private static string Page(FormRun form) => ((FormTabControl)form.control("wizardTab")).Children.Single(p => p.visible()).name();
        private static bool NextEnabled(FormRun form) => form.control("NextButton").enabled();

        private void FillAppRegistrations(FormRun form, string secret = "secret", bool axShown = true)
        {
            form.control("crmClientId").Set(CrmClientId);
            form.control("crmClientSecret").Set(secret);
            form.control("LACCRMSetup_CRMAuthorityUrl").Set(crm.Authority);
            // With the full link type the AX client id control is hidden and setting it throws, so
            // callers pass axShown false.
            if (axShown) form.control("axClientId").Set(AxClientId);
        }

        private void FillInstance(FormRun form, string name = "Contoso")
        {
            form.control("FormGroupControl1_NameT").Set(name);
            form.control("crmGrp_CRMVersion").Set(crm.Version);
            form.control("crmGrp_CRMApiUrl").Set(crm.BaseAddress);
        }

        private IEnumerable<SetupTable> Connections => session.Table(typeof(SetupTable)).Cast<SetupTable>();

        [Fact]
        public void TheBasicWizardStoresRegistersDownloadsAndDeploys()
        {
            RunWizard(form =>
            {
                // The first Next leads to the link type page. The second, with the basic type left
                // checked, leads to app registrations.
                form.control("NextButton").Click();
                Assert.Equal("linkTypeTab", Page(form));
                form.control("NextButton").Click();
                FillAppRegistrations(form);
                form.control("NextButton").Click();
                // CRM consent opens the one browser page this run expects.
                form.control("consentCRMBtn").Click();
                form.control("NextButton").Click();
                // This is queued before fetchCRMInstanceBtn is clicked, so the lookup dialog it
                // opens modally takes this step. OK fills the API URL and version from the
                // server's instance.
                user.ModalSteps.Enqueue(lookup =>
                {
                    lookup.control("apiUrlStr").Set(crm.DiscoveryUrl);
                    lookup.control("apiAuthUrlStr").Set(crm.BaseAddress);
                    lookup.control("fetchCRMInstances").Click();
                    lookup.control("OkButton").Click();
                });
                form.control("fetchCRMInstanceBtn").Click();
                // The name coming from the lookup is overwritten with the test's own.
                form.control("FormGroupControl1_NameT").Set("Contoso");
                form.control("NextButton").Click();
                // Both boxes are checked so that the run both downloads and deploys the solution.
                form.control("downloadChkBoxCopy").Click();
                form.control("deployAutoChkBox").Click();
                form.control("NextButton").Click();
                form.control("FinishButton").Click();
            });

            var stored = Connections.Single();
            Assert.Equal(("Contoso", AxClientId, crm.Version), (stored.Name, stored.AXClientId, stored.CRMVersion));
            // The basic flow never types an AX URL; the stored one is the session's base URL.
            Assert.Equal(session.BaseUrl, stored.AXURL);
            Assert.True(new LACAADHandler().IsClientIdRegInAX(AxClientId));
            Assert.True(System.IO.File.Exists(Path.Combine(session.DownloadFolder, "Lasernet_CRM_Solution.zip")));
            Assert.Single(crm.ImportedSolutions);
            // The last info line is compared with the label text looked up by id.
            Assert.Equal(Labels.Text("@LCM46"), Infolog(Info.InfoType).Last());
            Assert.Single(user.Browsed);
        }

        [Fact]
        public void TheFullLinkTypeHidesTheAxRegistrationAndStoresNoAxClientId()
        {
            RunWizard(form =>
            {
                form.control("NextButton").Click();
                // Checking full and then unchecking basic leaves only the full link type selected.
                form.control("FullChkBox").Click();
                form.control("BasicChkBox").Click();
                form.control("NextButton").Click();
                Assert.False(form.control("axAppRegGroup").visible());
                Assert.False(form.control("consentAXBtn").visible());
                Assert.True(form.control("FormGroupControl1_AXURLT").visible());
                FillAppRegistrations(form, axShown: false);
                Assert.Throws<InvalidOperationException>(() => form.control("axClientId").Set(AxClientId));
                form.control("NextButton").Click();
                form.control("NextButton").Click();
                FillInstance(form);
                while (form.control("NextButton").enabled()) form.control("NextButton").Click();
                form.control("FinishButton").Click();
            });

            // With the full type, the stored AX client id is empty and nothing is registered in
            // AX.
            Assert.Equal("", Connections.Single().AXClientId);
            Assert.False(new LACAADHandler().IsClientIdRegInAX(AxClientId));
        }

        [Fact]
        public void NextWaitsForEachPagesCheckAndTheConnectionIsCheckedOnceUntilChanged()
        {
            RunWizard(form =>
            {
                form.control("NextButton").Click();
                // With no link type checked Next is disabled, and checking basic again enables it.
                form.control("BasicChkBox").Click();
                Assert.False(NextEnabled(form));
                form.control("BasicChkBox").Click();
                form.control("NextButton").Click();
                Assert.False(NextEnabled(form));
                // A wrong secret still enables Next, because the page check only needs the fields
                // filled; the connection itself is checked later.
                FillAppRegistrations(form, "wrong");
                Assert.True(NextEnabled(form));
                form.control("NextButton").Click();
                form.control("NextButton").Click();
                Assert.False(NextEnabled(form));
                FillInstance(form);
                Assert.True(NextEnabled(form));

                // Leaving the instance page checks the connection. With the wrong secret it fails,
                // and the user is asked the @LCM48 question, which the scripted user answers with
                // the first offered option.
                form.control("NextButton").Click();
                Assert.Equal(Labels.Text("@LCM48"), user.Questions.Single());
                form.control("BackButton").Click();
                form.control("BackButton").Click();
                form.control("BackButton").Click();
                form.control("crmClientSecret").Set("secret");
                // After the secret is fixed, moving forward checks again. Going back one page and
                // forward once more does not repeat the check, because nothing changed.
                for (var i = 0; i < 3; i++) form.control("NextButton").Click();
                form.control("BackButton").Click();
                form.control("NextButton").Click();
                Assert.Equal("solutionSelectionTab", Page(form));
            });

            Assert.Single(user.Questions);
            lock (crmRequests)
            {
                // There are two token requests: the wrong secret and the fixed one. The failed
                // sign-in never reaches RetrieveVersion, so it is logged once.
                Assert.Equal(2, crmRequests.Count(r => r.Contains("oauth2/token")));
                Assert.Single(crmRequests, r => r.Contains("RetrieveVersion"));
            }
        }

        [Fact]
        public void ANameThatAConnectionHasIsRefused()
        {
            // A connection already named Contoso makes the wizard's name edit fail. The cursor's
            // name stays empty and the infolog gets the duplicate record error.
            new SetupTable { Name = "Contoso" }.insert();
            RunWizard(form =>
            {
                form.control("NextButton").Click();
                form.control("NextButton").Click();
                FillAppRegistrations(form);
                form.control("NextButton").Click();
                form.control("NextButton").Click();
                form.control("FormGroupControl1_NameT").Set("Contoso");
                Assert.Equal("", ((SetupTable)((FormDataSource)form.dataSource("LACCRMSetup")).cursor()).Name);
            });

            Assert.Equal("Cannot create a record in CRM connections (Name='Contoso'). The record already exists.", Infolog(Info.ErrorType).Single());
        }

        [Fact]
        public void ThePreviewStaysWithinItsImages()
        {
            RunWizard(form =>
            {
                var text = (FormStaticTextControl)form.control("PreviewImageText");
                // After the first button the preview shows image 1 of 3. Four presses of the
                // second, more than the images left, stop at image 3 of 3 without running past it.
                form.control("FormButtonControl1").Click();
                Assert.Equal("Image 1 of 3", text.text());
                for (var i = 0; i < 4; i++) form.control("FormButtonControl2").Click();
                Assert.Equal("Image 3 of 3", text.text());
                Assert.Equal("image LACCRMWizardStep3", form.control("PreviewImageCtrl").DisplayValue());
            });
        }
    }
}
