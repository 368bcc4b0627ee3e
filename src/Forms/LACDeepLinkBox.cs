/*
 * A pop-up box form that reports on a deep-link request. init reads an optional LACDeepLinkAction
 * enum from the caller's args and sets the starting icon. applyRecordContext parses a URL-encoded
 * record context into id and typename values. run executes a report and turns any infolog messages
 * it adds into the box's text and icon. InitializeDesign adds a close-window control bound to the
 * "close" button, and __InitMember binds the design controls to the fields that setText, setType
 * and run use.
 */
namespace Dynamics.AX.Application.Forms {
    using System.Web;
    using Microsoft.Dynamics.Ax.Xpp;
    
    public partial class LACDeepLinkBox : FormRun {
        #region Constructor, Destructor and Finalizer
        public override void init() {
            InitializeDesign(this);
            
            // Defaults to None so that when the form is opened without args, or with args carrying
            // another enum, neither case of the switch below changes the icon.
            this.callingAction = LACDeepLinkAction.None;
            
            if (this.args() != null && this.args().parmEnumType() == Global.enumName2Id("LACDeepLinkAction"))
            {
                this.callingAction = (LACDeepLinkAction)CastHelper.ObjectToInt(this.args().parmEnum());
            }
            
            // The icon is only set after base.init, through setType.
            base.init();
            
            switch (this.callingAction)
            {
                case LACDeepLinkAction.Info:
                    this.setType(DialogBoxType.Information);
                    break;
                    
                case LACDeepLinkAction.Warning:
                    this.setType(DialogBoxType.Warning);
                    break;
            }
            
        }
        
        #endregion
        
        #region Methods
        /// <summary>
        /// Returns false, with an error text and icon, at the first missing piece; on success
        /// returns true and keeps the auto-close of every close-window button switched off.
        /// </summary>
        public bool applyRecordContext(string _recordContext)
        {
            object[]     urlArgsAll,
                         urlArgs;
            string       urlArgsString = "";
            int          i;
            string       urlParam;
            string       urlRecId = "",
                         urlTypeName = "";
            string       debugText = "";
            LACCRMHandler crm;
            List buttons;
            LACCloseWindowControlAction closeWindowButton;
            ListEnumerator le;

            if (string.IsNullOrEmpty(_recordContext))
            {
                this.setText("No data recieved!");
                this.setType(DialogBoxType.Error);
                return false;
            }

            // The whole context is lowercased after decoding, so keys match case-insensitively,
            // but the values are lowercased too, e.g. "ID%3DA1%26TypeName%3DAccount" becomes
            // "id=a1&typename=account".
            urlArgsString = HttpUtility.UrlDecode(_recordContext);
            urlArgsString = PredefinedFunctions.Strlwr(urlArgsString);

            if (string.IsNullOrEmpty(urlArgsString)) {
                this.setText("Decoded URL does not contain any data!");
                this.setType(DialogBoxType.Error);
                return false;
            }

            urlArgsAll = Global.str2con(urlArgsString, "&");

            if (PredefinedFunctions.qlen(urlArgsAll) == 0)
            {
                this.setText("No parameters recieved!");
                this.setType(DialogBoxType.Error);
                return false;
            }

            // Container positions are 1-based, so the loop runs from 1 to qlen inclusive.
            for (i=1; i<=PredefinedFunctions.qlen(urlArgsAll); i++)
            {
                urlParam = CastHelper.ObjectToString(PredefinedFunctions.qpeek(urlArgsAll, i));

                urlArgs = Global.str2con(urlParam, "=");

                // Pairs are split on every "=", so "flag" (one part) and "a=b=c" (three parts) are
                // both skipped with a warning instead of failing the whole request.
                if(PredefinedFunctions.qlen(urlArgs) != 2)
                {
                    Global.warning(PredefinedFunctions.strfmt("Invalid parameter; %1", new object[] { urlParam }));
                    continue;
                }

                // Keys other than id and typename are ignored, and a repeated key overwrites the
                // earlier value, so the last occurrence wins.
                if(EqualHelper.Equal(PredefinedFunctions.qpeek(urlArgs, 1), (object)"id"))
                {
                    urlRecId = CastHelper.ObjectToString(PredefinedFunctions.qpeek(urlArgs, 2));
                }
                else if(EqualHelper.Equal(PredefinedFunctions.qpeek(urlArgs, 1), (object)"typename"))
                {
                    urlTypeName = CastHelper.ObjectToString(PredefinedFunctions.qpeek(urlArgs, 2));
                }

            }

            // Both keys are required; an empty value such as "id=" counts as missing.
            if (string.IsNullOrEmpty(urlRecId) || string.IsNullOrEmpty(urlTypeName)) {
                this.setText("Did not recieve the needed information!");
                this.setType(DialogBoxType.Error);
                return false;
            }

            // Pluralizes the type name only when it does not already end in "s", e.g. "account"
            // becomes "accounts" and "contacts" stays as it is.
            if (!Global.strEndsWith(urlTypeName, "s"))
            {
                urlTypeName += "s";
            }

            crm = new LACCRMHandler();

            this.setText(PredefinedFunctions.strfmt("Fetched data from CRM (%1 enum): \r\n %2", new object[] { this.callingAction, debugText }));
            
            buttons = LACCloseWindowControl1.parmButtons();

            if (buttons != null)
            {
                // Every button gets a 10-second timer in place of the 3 seconds set in
                // InitializeDesign, and auto-close stays disabled.
                for (le=buttons.getEnumerator(); le.Movenext(); ) {
                    closeWindowButton = (LACCloseWindowControlAction)le.Current();
                    closeWindowButton.parmAutoCloseAfter(10);
                    closeWindowButton.parmAutoCloseEnabled(false);
                }
            }

            return true;
        }
        
