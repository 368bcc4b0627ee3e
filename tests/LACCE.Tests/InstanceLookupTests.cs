/*
 * Drives the CRM instance lookup dialog through its controls. A contract built from the server's
 * addresses opens the dialog, and the fetch button fills a temporary instance grid from the
 * discovery service. OK or Cancel then decides what record the caller's Args gets back. The tests
 * also check that field edits reach the data contract behind the auto-discovery control, that a
 * sign-in is kept per user, and that failures empty the grid and write an error to the infolog.
 */
using System.Collections.Generic;
using System.Linq;
using Dynamics.AX.Application;
using LACCE.Stubs.Ax;
using LACCE.Stubs.Crm;
using Microsoft.Dynamics.Ax.Xpp;
using Xunit;
using LookupDialog = Dynamics.AX.Application.Forms.LACCRMInstLookupDialog;

namespace LACCE.Tests
{
    public class InstanceLookupTests : CrmTest
    {


        /// <summary>
        /// Client id, authority, tenant and discovery URL all come from the running server, so a
        /// fetch succeeds without further input.
        /// </summary>
        private LACCRMInstLookupDialogContract Contract()
        {
            var contract = new LACCRMInstLookupDialogContract();
            contract.parmAADClientId(CrmClientId);
            contract.parmAuthorityInstanceURL(crm.BaseAddress);
            contract.parmTenant(crm.Tenant);
            contract.parmAPIURL(crm.DiscoveryUrl);
            contract.parmAPIAuthURL(crm.BaseAddress);
            return contract;
        }

        /// <summary>
        /// The contract reaches the form through args.parmObject. Passing your own Args lets a test
        /// read args.record() after the dialog closes, since that is where OK leaves the chosen
        /// instance.
        /// </summary>
        private LookupDialog Open(XppObjectBase contract, Args args = null)
        {
            args ??= new Args();
            args.name("LACCRMInstLookupDialog");
            args.parmObject(contract);
            var form = (LookupDialog)ClassFactory.formRunClass(args);
            form.init();
            form.run();
            return form;
        }

        private static LACCRMAutoDiscoveryDataContract Button(FormRun form)
        {
            // Returns the first data contract held by the auto-discovery control, or null when it
            // holds none. The fetch button's settings are checked through it.
            var buttons = ((LACCRMAutoDiscoveryControl)form.control("LACCRMAutoDiscoveryControl1")).parmButtons().getEnumerator();
            return buttons.Movenext() ? (LACCRMAutoDiscoveryDataContract)buttons.Current() : null;
        }

        private static FormDataSource Instances(FormRun form) => (FormDataSource)form.dataSource("LACCRMInstancesTmp");

        [Fact]
        public void TheContractFillsTheFieldsAndEditsReachTheFetchButton()
        {
            var form = Open(Contract());

            Assert.Equal(crm.BaseAddress, ((FormStringControl)form.control("authorityInstanceURLStr")).text());
            Assert.Equal(crm.Tenant, ((FormStringControl)form.control("tenantStr")).text());
            Assert.Equal(crm.DiscoveryUrl, ((FormStringControl)form.control("apiUrlStr")).text());
            form.control("tenantStr").Set("fabrikam.onmicrosoft.com");
            form.control("apiUrlStr").Set("http://127.0.0.1:1/api/discovery/v1.0/Instances");

            // Each Button call reads the contract again. This shows that tenant and API URL edits
            // made in the text controls reached it, while the client id still comes from the
            // dialog contract.
            Assert.Equal("fabrikam.onmicrosoft.com", Button(form).parmTenant());
            Assert.Equal("http://127.0.0.1:1/api/discovery/v1.0/Instances", Button(form).parmAPIURL());
            Assert.Equal(CrmClientId, Button(form).parmAADClientId());
        }

