/*
 * Tests the CRM test dialog and the auto-close dialog. The auto-close form is built from a
 * contract passed in Args, and the tests check the caption, text, icon and close button it shows.
 * They also check whether it closes by itself within a polled time limit.
 */
using System.Threading;
using Dynamics.AX.Application;
using Xunit;
using AutoCloseDialog = Dynamics.AX.Application.Forms.LACAutoCloseDialog;

namespace LACCE.Tests
{
    public class DialogTests : HostTest
    {
        [Fact]
        public void TestDialogOpensFromItsMenuItemAndCloses()
        {
            var form = session.OpenMenuItem("LACCRMTestDialog");

            Assert.Equal("LACCRMTestDialog", form.name());
            Assert.Contains(form, session.OpenForms);
            form.close();
            Assert.True(form.closed());
            Assert.DoesNotContain(form, session.OpenForms);
        }

        /// <summary>
        /// The contract must be set on Args before init, since the form takes its texts from it
        /// there; init must also come before run.
        /// </summary>
        private AutoCloseDialog OpenAutoClose(LACAutoCloseDialogContract contract)
        {
            var args = new Args("LACAutoCloseDialog");
            args.parmObject(contract);
            var form = (AutoCloseDialog)ClassFactory.formRunClass(args);
            form.init();
            form.run();
            return form;
        }

        private static bool WaitUntilClosed(FormRun form, int milliseconds)
        {
            // Polls every 50 ms and reports whether the form closed in time. For example, 5000
            // allows up to 100 checks.
            for (var waited = 0; waited < milliseconds && !form.closed(); waited += 50) Thread.Sleep(50);
            return form.closed();
        }

        [Fact]
        public void ContractSetsTheTextsAndTheDialogClosesAfterItsSeconds()
        {
            var contract = new LACAutoCloseDialogContract();
            contract.parmHeader("Report sent");
            contract.parmText("The report went to CRM.");
            contract.parmDialogBoxType(DialogBoxType.WarnBox);
            contract.parmAutoCloseAfter(2);
            contract.parmAutoCloseEnabled(true);

            var form = OpenAutoClose(contract);

            Assert.Equal("Report sent", form.design().caption());
            Assert.Equal("The report went to CRM.", form.ContentStaticText.text());
            Assert.Equal("Warning", form.icon.normalImage());
            Assert.True(form.icon.visible());
            // The close button counts down the seconds that remain, starting at the contract's
            // value.
            Assert.Equal("Close (2)", ((FormButtonControl)form.control("CloseBtn")).text());
            // The dialog is set to close after 2 seconds; up to 5 are allowed before the test
            // fails.
            Assert.True(WaitUntilClosed(form, 5000));
        }

        [Fact]
        public void WithAutoCloseDisabledTheDialogWaitsForTheClick()
        {
            var contract = new LACAutoCloseDialogContract();
            contract.parmText("Something failed.");
            contract.parmDialogBoxType(DialogBoxType.StopBox);
            contract.parmAutoCloseAfter(1);
            contract.parmAutoCloseEnabled(false);

            var form = OpenAutoClose(contract);

            Assert.Equal("Error", form.icon.normalImage());
            // This waits 1.6 s, longer than the 1-second setting, so a dialog that closed despite
            // the disabled flag would be caught.
            Assert.False(WaitUntilClosed(form, 1600));
            // With auto-close off, the button shows no countdown.
            Assert.Equal("Close", ((FormButtonControl)form.control("CloseBtn")).text());
            form.control("CloseBtn").Click();
            Assert.True(form.closed());
        }

        [Fact]
        public void WithoutContractTheDesignTextsStay()
        {
            // With a null contract, the caption and text keep the form design's values and no icon
            // is shown.
            var form = OpenAutoClose(null);

            Assert.Equal("Message", form.design().caption());
            Assert.Equal("The operation has completed.", form.ContentStaticText.text());
            Assert.False(form.icon.visible());
        }

        [Theory]
        [InlineData(DialogBoxType.InfoBox, "Info", true)]
        [InlineData(DialogBoxType.YesNoCancelAxaptaForm, "Info", true)]
        [InlineData(DialogBoxType.YesNoBox, "", false)]
        public void TheIconFollowsTheType(DialogBoxType type, string image, bool visible)
        {
            var contract = new LACAutoCloseDialogContract();
            contract.parmDialogBoxType(type);
            contract.parmAutoCloseEnabled(false);

            var form = OpenAutoClose(contract);

            Assert.Equal(image, form.icon.normalImage());
            Assert.Equal(visible, form.icon.visible());
        }
    }
}
