using System.Web;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application.Forms
{
    /// <summary>
    /// The part of the form that the compiler makes beside its code: constructors and Args, and the query string
    /// (q) of the address the session was opened with.
    /// </summary>
    public partial class LACDeepLinkBox
    {
        /// <summary>
        /// handle() and kernelhandle() report the class id of FormRun, not of this form.
        /// </summary>
        public static readonly int formRunClassId = PredefinedFunctions.ClassName2Id("FormRun");
        public Form form;
        public LACDeepLinkBox element;
        private xArgs xArgs;

        // The X++ enum Exception: the types of infolog lines, as the form compares them.
        private enum Exception
        {
            Info = Dynamics.AX.Application.Info.InfoType,
            Warning = Dynamics.AX.Application.Info.WarningType,
            Error = Dynamics.AX.Application.Info.ErrorType
        }

        public LACDeepLinkBox()
        {
            Args args = new Args();
            args.name("LACDeepLinkBox");
            this.__SetupArgs(args);
        }

        public LACDeepLinkBox(xArgs _args)
        {
            this.__SetupArgs(_args);
        }

        public override int handle()
        {
            return LACDeepLinkBox.formRunClassId;
        }

        public override int kernelhandle()
        {
            return LACDeepLinkBox.formRunClassId;
        }

        private void __SetupArgs(xArgs _args)
        {
            this.xArgs = _args;
            // The form name is set only when the args carry no object, so a caller's object is
            // kept.
            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACDeepLinkBox");
            }

            this.element = this;
            // @new must run before form(), which reads the form that @new sets up.
            base.@new(this.xArgs);
            this.form = base.form();
            base.RegisterXppILImplementation("Forms.LACDeepLinkBox");
        }

        public string getQueryStringFromSession()
        {
            System.Uri requestUrl = Microsoft.Dynamics.Client.ServerForm.Contexts.SessionContext.Current.RequestUrl;

            // A missing q parameter gives an empty string, never null.
            return HttpUtility.ParseQueryString(requestUrl.Query)["q"] ?? "";
        }
    }
}