        [Fact]
        public void FetchListsTheInstancesAndOkHandsThePickedOneToTheCaller()
        {
            var args = new Args();
            var form = Open(Contract(), args);

            form.control("fetchCRMInstances").Click();

            // The server lists one instance, so Single fails if the fetch produced none or
            // several.
            var instance = (LACCRMInstancesTmp)Instances(form).Records.Single();
            Assert.Equal("contoso", instance.UniqueName);
            Assert.Equal(crm.Version, instance.Version);
            // The stored API URL is the base address with its trailing slash removed.
            Assert.Equal(crm.BaseAddress.TrimEnd('/'), instance.ApiUrl);
            // Selecting row 0 makes that instance the record OK passes back.
            Instances(form).Select(0);
            form.control("OkButton").Click();

            Assert.True(form.closedOk());
            Assert.Equal("contoso", ((LACCRMInstancesTmp)args.record()).UniqueName);
        }

        [Fact]
        public void AUsersSignInIsKeptForThatUserAlone()
        {
            var signIns = new List<string>();
            // The log callback may run on the server's threads, so every access to the list is
            // locked. Only authorize requests answered with a redirect count as sign-ins.
            crm.Log = line => { lock (signIns) if (line.Contains("oauth2/authorize 302")) signIns.Add(line); };
            Open(Contract()).control("fetchCRMInstances").Click();
            Open(Contract()).control("fetchCRMInstances").Click();
            // Two fetches by the same user cause one sign-in, because the second fetch reuses the
            // first.
            lock (signIns) Assert.Single(signIns);

            // A session for user Bob replaces the current one. Bob's fetch must sign in again,
            // which raises the count to two, and it still lists the one instance.
            Session.Current = new Session { UI = user, UserId = "Bob" };
            var bobs = Open(Contract());
            bobs.control("fetchCRMInstances").Click();

            lock (signIns) Assert.Equal(2, signIns.Count);
            Assert.Single(Instances(bobs).Records);
        }

        [Fact]
        public void CancelLeavesTheCallerWithoutARecord()
        {
            var args = new Args();
            var form = Open(Contract(), args);
            form.control("fetchCRMInstances").Click();

            form.control("CancelButton").Click();

            Assert.True(form.closed());
            // Cancel after a fetch leaves args.record() null, even though the grid held an
            // instance.
            Assert.Null(args.record());
        }

        [Fact]
        public void ARefusedOrUnreachableServiceEmptiesTheGridAndSaysWhy()
        {
            var form = Open(Contract());
            form.control("fetchCRMInstances").Click();
            Assert.Single(Instances(form).Records);

            // An unknown tenant makes the sign-in fail, and the grid filled by the previous fetch
            // must be emptied rather than kept.
            form.control("tenantStr").Set("fabrikam.onmicrosoft.com");
            form.control("fetchCRMInstances").Click();
            Assert.Empty(Instances(form).Records);
            Assert.Contains(Infolog(Info.ErrorType), l => l.StartsWith("Sign-in failed") && l.Contains("invalid_tenant"));

            form.control("tenantStr").Set(crm.Tenant);
            // This is the right tenant with a discovery path the server does not serve, so a 404
            // refusal is expected.
            form.control("apiUrlStr").Set(crm.BaseAddress + "api/discovery/v1.0/Nothing");
            form.control("fetchCRMInstances").Click();
            Assert.Contains(Infolog(Info.ErrorType), l => l.Contains("refused the request (404"));

            // Port 1 on the loopback address has no service listening, so this fetch reaches
            // nothing.
            form.control("apiUrlStr").Set("http://127.0.0.1:1/api/discovery/v1.0/Instances");
            form.control("fetchCRMInstances").Click();
            Assert.Contains(Infolog(Info.ErrorType), l => l.StartsWith("The CRM discovery service could not be reached"));
        }

        [Fact]
        public void WithoutAContractOrClientIdTheDialogSaysSoAndCloses()
        {
            // A null contract and a contract without a client id each make the dialog report an
            // error and close during opening. The errors appear in that order and no form stays
            // open.
            var noContract = Open(null);
            var noClientId = Open(new LACCRMInstLookupDialogContract());

            Assert.True(noContract.closed());
            Assert.True(noClientId.closed());
            Assert.Equal(new[] { "No dialog contract supplied!", "No Azure Active-Directory Client-Id supplied!" }, Infolog(Info.ErrorType));
            Assert.Empty(session.OpenForms);
        }
    }
}
