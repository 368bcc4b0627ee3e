using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application.Forms
{
    [Microsoft.Dynamics.Ax.Xpp.CompilerTypeAttribute(Microsoft.Dynamics.Ax.Xpp.CompilerElementType.Form)]
    public partial class LACCRMSetup : FormRun
    {
        public static readonly int formRunClassId;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initMemberPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initMemberPostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initDataMethodsPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initDataMethodsPostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initPostHandler;

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        static LACCRMSetup()
        {
            try
            {
                formRunClassId = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (System.Exception LACCRMSetup_StaticConstructorException)
            {
                throw new System.ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", LACCRMSetup_StaticConstructorException);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitMember()
        {
            LACCRMSetup.LACCRMSetupDataSource LACCRMSetup_ds_local;
            FormDataSource SysAADClientTable_ds_local;
            System.Int32 LACCRMSetup_AXAuthorityUrl_controlId;
            LACCRMSetup.LACCRMSetup_AXAuthorityUrl LACCRMSetup_AXAuthorityUrl_local;
            System.Int32 Grid_CRMClientSecret_controlId;
            FormStringControl Grid_CRMClientSecret_local;
            System.Int32 LACCRMSetup_CRMAuthorityUrl_controlId;
            LACCRMSetup.LACCRMSetup_CRMAuthorityUrl LACCRMSetup_CRMAuthorityUrl_local;
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs LACCRMSetup___initMemberArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            try
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitMember", 0);
                LACCRMSetup_ds_local = (LACCRMSetup.LACCRMSetupDataSource)base.dataSource("LACCRMSetup");
                LACCRMSetup_ds = LACCRMSetup_ds_local;
                SysAADClientTable_ds_local = (FormDataSource)base.dataSource("SysAADClientTable");
                SysAADClientTable_ds = SysAADClientTable_ds_local;
                LACCRMSetup_AXAuthorityUrl_controlId = this.controlId("LACCRMSetup_AXAuthorityUrl");
                LACCRMSetup_AXAuthorityUrl_local = (LACCRMSetup.LACCRMSetup_AXAuthorityUrl)base.control(LACCRMSetup_AXAuthorityUrl_controlId);
                axAuthorityUrlControl = LACCRMSetup_AXAuthorityUrl_local;
                Grid_CRMClientSecret_controlId = this.controlId("Grid_CRMClientSecret");
                Grid_CRMClientSecret_local = (FormStringControl)base.control(Grid_CRMClientSecret_controlId);
                Grid_CRMClientSecret = Grid_CRMClientSecret_local;
                LACCRMSetup_CRMAuthorityUrl_controlId = this.controlId("LACCRMSetup_CRMAuthorityUrl");
                LACCRMSetup_CRMAuthorityUrl_local = (LACCRMSetup.LACCRMSetup_CRMAuthorityUrl)base.control(LACCRMSetup_CRMAuthorityUrl_controlId);
                crmAuthorityUrlControl = LACCRMSetup_CRMAuthorityUrl_local;

                // BEGIN PRE EVENT HANDLER
                if (initMemberPreHandler != null || initMemberPostHandler != null)
                {
                    LACCRMSetup___initMemberArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                    if (initMemberPreHandler != null)
                    {
                        initMemberPreHandler(LACCRMSetup___initMemberArgs);
                    }
                }
                // END PRE EVENT HANDLER

                // BEGIN POST EVENT HANDLER
                if (initMemberPostHandler != null)
                {
                    LACCRMSetup___initMemberArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                    initMemberPostHandler(LACCRMSetup___initMemberArgs);
                }
                // END POST EVENT HANDLER
            }
            finally
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitMember", 0);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs LACCRMSetup___initDataMethodsArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            try
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitDataMethods", 0);
                this.addDisplayMethod("CRMClientSecret", 4, 0, 0, Dynamics.AX.Application.LACCRMSetup.__k_LACCRMSetupId, "LACCRMSetup", false);

                if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
                {
                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = Microsoft.Dynamics.Ax.Xpp.FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACCRMSetup");
                }

                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(this);

                // BEGIN PRE EVENT HANDLER
                if (initDataMethodsPreHandler != null || initDataMethodsPostHandler != null)
                {
                    LACCRMSetup___initDataMethodsArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                    if (initDataMethodsPreHandler != null)
                    {
                        initDataMethodsPreHandler(LACCRMSetup___initDataMethodsArgs);
                    }
                }
                // END PRE EVENT HANDLER

                // BEGIN POST EVENT HANDLER
                if (initDataMethodsPostHandler != null)
                {
                    LACCRMSetup___initDataMethodsArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                    initDataMethodsPostHandler(LACCRMSetup___initDataMethodsArgs);
                }
                // END POST EVENT HANDLER
            }
            finally
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitDataMethods", 0);
            }
        }

        private static System.Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;

        public override int handle()
        {
            return LACCRMSetup.formRunClassId;
        }

        public override int kernelhandle()
        {
            return LACCRMSetup.formRunClassId;
        }

        public LACCRMSetup()
        {
            __InitFields();
            Args _args = new Args();
            _args.name("LACCRMSetup");
            __SetupArgs(_args);
        }

        public override void init()
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs LACCRMSetup_Init__formMethodArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            try
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::init", 0);
                Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.TrackFormInitializationMethodStarted("init", this);

                try
                {
                    using (Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        __InitializeExtDesign(this);
                    }

                    // BEGIN PRE EVENT HANDLER
                    if (initPreHandler != null || initPostHandler != null)
                    {
                        LACCRMSetup_Init__formMethodArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                        if (initPreHandler != null)
                        {
                            initPreHandler(LACCRMSetup_Init__formMethodArgs);
                        }
                    }
                    // END PRE EVENT HANDLER

                    base.init();

                    // BEGIN POST EVENT HANDLER
                    if (initPostHandler != null)
                    {
                        LACCRMSetup_Init__formMethodArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                        initPostHandler(LACCRMSetup_Init__formMethodArgs);
                    }
                    // END POST EVENT HANDLER
                }
                finally
                {
                    Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.TrackFormInitializationMethodEnded("init", this);
                }
            }
            finally
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::init", 0);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        internal object __Extensions { get { return Microsoft.Dynamics.Ax.Xpp.ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACCRMSetup), this); } }

        private LACCRMSetup.LACCRMSetup_AXAuthorityUrl axAuthorityUrlControl;
        private LACCRMSetup.LACCRMSetup_CRMAuthorityUrl crmAuthorityUrlControl;

        public FormStringControl Grid_CRMClientSecret;

        public Form form;
        public LACCRMSetup element;
        private xArgs xArgs;

        public FormDataSource SysAADClientTable_ds;
        private Dynamics.AX.Application.LACCRMSetup setupRecord
        {
            get
            {
                if (_LACCRMSetup == null)
                {
                    var curDs = this.dataSource("LACCRMSetup");
                    if (curDs == null)
                    {
                        return new Dynamics.AX.Application.LACCRMSetup();
                    }
                    _LACCRMSetup = curDs.cursor() as Dynamics.AX.Application.LACCRMSetup;
                }
                return _LACCRMSetup;
            }

            set
            {
                _LACCRMSetup = value;
            }
        }

        private Query LACCRMSetup_q
        {
            get
            {
                if (_LACCRMSetup_q == null)
                {
                    var curDs = this.dataSource("LACCRMSetup");
                    _LACCRMSetup_q = ((FormDataSource)curDs).query() as Query;
                }
                return _LACCRMSetup_q;
            }

            set
            {
                _LACCRMSetup_q = value;
            }
        }

        private QueryRun LACCRMSetup_qr
        {
            get
            {
                if (_LACCRMSetup_qr == null)
                {
                    var curDs = this.dataSource("LACCRMSetup");
                    _LACCRMSetup_qr = ((FormDataSource)curDs).queryRun() as QueryRun;
                }
                return _LACCRMSetup_qr;
            }

            set
            {
                _LACCRMSetup_qr = value;
            }
        }

        private SysAADClientTable SysAADClientTable
        {
            get
            {
                if (_SysAADClientTable == null)
                {
                    var curDs = this.dataSource("SysAADClientTable");
                    if (curDs == null)
                    {
                        return new SysAADClientTable();
                    }
                    _SysAADClientTable = curDs.cursor() as SysAADClientTable;
                }
                return _SysAADClientTable;
            }

            set
            {
                _SysAADClientTable = value;
            }
        }

        private Query SysAADClientTable_q
        {
            get
            {
                if (_SysAADClientTable_q == null)
                {
                    var curDs = this.dataSource("SysAADClientTable");
                    _SysAADClientTable_q = ((FormDataSource)curDs).query() as Query;
                }
                return _SysAADClientTable_q;
            }

            set
            {
                _SysAADClientTable_q = value;
            }
        }

        private QueryRun SysAADClientTable_qr
        {
            get
            {
                if (_SysAADClientTable_qr == null)
                {
                    var curDs = this.dataSource("SysAADClientTable");
                    _SysAADClientTable_qr = ((FormDataSource)curDs).queryRun() as QueryRun;
                }
                return _SysAADClientTable_qr;
            }

            set
            {
                _SysAADClientTable_qr = value;
            }
        }

        public LACCRMHandler crmHandler;
        public LACAADHandler aadHandler;
        public long visibleConnectionRecId;

        private Dynamics.AX.Application.LACCRMSetup _LACCRMSetup;
        private Query _LACCRMSetup_q;
        private QueryRun _LACCRMSetup_qr;

        private SysAADClientTable _SysAADClientTable;
        private Query _SysAADClientTable_q;
        private QueryRun _SysAADClientTable_qr;

        private void __InitFields()
        {
            crmHandler = new LACCRMHandler();
            aadHandler = new LACAADHandler();
        }

        private void __SetupArgs(xArgs _args)
        {
            this.xArgs = _args;
            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACCRMSetup");
            }

            this.element = this;
            base.@new(this.xArgs);

            this.form = base.form();

            base.RegisterXppILImplementation("Forms.LACCRMSetup");
        }

        public LACCRMSetup(xArgs _args)
        {
            __InitFields();
            __SetupArgs(_args);
        }

        internal static Form __InitializeExtDesign([In] FormRun formRun)
        {
            Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitializeExtDesign", 119);

            try
            {
                Form __retVal = null;

                Form form = formRun.form();
                FormBuildDesign formBuildDesign;
                FormBuildControl formBuildControl;
                FormBuildDataSource rDS_LACCRMSetup;
                FormBuildDataSource rDS_SysAADClientTable;
                QuickFilterControlBuild buildQuickFilter;

                formBuildDesign = form.design();
                rDS_LACCRMSetup = form.dataSource("LACCRMSetup");
                rDS_SysAADClientTable = form.dataSource("SysAADClientTable");
                formBuildControl = formBuildDesign.control("NavigationGroup");
                buildQuickFilter = (QuickFilterControlBuild)formBuildControl.addControlEx("QuickFilterControl", "QuickFilterControl", null, true);
                buildQuickFilter.name("QuickFilterControl");
                buildQuickFilter.width(0, 3);
                buildQuickFilter.targetControlName("Grid");

                __retVal = form;
                return __retVal;
            }
            finally
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup::__InitializeExtDesign", 119);
            }
        }

        private class LACCRMSetupDataSource : FormDataSource
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public LACCRMSetupDataSource(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public LACCRMSetupDataSource()
            {
            }

            public LACCRMSetupDataSource(System.IntPtr handle)
            : base(handle)
            {
            }

            public virtual string CRMClientSecret( [In] bool _set,  [In] Dynamics.AX.Application.LACCRMSetup _record,  [In] string _value)
            {
                string __retVal = default(string);

                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup::CRMClientSecret", 27);

                try
                {
                    if (_set)
                    {
                        _record.CRMClientSecret = Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(_value, "LACClientSecret");
                    }

                    if ((_record.RecId == 0 || form.visibleConnectionRecId == _record.RecId) && Global.isSystemAdministrator())
                    {
                        __retVal = _record.CRMClientSecret;
                    }
                    else
                    {
                        __retVal = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.StrRep("*", Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.Strlen(_record.CRMClientSecret));
                    }

                    return __retVal;
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup::CRMClientSecret", 27);
                }
            }

            public override bool leave()
            {
                bool __retVal = default(bool);

                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup::leave", 41);

                try
                {
                    bool ret = false;

                    form.visibleConnectionRecId = 0;

                    // UpdateControl.
                    form.Grid_CRMClientSecret.update();

                    ret = base.leave();

                    __retVal = ret;
                    return __retVal;
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup::leave", 41);
                }
            }
        }

        private class webAppRegBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public webAppRegBtn()
            {
            }

            public webAppRegBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public webAppRegBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+webAppRegBtn::clicked", 56);

                try
                {
                    base.clicked();
                    form.aadHandler.OpenAppReg();
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+webAppRegBtn::clicked", 56);
                }
            }
        }

        private class setCRMInstanceBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public setCRMInstanceBtn()
            {
            }

            public setCRMInstanceBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public setCRMInstanceBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+setCRMInstanceBtn::clicked", 84);

                try
                {
                    base.clicked();
                    if (!Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord))
                    {
                        Global.error("No record selected!");
                    }
                    else
                    {
                        if (form.setupRecord.initFromCRMInstanceLookup())
                        {
                            form.setupRecord.Update();
                        }
                    }
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+setCRMInstanceBtn::clicked", 84);
                }
            }
        }

        private class consentAXBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public consentAXBtn()
            {
            }

            public consentAXBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public consentAXBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+consentAXBtn::clicked", 106);

                try
                {
                    base.clicked();

                    if (!Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord) || !Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord.AXClientId))
                    {
                        Global.error("No AX client id specified!");
                        return;
                    }

                    form.aadHandler.StartConsent(form.setupRecord.AXClientId);
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+consentAXBtn::clicked", 106);
                }
            }
        }

        private class consentCRMBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public consentCRMBtn()
            {
            }

            public consentCRMBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public consentCRMBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+consentCRMBtn::clicked", 128);

                try
                {
                    base.clicked();
                    if (!Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord) || !Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord.CRMClientId))
                    {
                        Global.error("No CRM client id specified!");
                        return;
                    }

                    form.aadHandler.StartConsent(form.setupRecord.CRMClientId);
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+consentCRMBtn::clicked", 128);
                }
            }
        }

        private class regAXClientIdBn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public regAXClientIdBn()
            {
            }

            public regAXClientIdBn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public regAXClientIdBn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+regAXClientIdBn::clicked", 152);

                try
                {
                    base.clicked();

                    if (!Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord.AXClientId))
                    {
                        Global.error("No AX client id specified!");
                        return;
                    }

                    form.aadHandler.RegClientIdInAX(form.setupRecord.AXClientId, Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.strfmt("LAC CRM %1", form.setupRecord.AXClientId));
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+regAXClientIdBn::clicked", 152);
                }
            }
        }

        private class downloadCRMSolutionBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public downloadCRMSolutionBtn()
            {
            }

            public downloadCRMSolutionBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public downloadCRMSolutionBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+downloadCRMSolutionBtn::clicked", 174);

                try
                {
                    if (!Microsoft.Dynamics.Ax.Xpp.TrueFalseHelper.TrueFalse(form.setupRecord))
                    {
                        Global.error("No record selected!");
                        return;
                    }

                    form.crmHandler.CreateAndDownloadCRMSolution(form.setupRecord.AXClientId, form.setupRecord.AXURL);
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+downloadCRMSolutionBtn::clicked", 174);
                }
            }
        }

        private class deployCRMSolutionBtn : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public deployCRMSolutionBtn()
            {
            }

            public deployCRMSolutionBtn(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public deployCRMSolutionBtn(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+deployCRMSolutionBtn::clicked", 198);

                try
                {
                    base.clicked();
                    if (form.crmHandler.CreateAndDeployCRMSolution(
                        form.setupRecord.AXClientId, 
                        form.setupRecord.AXURL, 
                        form.setupRecord.CRMApiUrl, 
                        form.setupRecord.CRMVersion, 
                        form.setupRecord.CRMClientId, 
                        form.setupRecord.CRMClientSecret, 
                        form.setupRecord.CRMAuthorityUrl))
                    {
                        Global.info("Deployment succeeded");
                    }
                    else
                    {
                        Global.warning("Deployment failed");
                    }
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+deployCRMSolutionBtn::clicked", 198);
                }
            }
        }

        private class Grid_AXClientId : FormStringControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public Grid_AXClientId()
            {
            }

            public Grid_AXClientId(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public Grid_AXClientId(System.IntPtr handle)
            : base(handle)
            {
            }

            public override bool modified()
            {
                bool __retVal = default(bool);

                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+Grid_AXClientId::modified", 235);

                try
                {
                    string message = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.GetNullString()  ;

                    if (!base.modified())
                    {
                        __retVal = false;
                        return __retVal;
                    }

                    message = "Do you want to register the new AX client id in AX?" ;
                    if (!String.IsNullOrEmpty(form.setupRecord.orig().AXClientId) && form.aadHandler.IsClientIdRegInAX(form.setupRecord.orig().AXClientId))
                    {
                        message = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.strfmt("%1%2", message, "Please remember to remove the old AX Client id from AX manually.");
                    }

                    if (Box.yesNo(message, DialogButton.Yes) == DialogButton.No)
                    {
                        __retVal = true;
                        return __retVal;
                    }

                    form.aadHandler.RegClientIdInAX(form.setupRecord.AXClientId);

                    __retVal = true;

                    return __retVal;
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+Grid_AXClientId::modified", 235);
                }
            }

        }

        private class LACCRMSetup_AXAuthorityUrl : FormStringControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public LACCRMSetup_AXAuthorityUrl()
            {
            }

            public LACCRMSetup_AXAuthorityUrl(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public LACCRMSetup_AXAuthorityUrl(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void lookup()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup_AXAuthorityUrl::lookup", 250);

                try
                {
                    base.lookup();
                    form.setupRecord.LookupAuthorityUrl(this);
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup_AXAuthorityUrl::lookup", 250);
                }
            }
        }

        private class FormButtonControl1 : FormButtonControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public FormButtonControl1()
            {
            }

            public FormButtonControl1(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public FormButtonControl1(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+FormButtonControl1::clicked", 272);

                try
                {
                    base.clicked();

                    if (form.visibleConnectionRecId == form.setupRecord.RecId)
                    {
                        form.visibleConnectionRecId = 0;
                    }
                    else
                    {
                        form.visibleConnectionRecId = form.setupRecord.RecId;
                    }

                    form.Grid_CRMClientSecret.update();
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+FormButtonControl1::clicked", 272);
                }
            }
        }

        private class LACCRMSetup_CRMAuthorityUrl : FormStringControl
        {
            private LACCRMSetup form
            {
                get { return _form;}

                set { _form = value; }
            }

            private LACCRMSetup element
            {
                get { return _element;}

                set { _element = value; }
            }
            private LACCRMSetup _form;
            private LACCRMSetup _element;
            public LACCRMSetup_CRMAuthorityUrl()
            {
            }

            public LACCRMSetup_CRMAuthorityUrl(System.IntPtr handle, System.Object formRun)
            : base(handle)
            {
                form = (LACCRMSetup)formRun;
                element = form;
            }

            public LACCRMSetup_CRMAuthorityUrl(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void lookup()
            {
                Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup_CRMAuthorityUrl::lookup", 287);

                try
                {
                    base.lookup();
                    form.setupRecord.LookupAuthorityUrl(this);
                }
                finally
                {
                    Microsoft.Dynamics.AX.XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMSetup.xpp", "Dynamics.AX.Application.Forms.LACCRMSetup+LACCRMSetup_CRMAuthorityUrl::lookup", 287);
                }
            }
        }

        public class LACCRMSetupCoCHelper
        {
            static LACCRMSetupCoCHelper()
            {
            }
        }
    }
}
