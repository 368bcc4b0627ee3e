/*
 * Gives each test a fresh session whose user interface is a scripted user, so forms, questions and
 * browser navigation run without a person. The base constructor installs that session as the
 * current one. Dispose closes the forms still open and deletes the per-test download folder.
 * CrmTest adds a CRM server on a free port that knows one tenant and one client id with its
 * secret, and stops that server after the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dynamics.AX.Application;
using LACCE.Stubs.Ax;
using LACCE.Stubs.Crm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LACCE.Tests
{
    // The user of a test: answers questions and drives modal forms from a script, and remembers what it saw.
    public sealed class ScriptedUser : IUserInterface
    {
        public readonly Queue<string> Answers = new Queue<string>();
        /// <summary>
        /// Every modal form shares these steps. A dialog opened modally from inside a step takes
        /// the next queued step, so a step may enqueue the nested dialog's step before clicking the
        /// button that opens it.
        /// </summary>
        public readonly Queue<Action<FormRun>> ModalSteps = new Queue<Action<FormRun>>();
        public readonly List<string> Questions = new List<string>();
        public readonly List<string> Browsed = new List<string>();
        public readonly List<FormRun> Opened = new List<FormRun>();

        void IUserInterface.Opened(FormRun form) => Opened.Add(form);
        void IUserInterface.Closed(FormRun form) { }
        void IUserInterface.Navigate(string url) => Browsed.Add(url);

        void IUserInterface.RunModal(FormRun form)
        {
            while (!form.closed())
            {
                // A form still open after the last step is cancelled, so a script that runs short
                // never keeps the loop going. A step that closes the form ends the loop without
                // this.
                if (ModalSteps.Count == 0) { form.closeCancel(); return; }
                ModalSteps.Dequeue()(form);
            }
        }

        string IUserInterface.Ask(string question, IReadOnlyList<string> options)
        {
            Questions.Add(question);
            // Answers are consumed in order. When none remain, the first offered option is
            // returned, or the empty string when no options are offered.
            return Answers.Count > 0 ? Answers.Dequeue() : options.FirstOrDefault() ?? "";
        }
    }

    public abstract class HostTest : IDisposable
    {
        protected readonly Session session;
        protected readonly ScriptedUser user = new ScriptedUser();

        protected HostTest()
        {
            // The GUID keeps each test's downloads in a folder of their own, which Dispose deletes
            // recursively.
            session = new Session { DownloadFolder = Path.Combine(Path.GetTempPath(), "lacce-tests-" + Guid.NewGuid().ToString("N")) };
            session.UI = user;
            // Session.Current is static and each test constructor replaces it, which is why the
            // assembly turns off parallel test runs.
            Session.Current = session;
        }

        /// <summary>
        /// Returns the infolog texts of one message type, such as Info.ErrorType, in the order they
        /// were written.
        /// </summary>
        protected IEnumerable<string> Infolog(int type) => session.Infolog.Lines.Where(l => l.type == type).Select(l => l.text);

        public virtual void Dispose()
        {
            // ToList takes a copy first, so the loop does not enumerate session.OpenForms while
            // closing forms changes it.
            foreach (var form in session.OpenForms.ToList()) form.close();
            if (Directory.Exists(session.DownloadFolder)) Directory.Delete(session.DownloadFolder, true);
        }
    }

    // A test that talks to the CRM stand-in: one tenant, the CRM app registration with its secret.
    public abstract class CrmTest : HostTest
    {
        protected const string CrmClientId = "11111111-1111-1111-1111-111111111111";
        protected const string AxClientId = "22222222-2222-2222-2222-222222222222";
        protected readonly CrmServer crm = CrmServer.StartOnFreePort("contoso.onmicrosoft.com", new Dictionary<string, string> { [CrmClientId] = "secret" });

        public override void Dispose()
        {
            // Forms are closed and the download folder removed before the server is stopped.
            base.Dispose();
            crm.Dispose();
        }
    }
}