        public void setText(string _text)
        {
            FormStaticTextControl1.text(_text);
        }

        /// <summary>
        /// Sets the forms title.
        /// </summary>
        /// <param name="title">
        /// Text to be shown in the title.
        /// </param>
        public void setTitle(string title)
        {
            this.design().caption(title);
        }

        /// <summary>
        /// Changes the appearance of the dialog box according to the enum provided.
        /// </summary>
        /// <param name="dialogBoxType">
        /// Enum deciding the dialog box appearance.
        /// </param>
        public void setType(DialogBoxType dialogBoxType)
        {
            // Information and None share the Info icon; any value not listed hides the icon
            // instead of keeping the previous one.
            switch (dialogBoxType)
            {
                case DialogBoxType.Information:
                case DialogBoxType.None:
                    icon.normalImage("Info");
                    icon.visible(true);
                    break;
                    
                case DialogBoxType.Warning:
                    icon.normalImage("Warning");
                    icon.visible(true);
                    break;
                    
                case DialogBoxType.Error:
                    icon.normalImage("Error");
                    icon.visible(true);
                    break;
                    
                default:
                    icon.visible(false);
                    break;
            }
        }
        
        public override void run()
        {
            int infoLogLine;
            int lastInfoLogLine;
            base.run();
            
            // The infolog line count is taken before and after the report so that only the
            // messages the report adds are read back.
            infoLogLine = Global.infologLine();
            LACCRMReportExecute.executeReport(this.getQueryStringFromSession());
            lastInfoLogLine = Global.infologLine();
            if(lastInfoLogLine > infoLogLine)
            {
                string errorMsg = "";
                int errorTypeValue = 0;
                
                // copy takes the range from the first new line through the last one, both ends
                // included.
                object[] errorContainer = ((Info)XppObjectBase.GetInfologVar()).copy(infoLogLine + 1, lastInfoLogLine);
                for(int i = 1; i <= PredefinedFunctions.qlen(errorContainer); i++)
                {
                    object[] errorLine = CastHelper.ObjectToContainer(PredefinedFunctions.qpeek(errorContainer, i));
                    // Each entry is read as a (type, text) pair; entries of any other length are
                    // skipped.
                    if(PredefinedFunctions.qlen(errorLine) == 2)
                    {
                        // The highest numeric type value among the new messages decides the icon,
                        // e.g. a Warning followed by an Error gives Error.
                        errorTypeValue = System.Math.Max(CastHelper.ObjectToInt(PredefinedFunctions.qpeek(errorLine, 1)), errorTypeValue);
                        errorMsg += CastHelper.ObjectToString(PredefinedFunctions.qpeek(errorLine, 2)) + "\n";
                    }
                }

                // Only an exact Error or Warning value gets its own icon; any other highest value
                // falls back to Information.
                switch(errorTypeValue)
                {
                    case (int)Exception.Error:
                        this.setType(DialogBoxType.Error);
                        break;
                    case (int)Exception.Warning:
                        this.setType(DialogBoxType.Warning);
                        break;
                    default:
                        this.setType(DialogBoxType.Information);
                        break;
                }
                // Replaces the whole box text, including any text set before run, with the
                // collected messages, one per line.
                this.setText(errorMsg);
            }

            // make sure that focus is set at close button
            closeButton.setFocus();
        }
        
        /// <summary>
        /// Binds each field to its design control by name; "close" and "LACCloseWindowControl1"
        /// must match the names used in InitializeDesign, or the auto-close action and the focus
        /// call will not reach the right controls.
        /// </summary>
        public override void __InitMember()
        {
            ImageGroup = (FormGroupControl)base.control(this.controlId("ImageGroup"));
            icon = (FormWindowControl)base.control(this.controlId("icon"));
            MainGroup = (FormGroupControl)base.control(this.controlId("MainGroup"));
            TextGroup = (FormGroupControl)base.control(this.controlId("TextGroup"));
            FormStaticTextControl1 = (FormStaticTextControl)base.control(this.controlId("FormStaticTextControl1"));
            ButtonGroup = (FormButtonGroupControl)base.control(this.controlId("ButtonGroup"));
            closeButton = (close)base.control(this.controlId("close"));
            LACCloseWindowControl1 = (LACCloseWindowControl)base.control(this.controlId("LACCloseWindowControl1"));
        }
        
        /// <summary>
        /// Changes the form's build design before base.init creates the controls; init calls it
        /// first for this reason.
        /// </summary>
        internal static Form InitializeDesign(FormRun formRun)
        {
            Form form = formRun.form();
            FormBuildDesign design = form.design();
            FormBuildGroupControl dialogGroup = design.control("DialogGroup") as FormBuildGroupControl;
            // The control is placed in the existing "DialogGroup" group.
            LACBuildCloseWindowControl closeWindowControl = (LACBuildCloseWindowControl)design.addControlEx("LACCloseWindowControl", "LACCloseWindowControl1", dialogGroup);
            List buttons;
            LACCloseWindowControlAction closeAction;
            
            closeWindowControl.autoDeclaration(true);
            closeWindowControl.name("LACCloseWindowControl1");
            
            buttons = new List(Types.Class);
            closeAction = new LACCloseWindowControlAction();
            // Links the action to the button named "close", the same control bound to closeButton.
            closeAction.parmControlName("close");
            // A 3-second countdown that stays disabled; applyRecordContext later raises it to 10
            // seconds.
            closeAction.parmAutoCloseAfter(3);
            closeAction.parmAutoCloseEnabled(false);
            closeAction.parmAutoCloseUpdateText(true);
            buttons.addEnd(closeAction);
            closeWindowControl.parmButtons(buttons);
            
            return form;
        }
        
        #endregion
        #region Declaration
        public FormGroupControl        ImageGroup;
        public FormWindowControl     icon;
        public FormGroupControl        MainGroup;
        public FormGroupControl        TextGroup;
        public FormStaticTextControl FormStaticTextControl1;
        public FormButtonGroupControl    ButtonGroup;
        private close closeButton;
        public LACCloseWindowControl LACCloseWindowControl1;

        /// <summary>
        /// Stays None unless the form's args carry a LACDeepLinkAction enum; applyRecordContext
        /// also writes it into the box text.
        /// </summary>
        public LACDeepLinkAction callingAction;
        #endregion

        /// <summary>
        /// A button subclass whose constructors and clicked override only pass through to the base
        /// button.
        /// </summary>
        private class close : FormButtonControl
        {
            public close()
            {
            }

            public close(System.IntPtr handle, object formRun) : base(handle)
            {
            }

            public close(System.IntPtr handle) : base(handle)
            {
            }

            public override void clicked()
            {
                base.clicked();
            }
        }

    }
}
