/*
 * Runs a lookup dialog that fills a temporary instance list from the responses of an
 * auto-discovery control and returns the selected row through the form's Args. initBody first adds
 * the auto-discovery control to the design with one button contract. It then checks that the Args
 * carry an LACCRMInstLookupDialogContract with a non-empty client id, copies the contract's URL
 * and tenant values into four string controls, and pushes them into the button contracts through
 * UpdateCRMAutoDiscoveryParams. Editing any of the four controls calls that method again, so the
 * buttons always use the current texts. init, UpdateCRMAutoDiscoveryParams and closeOk first pass
 * through the registered delegate lists of LACCRMInstLookupDialogCoCHelper, using per-instance
 * stacks, and only then reach their Body methods.
 */
namespace Dynamics.AX.Application.Forms
{
    using Microsoft.Dynamics.Ax.Xpp;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using XppExecutionTraces = Microsoft.Dynamics.AX.XppExecutionTraces;
    
    
    public partial class LACCRMInstLookupDialog : FormRun
    {
        /// <summary>
        /// Set once by the static constructor to the class id of FormRun. Both handle overrides
        /// return it, so every instance of this form reports the same id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static readonly int kernelClassId;

        /// <summary>
        /// Returns the FormRun id resolved in the static constructor, not an id specific to this
        /// form.
        /// </summary>
        public override int handle()
        {
            return LACCRMInstLookupDialog.kernelClassId;
        }

        /// <summary>
        /// Same value as handle; both read the one static field.
        /// </summary>
        public override int kernelhandle()
        {
            return LACCRMInstLookupDialog.kernelClassId;
        }

        /// <summary>
        /// When any delegate is registered in initList, the call goes through initEventProcessor,
        /// which runs the matching delegates and in the end reaches initBody. When the list is
        /// empty, initBody runs directly.
        /// </summary>
        [DebuggerHidden]
        public override void init()
        {
            if (LACCRMInstLookupDialogCoCHelper.initList.Count > 0)
            {
                try
                {
                    // The stack exists only while a chained init call is in progress, so it is
                    // created on first need.
                    if (this.initChainStack == null)
                    {
                        this.initChainStack = new System.Collections.Generic.Stack<int>();
                    }
                    // Pushing 0 starts this call's walk at the first registered delegate. A nested
                    // init call pushes its own frame and does not disturb the position of the
                    // outer walk.
                    this.initChainStack.Push(0);

                    LACCRMInstLookupDialogCoCHelper.initEventProcessor(this);
                }
                finally
                {
                    // The pop sits in finally so a throwing delegate still removes its frame. The
                    // stack is discarded once empty, so the next init starts with a fresh one.
                    this.initChainStack.Pop();
                    if (this.initChainStack.Count <= 0)
                    {
                        this.initChainStack = null;
                    }
                }

                // Returning here keeps initBody from running twice, because the event processor
                // calls it itself once no further delegate matches.
                return;
            }

            this.initBody();
        }

        /// <summary>
        /// Performs the real init work in a fixed order: trace enter, design extension, pre
        /// handler, base.init, Args validation, control population, post handler. The trace exit
        /// and the form-initialization tracking end are both in finally blocks, so they run even
        /// when a step throws.
        /// </summary>
        public void initBody()
        {
            XppPrePostArgs prePostArgs = null;

            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::init", 76U);
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);
                try
                {
                    // The design extension adds the auto-discovery control before base.init runs.
                    // It sits inside the disposable returned by DisposableInitExtDesignETWEvent,
                    // which is disposed even if the design call throws.
                    using (ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        LACCRMInstLookupDialog.__InitializeExtDesign(this);
                    }
                    // prePostArgs is built whenever either handler exists, because the post
                    // handler further down reuses the same object. If neither handler is set, it
                    // stays null and is never touched.
                    if (LACCRMInstLookupDialog.initPreHandler != null || LACCRMInstLookupDialog.initPostHandler != null)
                    {
                        prePostArgs = new XppPrePostArgs(this);
                        if (LACCRMInstLookupDialog.initPreHandler != null)
                        {
                            LACCRMInstLookupDialog.initPreHandler(prePostArgs);
                        }
                    }
                    base.init();
                    // Three failures are checked in order, and each reports an error and closes
                    // the form. With no Args the first message appears. With Args whose parmObject
                    // is null or of another type, the `is` test fails and the second message
                    // appears. An empty client id gives the third. close() does not leave the
                    // method, so the post handler below still runs.
                    if (!TrueFalseHelper.TrueFalse(this.args()))
                    {
                        Global.error(@"No arguments supplied!");
                        this.close();
                    }
                    else if (!(this.args().parmObject() is LACCRMInstLookupDialogContract))
                    {
                        Global.error(@"No dialog contract supplied!");
                        this.close();
                    }
                    else
                    {
                        // The cast cannot fail here, because the branch above already rejected any
                        // object that is not a contract.
                        LACCRMInstLookupDialogContract dialogContract = (LACCRMInstLookupDialogContract)this.args().parmObject();
                        // Only the client id is required. The four URL and tenant values further
                        // down are optional.
                        if (!TrueFalseHelper.TrueFalse(dialogContract.parmAADClientId()))
                        {
                            Global.error(@"No Azure Active-Directory Client-Id supplied!");
                            this.close();
                        }
                        else
                        {
                            // Each control is overwritten only when the contract value is
                            // non-empty. Otherwise the control keeps the text it already has. For
                            // example, a contract with an empty tenant leaves tenantStrCtrl
                            // unchanged while the other three fields are still copied.
                            if (!String.IsNullOrEmpty(dialogContract.parmAuthorityInstanceURL()))
                            {
                                this.authorityInstanceURLStrCtrl.text(dialogContract.parmAuthorityInstanceURL());
                            }
                            if (!String.IsNullOrEmpty(dialogContract.parmTenant()))
                            {
                                this.tenantStrCtrl.text(dialogContract.parmTenant());
                            }
                            if (!String.IsNullOrEmpty(dialogContract.parmAPIURL()))
                            {
                                this.apiUrlStrCtrl.text(dialogContract.parmAPIURL());
                            }
                            if (!String.IsNullOrEmpty(dialogContract.parmAPIAuthURL()))
                            {
                                this.apiAuthUrlStrCtrl.text(dialogContract.parmAPIAuthURL());
                            }
                            // The form's instance buffer is marked temporary before any rows
                            // arrive. ReceivedJSON later replaces its data with parsed results,
                            // and ReceivedError deletes its rows.
                            this.LACCRMInstancesTmp.setTmp();
                            // Runs only after the four controls are filled, because the update
                            // reads the control texts, not the contract, for URLs and tenant. The
                            // contract is passed explicitly here, so the body stores it in
                            // DialogContract for later calls that pass no arguments.
                            this.UpdateCRMAutoDiscoveryParams(dialogContract, false);
                        }
                    }
                    if (LACCRMInstLookupDialog.initPostHandler != null)
                    {
                        prePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        LACCRMInstLookupDialog.initPostHandler(prePostArgs);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::init", 76U);
            }
        }

        /// <summary>
        /// Each use-default flag that is true replaces the matching argument: the contract with the
        /// DialogContract field and the force flag with true. The modified overrides of the string
        /// controls call this method with no arguments, so they work from the contract stored
        /// during init. After that, the call follows the same delegate-list routing as init, using
        /// its own stack.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OptionalParameterGeneratedMethod()]
        [DebuggerHidden]
        public virtual void UpdateCRMAutoDiscoveryParams([In()] LACCRMInstLookupDialogContract _dialogContract, [In()] bool _forceUpdate, [In()][DefaultParameterValue(true)] bool _useDefaultDialogContract, [In()][DefaultParameterValue(true)] bool _useDefaultForceUpdate)
        {
            if (_useDefaultDialogContract)
            {
                _dialogContract = this.DialogContract;
            }

            if (_useDefaultForceUpdate)
            {
                _forceUpdate = true;
            }

            // Uses a separate stack from init and closeOk, so chained calls of different methods
            // can nest without sharing positions.
            if (LACCRMInstLookupDialogCoCHelper.UpdateCRMAutoDiscoveryParamsList.Count > 0)
            {
                try
                {
                    if (this.updateCRMAutoDiscoveryParamsChainStack == null)
                    {
                        this.updateCRMAutoDiscoveryParamsChainStack = new System.Collections.Generic.Stack<int>();
                    }
                    this.updateCRMAutoDiscoveryParamsChainStack.Push(0);

                    // All four values, after any default substitution, go to the processor. The
                    // processor hands them on to the body once the delegate list is exhausted.
                    LACCRMInstLookupDialogCoCHelper.UpdateCRMAutoDiscoveryParamsEventProcessor(this, _dialogContract, _forceUpdate, _useDefaultDialogContract, _useDefaultForceUpdate);
                }
                finally
                {
                    // Same cleanup rule as in init: the frame is popped even on an exception, and
                    // an empty stack is dropped.
                    this.updateCRMAutoDiscoveryParamsChainStack.Pop();
                    if (this.updateCRMAutoDiscoveryParamsChainStack.Count <= 0)
                    {
                        this.updateCRMAutoDiscoveryParamsChainStack = null;
                    }
                }

                return;
            }

            this.UpdateCRMAutoDiscoveryParamsBody(_dialogContract, _forceUpdate, _useDefaultDialogContract, _useDefaultForceUpdate);
        }

        /// <summary>
        /// Copies the dialog's current settings into every button contract of the auto-discovery
        /// control. The client id and unique id come from the contract. The authority URL, tenant,
        /// API URL and API auth URL come from the live control texts. The list is then written back
        /// to the control.
        /// </summary>
        public void UpdateCRMAutoDiscoveryParamsBody([In()] LACCRMInstLookupDialogContract _dialogContract, [In()] bool _forceUpdate, [In()][DefaultParameterValue(true)] bool _useDefaultDialogContract, [In()][DefaultParameterValue(true)] bool _useDefaultForceUpdate)
        {
            XppPrePostArgs prePostArgs = null;

            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::UpdateCRMAutoDiscoveryParams", 116U);
                if (LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPreHandler != null || LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPostHandler != null)
                {
                    // The handler args carry the two parameters under their X++ names, so handlers
                    // read and replace them by those names.
                    prePostArgs = new XppPrePostArgs(this);
                    if (LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPreHandler != null)
                    {
                        prePostArgs.addArg("_dialogContract", _dialogContract);
                        prePostArgs.addArg("_forceUpdate", _forceUpdate);
                        LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPreHandler(prePostArgs);
                        // Both parameters are read back after the pre handler, so a handler can
                        // swap them. For example, a handler that sets "_forceUpdate" to false
                        // makes the local value false for the rest of the method and for the post
                        // handler.
                        _dialogContract = (LACCRMInstLookupDialogContract)prePostArgs.getArg("_dialogContract");
                        _forceUpdate = CastHelper.ToBoolean(prePostArgs.getArg("_forceUpdate"));
                    }
                }
                LACCRMAutoDiscoveryDataContract buttonContract = null;
                ListEnumerator enumerator = null;
                List buttons = null;
                // The contract is stored only when the caller supplied one. Calls with no
                // arguments leave DialogContract as it was and work from it.
                if (!_useDefaultDialogContract)
                {
                    this.DialogContract = _dialogContract;
                }
                // The buttons list comes from the control, so it includes whatever
                // __InitializeExtDesign placed there, which is a single contract. A false result
                // from TrueFalse skips the loop, but the list is still passed back below.
                buttons = this.autoDiscoveryControl.parmButtons();
                if (TrueFalseHelper.TrueFalse(buttons))
                {
                    enumerator = buttons.getEnumerator();
                    while (enumerator.Movenext())
                    {
                        // Each element is cast to LACCRMAutoDiscoveryDataContract, so the list
                        // must hold only contracts of that type. The contracts are updated in
                        // place before the list is handed back.
                        buttonContract = (LACCRMAutoDiscoveryDataContract)enumerator.Current();
                        buttonContract.parmAADClientId(_dialogContract.parmAADClientId());
                        // The URL and tenant values come from the controls, not the contract, so
                        // text the user typed overrides what the contract supplied at init.
                        buttonContract.parmAPIAuthURL(this.apiAuthUrlStrCtrl.text());
                        buttonContract.parmAPIURL(this.apiUrlStrCtrl.text());
                        buttonContract.parmUniqueId(_dialogContract.parmUniqueId());
                        buttonContract.parmAuthorityInstanceURL(this.authorityInstanceURLStrCtrl.text());
                        buttonContract.parmTenant(this.tenantStrCtrl.text());
                    }
                }
                // Writes the list back even though its contracts were changed in place, so the
                // control receives the updated list through its setter.
                this.autoDiscoveryControl.parmButtons(buttons);
                if (LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPostHandler != null)
                {
                    // The post handler receives the values as they stand after any pre-handler
                    // replacement.
                    prePostArgs.setArg("_dialogContract", _dialogContract);
                    prePostArgs.setArg("_forceUpdate", _forceUpdate);
                    prePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    LACCRMInstLookupDialog.updateCRMAutoDiscoveryParamsPostHandler(prePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::UpdateCRMAutoDiscoveryParams", 116U);
            }
        }

        /// <summary>
        /// Routed like init, but through closeOkList and closeOkChainStack. closeOkBody runs when
        /// the list is empty or once the delegates are exhausted.
        /// </summary>
        [DebuggerHidden]
        public override void closeOk()
        {
            if (LACCRMInstLookupDialogCoCHelper.closeOkList.Count > 0)
            {
                try
                {
                    if (this.closeOkChainStack == null)
                    {
                        this.closeOkChainStack = new System.Collections.Generic.Stack<int>();
                    }
                    this.closeOkChainStack.Push(0);

                    LACCRMInstLookupDialogCoCHelper.closeOkEventProcessor(this);
                }
                finally
                {
                    this.closeOkChainStack.Pop();
                    if (this.closeOkChainStack.Count <= 0)
                    {
                        this.closeOkChainStack = null;
                    }
                }

                return;
            }

            this.closeOkBody();
        }

        /// <summary>
        /// Runs base.closeOk first, then places the temporary instance buffer on this form's Args,
        /// so the record involved is the buffer's current row at close time.
        /// </summary>
        public void closeOkBody()
        {
            XppPrePostArgs prePostArgs = null;

            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::closeOk", 126U);
                if (LACCRMInstLookupDialog.closeOkPreHandler != null || LACCRMInstLookupDialog.closeOkPostHandler != null)
                {
                    prePostArgs = new XppPrePostArgs(this);
                    if (LACCRMInstLookupDialog.closeOkPreHandler != null)
                    {
                        LACCRMInstLookupDialog.closeOkPreHandler(prePostArgs);
                    }
                }
                base.closeOk();
                // Args.record is given the form's temp buffer. When the returned value is null, it
                // is replaced with an empty Common whose cursor is set to null, so the variable is
                // never left null.
                Common record = this.args().@record((Common)this.LACCRMInstancesTmp);
                if (record == null)
                {
                    record = new Common();
                    record.SetNullCursor();
                }
                if (LACCRMInstLookupDialog.closeOkPostHandler != null)
                {
                    prePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    LACCRMInstLookupDialog.closeOkPostHandler(prePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::closeOk", 126U);
            }
        }

        /// <summary>
        /// Binds the data source and five controls by their design names and stores them in the
        /// fields that initBody and UpdateCRMAutoDiscoveryParamsBody read. Each cast to a nested
        /// control type expects the runtime to have created that control as the matching nested
        /// class. The pre and post handlers run after all bindings are made.
        /// </summary>
        public override void __InitMember()
        {
            XppPrePostArgs prePostArgs = null;

            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitMember", 0U);
                // The string must match the data source name, the same name used by the lazy
                // properties further down.
                FormDataSource instancesDataSource = (FormDataSource)this.dataSource(@"LACCRMInstancesTmp");
                this.LACCRMInstancesTmp_ds = instancesDataSource;
                int authorityInstanceURLStrId = this.controlId(@"authorityInstanceURLStr");
                LACCRMInstLookupDialog.authorityInstanceURLStr authorityInstanceURLControl = (LACCRMInstLookupDialog.authorityInstanceURLStr)this.control(authorityInstanceURLStrId);
                this.authorityInstanceURLStrCtrl = authorityInstanceURLControl;
                int tenantStrId = this.controlId(@"tenantStr");
                LACCRMInstLookupDialog.tenantStr tenantControl = (LACCRMInstLookupDialog.tenantStr)this.control(tenantStrId);
                this.tenantStrCtrl = tenantControl;
                int apiUrlStrId = this.controlId(@"apiUrlStr");
                LACCRMInstLookupDialog.apiUrlStr apiUrlControl = (LACCRMInstLookupDialog.apiUrlStr)this.control(apiUrlStrId);
                this.apiUrlStrCtrl = apiUrlControl;
                int apiAuthUrlStrId = this.controlId(@"apiAuthUrlStr");
                LACCRMInstLookupDialog.apiAuthUrlStr apiAuthUrlControl = (LACCRMInstLookupDialog.apiAuthUrlStr)this.control(apiAuthUrlStrId);
                this.apiAuthUrlStrCtrl = apiAuthUrlControl;
                // This name matches the one __InitializeExtDesign gives the control it adds, so
                // the lookup finds the control that init adds.
                int autoDiscoveryControlId = this.controlId(@"LACCRMAutoDiscoveryControl1");
                LACCRMInstLookupDialog.LACCRMAutoDiscoveryControl1 autoDiscoveryControl1 = (LACCRMInstLookupDialog.LACCRMAutoDiscoveryControl1)this.control(autoDiscoveryControlId);
                this.autoDiscoveryControl = autoDiscoveryControl1;
                if (LACCRMInstLookupDialog.initMemberPreHandler != null || LACCRMInstLookupDialog.initMemberPostHandler != null)
                {
                    prePostArgs = new XppPrePostArgs(this);
                    if (LACCRMInstLookupDialog.initMemberPreHandler != null)
                    {
                        LACCRMInstLookupDialog.initMemberPreHandler(prePostArgs);
                    }
                }
                if (LACCRMInstLookupDialog.initMemberPostHandler != null)
                {
                    prePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    LACCRMInstLookupDialog.initMemberPostHandler(prePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitMember", 0U);
            }
        }

        /// <summary>
        /// Registers extension data methods for this form through a function resolved once and kept
        /// in a static field, so later instances reuse it instead of resolving it again. The
        /// function is then called with this instance.
        /// </summary>
        public override void __InitDataMethods()
        {
            XppPrePostArgs prePostArgs = null;

            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitDataMethods", 0U);
                // The first instance creates the function. Every later instance skips the creation
                // and only invokes it.
                if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
                {
                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACCRMInstLookupDialog");
                }

                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(this);
                if (LACCRMInstLookupDialog.initDataMethodsPreHandler != null || LACCRMInstLookupDialog.initDataMethodsPostHandler != null)
                {
                    prePostArgs = new XppPrePostArgs(this);
                    if (LACCRMInstLookupDialog.initDataMethodsPreHandler != null)
                    {
                        LACCRMInstLookupDialog.initDataMethodsPreHandler(prePostArgs);
                    }
                }
                if (LACCRMInstLookupDialog.initDataMethodsPostHandler != null)
                {
                    prePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    LACCRMInstLookupDialog.initDataMethodsPostHandler(prePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitDataMethods", 0U);
            }
        }

        /// <summary>
        /// Builds the nested LACCRMAutoDiscoveryControl1 from its build definition and owning form
        /// run. The new control's constructor uses the form run to set its form and element
        /// references.
        /// </summary>
        private LACCRMInstLookupDialog.LACCRMAutoDiscoveryControl1 __createLACCRMAutoDiscoveryControl1(FormBuildControl _formBuildControl, FormRun _formRun)
        {
            LACCRMInstLookupDialog.LACCRMAutoDiscoveryControl1 ctrlLACCRMAutoDiscoveryControl1;
            ctrlLACCRMAutoDiscoveryControl1 = new LACCRMInstLookupDialog.LACCRMAutoDiscoveryControl1(_formBuildControl, _formRun);
            return ctrlLACCRMAutoDiscoveryControl1;
        }

        /// <summary>
        /// Shown in the debugger as the extension objects attached to this form instance, expanded
        /// at the root.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        internal object __Extensions
        {
            get
            {
                return ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACCRMInstLookupDialog), this);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LACCRMInstancesTmp _LACCRMInstancesTmp;
        /// <summary>
        /// Returns the current cursor of the data source of the same name and caches it in the
        /// backing field after the first lookup.
        /// </summary>
        private LACCRMInstancesTmp LACCRMInstancesTmp
        {
            get
            {
                if (this._LACCRMInstancesTmp == null)
                {
                    FormObjectSet dataSourceSet = this.dataSource(@"LACCRMInstancesTmp");
                    if (dataSourceSet == null)
                    {
                        // With no such data source, a new standalone buffer is returned and not
                        // cached, so each such call creates another buffer.
                        return new LACCRMInstancesTmp();
                    }
                    else
                    {
                        // The `as` cast yields null if the cursor is of another table type. The
                        // null is then cached, so the next call looks it up again.
                        this._LACCRMInstancesTmp = dataSourceSet.cursor() as LACCRMInstancesTmp;
                    }
                }
                return this._LACCRMInstancesTmp;
            }
            set
            {
                this._LACCRMInstancesTmp = value;
            }
        }
        /// <summary>
        /// Set by __InitMember. The auto-discovery callbacks call executeQuery on it after changing
        /// the temp data.
        /// </summary>
        public FormDataSource LACCRMInstancesTmp_ds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Query _LACCRMInstancesTmp_q;
        /// <summary>
        /// Lazily caches the data source's query after the first access. Unlike the buffer
        /// property, it has no null check on the data source.
        /// </summary>
        private Query LACCRMInstancesTmp_q
        {
            get
            {
                if (this._LACCRMInstancesTmp_q == null)
                {
                    FormObjectSet dataSourceSet = this.dataSource(@"LACCRMInstancesTmp");
                    this._LACCRMInstancesTmp_q = ((FormDataSource)dataSourceSet).query() as Query;
                }
                return this._LACCRMInstancesTmp_q;
            }
            set
            {
                this._LACCRMInstancesTmp_q = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QueryRun _LACCRMInstancesTmp_qr;
        /// <summary>
        /// Lazily caches the data source's query run after the first access, in the same way as the
        /// query property above.
        /// </summary>
        private QueryRun LACCRMInstancesTmp_qr
        {
            get
            {
                if (this._LACCRMInstancesTmp_qr == null)
                {
                    FormObjectSet dataSourceSet = this.dataSource(@"LACCRMInstancesTmp");
                    this._LACCRMInstancesTmp_qr = ((FormDataSource)dataSourceSet).queryRun() as QueryRun;
                }
                return this._LACCRMInstancesTmp_qr;
            }
            set
            {
                this._LACCRMInstancesTmp_qr = value;
            }
        }
        /// <summary>
        /// Set in __SetupArgs from the base form run after base.@new has been called.
        /// </summary>
        public Form form;
        /// <summary>
        /// Always refers to this same instance. The nested control classes keep their own element
        /// reference to the form.
        /// </summary>
        public LACCRMInstLookupDialog element;
        private xArgs xArgs;
        /// <summary>
        /// Shared across every instance of this form. __InitDataMethods fills it on first use.
        /// </summary>
        private static System.Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;

        /// <summary>
        /// Used when the form is opened without Args. It builds Args named after the form and
        /// passes them through the same setup as the other constructor.
        /// </summary>
        public LACCRMInstLookupDialog()
        {
            this.__InitFields();
            Args newArgs = new Args();
            newArgs.name("LACCRMInstLookupDialog");
            this.__SetupArgs(newArgs);
        }

        /// <summary>
        /// The handler objects are created before __SetupArgs, so they already exist when the base
        /// form run is set up.
        /// </summary>
        public LACCRMInstLookupDialog(xArgs _args)
        {
            this.__InitFields();
            this.__SetupArgs(_args);
        }

        /// <summary>
        /// CRMHandler is what ReceivedJSON uses to turn a JSON response into instance rows.
        /// </summary>
        private void __InitFields()
        {
            this.JsonHandler = new LACCRMJsonHandler();
            this.CRMHandler = new LACCRMHandler();
        }

        /// <summary>
        /// Stores the Args and names them after the form when they carry no object. It then calls
        /// base.@new and reads form, which is available only after that call. Finally, it registers
        /// the implementation name.
        /// </summary>
        private void __SetupArgs(xArgs _args)
        {
            this.xArgs = _args;
            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACCRMInstLookupDialog");
            }

            this.element = this;
            base.@new(this.xArgs);
            this.form = base.form();
            base.RegisterXppILImplementation("Forms.LACCRMInstLookupDialog");
        }

        /// <summary>
        /// Resolves the FormRun class id once per process. A failure is rethrown as an
        /// ApplicationException, which the runtime surfaces as a TypeInitializationException on the
        /// first use of this class.
        /// </summary>
        static LACCRMInstLookupDialog()
        {
            try
            {
                LACCRMInstLookupDialog.kernelClassId = PredefinedFunctions.ClassName2Id(@"FormRun");
            }
            catch (Exception exception)
            {
                throw new ApplicationException(@"InvalidObjectIDAssignment: No ID could be assigned by runtime", exception);
            }
        }

        /// <summary>
        /// Adds the auto-discovery control to the form design under the group FormGroupControl1,
        /// marked for auto declaration. The control starts with a buttons list of one contract,
        /// holding the button name, the discovery API URL and auth URL, and two flags set to false.
        /// UpdateCRMAutoDiscoveryParamsBody later fills in the client id, unique id, tenant and
        /// authority URL, and overwrites both URLs with the control texts.
        /// </summary>
        internal static Form __InitializeExtDesign([In()] FormRun _formRun)
        {
            Form ret_Form;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitializeExtDesign", 95U);
                Form builtForm = _formRun.form();
                FormBuildDesign formDesign = builtForm.design();
                // The cast expects the design to contain a group control with this exact name.
                FormBuildGroupControl groupControl = (FormBuildGroupControl)formDesign.control(@"FormGroupControl1");
                LACBuildCRMAutoDiscoverCtrl autoDiscoverCtrl = (LACBuildCRMAutoDiscoverCtrl)formDesign.addControlEx(@"LACCRMAutoDiscoveryControl", @"LACCRMAutoDiscoveryControl1", groupControl);
                
                autoDiscoverCtrl.autoDeclaration(true);
                // This name must match the one __InitMember looks up, or the control field would
                // not be bound.
                autoDiscoverCtrl.name(@"LACCRMAutoDiscoveryControl1");
                autoDiscoverCtrl.RegisterXppILImplementation("Forms.LACCRMInstLookupDialog+FormControl.LACCRMAutoDiscoveryControl1");
                // The list element type is class, so it can hold the data contract object added
                // below.
                List buttons = new List(Types.Class);
                LACCRMAutoDiscoveryDataContract buttonContract = new LACCRMAutoDiscoveryDataContract();                
                buttonContract.parmControlName(@"fetchCRMInstances");
                buttonContract.parmAPIURL(@"https://globaldisco.crm.dynamics.com/api/discovery/v1.0/Instances");
                buttonContract.parmAPIAuthURL(@"https://disco.crm.dynamics.com/");
                // Both flags resolve the False symbol of the boolean enum and convert it, so each
                // is false.
                buttonContract.parmOnlyReturnToken(CastHelper.ToBoolean((Global.symbol2Enum(Global.enumName2Id(@"boolean"), @"False"))));
                buttonContract.parmClearCacheFirst(CastHelper.ToBoolean((Global.symbol2Enum(Global.enumName2Id(@"boolean"), @"False"))));
                buttons.addEnd(buttonContract);
                autoDiscoverCtrl.parmButtons(buttons);
                autoDiscoverCtrl.RegisterXppILImplementation("Forms.LACCRMInstLookupDialog+FormControl.LACCRMAutoDiscoveryControl1");
                ret_Form = builtForm;
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog::__InitializeExtDesign", 95U);
            }
            return ret_Form;
        }

        /// <summary>
        /// String control for the authority URL. After the base modified call, it pushes the new
        /// text into the auto-discovery buttons and returns the base result unchanged. tenantStr,
        /// apiUrlStr and apiAuthUrlStr follow the same pattern.
        /// </summary>
        private class authorityInstanceURLStr : FormStringControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _form;
            private LACCRMInstLookupDialog form
            {
                get
                {
                    return this._form;
                }
                set
                {
                    this._form = value;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _element;
            private LACCRMInstLookupDialog element
            {
                get
                {
                    return this._element;
                }
                set
                {
                    this._element = value;
                }
            }

            public authorityInstanceURLStr()
            {
            }

            /// <summary>
            /// Only this constructor sets form and element. modified depends on element to call
            /// back into the dialog.
            /// </summary>
            public authorityInstanceURLStr(IntPtr handle, object formRun)
                : base(handle)
            {
                this.form = (LACCRMInstLookupDialog)formRun;
                this.element = this.form;
            }

            public authorityInstanceURLStr(IntPtr handle)
                : base(handle)
            {
            }

            /// <summary>
            /// base.modified runs first, so the control value has already been committed when the
            /// update reads the control text.
            /// </summary>
            public override bool modified()
            {
                bool ret_bool;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+authorityInstanceURLStr::modified", 142U);
                    bool isModified = false;
                    isModified = base.modified();
                    // Called with no arguments, so the stored DialogContract is used and the force
                    // flag defaults to true.
                    this.element.UpdateCRMAutoDiscoveryParams();
                    ret_bool = isModified;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+authorityInstanceURLStr::modified", 142U);
                }
                return ret_bool;
            }

        }

        /// <summary>
        /// Tenant control. Each committed edit refreshes the tenant in every button contract.
        /// </summary>
        private class tenantStr : FormStringControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _form;
            private LACCRMInstLookupDialog form
            {
                get
                {
                    return this._form;
                }
                set
                {
                    this._form = value;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _element;
            private LACCRMInstLookupDialog element
            {
                get
                {
                    return this._element;
                }
                set
                {
                    this._element = value;
                }
            }

            public tenantStr()
            {
            }

            /// <summary>
            /// Sets the owning dialog reference that modified uses.
            /// </summary>
            public tenantStr(IntPtr handle, object formRun)
                : base(handle)
            {
                this.form = (LACCRMInstLookupDialog)formRun;
                this.element = this.form;
            }

            public tenantStr(IntPtr handle)
                : base(handle)
            {
            }

            /// <summary>
            /// The update runs after base.modified, so the buttons receive the new tenant text.
            /// </summary>
            public override bool modified()
            {
                bool ret_bool;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+tenantStr::modified", 160U);
                    bool isModified = false;
                    isModified = base.modified();
                    this.element.UpdateCRMAutoDiscoveryParams();
                    ret_bool = isModified;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+tenantStr::modified", 160U);
                }
                return ret_bool;
            }

        }

        /// <summary>
        /// API URL control. Its edits overwrite the discovery URL that the design placed in the
        /// button contracts.
        /// </summary>
        private class apiUrlStr : FormStringControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _form;
            private LACCRMInstLookupDialog form
            {
                get
                {
                    return this._form;
                }
                set
                {
                    this._form = value;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _element;
            private LACCRMInstLookupDialog element
            {
                get
                {
                    return this._element;
                }
                set
                {
                    this._element = value;
                }
            }

            public apiUrlStr()
            {
            }

            /// <summary>
            /// Sets the owning dialog reference that modified uses.
            /// </summary>
            public apiUrlStr(IntPtr handle, object formRun)
                : base(handle)
            {
                this.form = (LACCRMInstLookupDialog)formRun;
                this.element = this.form;
            }

            public apiUrlStr(IntPtr handle)
                : base(handle)
            {
            }

            /// <summary>
            /// The base result is returned unchanged. The update is a side effect of the edit.
            /// </summary>
            public override bool modified()
            {
                bool ret_bool;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+apiUrlStr::modified", 178U);
                    bool isModified = false;
                    isModified = base.modified();
                    this.element.UpdateCRMAutoDiscoveryParams();
                    ret_bool = isModified;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+apiUrlStr::modified", 178U);
                }
                return ret_bool;
            }

        }

        /// <summary>
        /// API auth URL control. Its edits overwrite the auth URL that the design placed in the
        /// button contracts.
        /// </summary>
        private class apiAuthUrlStr : FormStringControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _form;
            private LACCRMInstLookupDialog form
            {
                get
                {
                    return this._form;
                }
                set
                {
                    this._form = value;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _element;
            private LACCRMInstLookupDialog element
            {
                get
                {
                    return this._element;
                }
                set
                {
                    this._element = value;
                }
            }

            public apiAuthUrlStr()
            {
            }

            /// <summary>
            /// Sets the owning dialog reference that modified uses.
            /// </summary>
            public apiAuthUrlStr(IntPtr handle, object formRun)
                : base(handle)
            {
                this.form = (LACCRMInstLookupDialog)formRun;
                this.element = this.form;
            }

            public apiAuthUrlStr(IntPtr handle)
                : base(handle)
            {
            }

            /// <summary>
            /// Same pattern as the other three controls: the base modified call, then a refresh of
            /// all button contracts.
            /// </summary>
            public override bool modified()
            {
                bool ret_bool;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+apiAuthUrlStr::modified", 196U);
                    bool isModified = false;
                    isModified = base.modified();
                    this.element.UpdateCRMAutoDiscoveryParams();
                    ret_bool = isModified;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+apiAuthUrlStr::modified", 196U);
                }
                return ret_bool;
            }

        }

        /// <summary>
        /// The auto-discovery control added by __InitializeExtDesign. Its callbacks fill or clear
        /// the dialog's temporary instance list.
        /// </summary>
        private class LACCRMAutoDiscoveryControl1 : LACCRMAutoDiscoveryControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _form;
            private LACCRMInstLookupDialog form
            {
                get
                {
                    return this._form;
                }
                set
                {
                    this._form = value;
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMInstLookupDialog _element;
            private LACCRMInstLookupDialog element
            {
                get
                {
                    return this._element;
                }
                set
                {
                    this._element = value;
                }
            }

            public LACCRMAutoDiscoveryControl1()
            {
            }

            /// <summary>
            /// Keeps the owning dialog so the callbacks can reach its handler, buffer and data
            /// source.
            /// </summary>
            public LACCRMAutoDiscoveryControl1(FormBuildControl _ctrlFormBuild, FormRun formRun)
                : base(_ctrlFormBuild, formRun)
            {
                this.form = (LACCRMInstLookupDialog)formRun;
                this.element = this.form;
            }

            /// <summary>
            /// After the base handling, parses the JSON through the dialog's CRMHandler into a temp
            /// buffer. setTmpData makes the form's buffer share that temp data, and executeQuery
            /// reloads the data source so the new rows appear.
            /// </summary>
            public override void ReceivedJSON([In()] string _clientId, [In()] string _apiUrl, [In()] string _json)
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+LACCRMAutoDiscoveryControl1::ReceivedJSON", 224U);
                    LACCRMInstancesTmp instances = new LACCRMInstancesTmp();
                    base.ReceivedJSON(_clientId, _apiUrl, _json);
                    instances.setTmp();
                    // The variable is reassigned here with the buffer returned by the parse, which
                    // becomes the data shared with the form.
                    instances = this.form.CRMHandler.ParseJsonResponse(_json);
                    this.form.LACCRMInstancesTmp.setTmpData(instances);
                    this.form.LACCRMInstancesTmp_ds.executeQuery();
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+LACCRMAutoDiscoveryControl1::ReceivedJSON", 224U);
                }
            }

            /// <summary>
            /// After the base handling, deletes every row of the form's temp buffer and reloads the
            /// data source, so no instances from an earlier successful response stay listed after
            /// an error.
            /// </summary>
            public override void ReceivedError([In()] string _clientId, [In()] string _apiUrl, [In()] string _error, [In()] string _errorHeader)
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+LACCRMAutoDiscoveryControl1::ReceivedError", 241U);
                    base.ReceivedError(_clientId, _apiUrl, _error, _errorHeader);
                    this.form.LACCRMInstancesTmp.Find(this.form.LACCRMInstancesTmp.__tablehandle());
                    this.form.LACCRMInstancesTmp.DeleteAll();
                    this.form.LACCRMInstancesTmp_ds.executeQuery();
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstLookupDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMInstLookupDialog+LACCRMAutoDiscoveryControl1::ReceivedError", 241U);
                }
            }

        }

        /// <summary>
        /// Holds, per method, a list of delegates and a parallel list of types at the same indexes.
        /// Each event processor walks these lists using the index on top of the instance's chain
        /// stack. The lists are static, so registrations apply to every instance.
        /// </summary>
        public class LACCRMInstLookupDialogCoCHelper
        {
            public static System.Collections.Generic.List<LACCRMInstLookupDialog.initDelegate> initList = new System.Collections.Generic.List<LACCRMInstLookupDialog.initDelegate>();
            public static System.Collections.Generic.List<Type> initTypeList = new System.Collections.Generic.List<Type>();
            public static System.Collections.Generic.List<LACCRMInstLookupDialog.UpdateCRMAutoDiscoveryParamsDelegate> UpdateCRMAutoDiscoveryParamsList = new System.Collections.Generic.List<LACCRMInstLookupDialog.UpdateCRMAutoDiscoveryParamsDelegate>();
            public static System.Collections.Generic.List<Type> UpdateCRMAutoDiscoveryParamsTypeList = new System.Collections.Generic.List<Type>();
            public static System.Collections.Generic.List<LACCRMInstLookupDialog.closeOkDelegate> closeOkList = new System.Collections.Generic.List<LACCRMInstLookupDialog.closeOkDelegate>();
            public static System.Collections.Generic.List<Type> closeOkTypeList = new System.Collections.Generic.List<Type>();

            /// <summary>
            /// Starts at the index on top of the stack and skips entries whose type is neither this
            /// instance's type nor a base of it. On a match it stores index+1 before calling the
            /// delegate, so a re-entry continues with the next entry. For example, with types
            /// [OtherForm, LACCRMInstLookupDialog] and top 0, entry 1 runs with top 2. The re-entry
            /// then finds 2 ≥ Count and runs initBody.
            /// </summary>
            [DebuggerHidden()]
            public static void initEventProcessor(LACCRMInstLookupDialog _instance)
            {
                System.Collections.Generic.Stack<int> stack = _instance.initChainStack;

                if (stack != null && initList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < initList.Count)
                    {
                        while (index < initTypeList.Count && !_instance.GetType().Equals(initTypeList[index]) && !_instance.GetType().IsSubclassOf(initTypeList[index]))
                        {
                            index++;
                        }
                        // The scan may end past the list. In that case no delegate runs, and the
                        // top is set to the final index before falling through to initBody.
                        if (index < initList.Count)
                        {
                            LACCRMInstLookupDialog.initDelegate method = initList[index];
                            stack.Pop();
                            stack.Push(index + 1);

                            method(_instance);
                            return;
                        }
                        stack.Pop();
                        stack.Push(index);
                    }
                }

                _instance.initBody();
            }

            /// <summary>
            /// Same walk as initEventProcessor over the update lists. A matching delegate receives
            /// the instance, the contract and the force flag. When no entry remains, the body gets
            /// all four values.
            /// </summary>
            [DebuggerHidden()]
            public static void UpdateCRMAutoDiscoveryParamsEventProcessor(LACCRMInstLookupDialog _instance, LACCRMInstLookupDialogContract arg0, bool arg1, bool arg2, bool arg3)
            {
                System.Collections.Generic.Stack<int> stack = _instance.updateCRMAutoDiscoveryParamsChainStack;

                if (stack != null && UpdateCRMAutoDiscoveryParamsList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < UpdateCRMAutoDiscoveryParamsList.Count)
                    {
                        while (index < UpdateCRMAutoDiscoveryParamsTypeList.Count && !_instance.GetType().Equals(UpdateCRMAutoDiscoveryParamsTypeList[index]) && !_instance.GetType().IsSubclassOf(UpdateCRMAutoDiscoveryParamsTypeList[index]))
                        {
                            index++;
                        }
                        if (index < UpdateCRMAutoDiscoveryParamsList.Count)
                        {
                            LACCRMInstLookupDialog.UpdateCRMAutoDiscoveryParamsDelegate method = UpdateCRMAutoDiscoveryParamsList[index];
                            stack.Pop();
                            stack.Push(index + 1);

                            method(_instance, arg0, arg1);
                            return;
                        }
                        stack.Pop();
                        stack.Push(index);
                    }
                }

                _instance.UpdateCRMAutoDiscoveryParamsBody(arg0, arg1, arg2, arg3);
            }

            /// <summary>
            /// Same walk as initEventProcessor over the closeOk lists, ending in closeOkBody when
            /// no matching entry is left.
            /// </summary>
            [DebuggerHidden()]
            public static void closeOkEventProcessor(LACCRMInstLookupDialog _instance)
            {
                System.Collections.Generic.Stack<int> stack = _instance.closeOkChainStack;

                if (stack != null && closeOkList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < closeOkList.Count)
                    {
                        while (index < closeOkTypeList.Count && !_instance.GetType().Equals(closeOkTypeList[index]) && !_instance.GetType().IsSubclassOf(closeOkTypeList[index]))
                        {
                            index++;
                        }
                        if (index < closeOkList.Count)
                        {
                            LACCRMInstLookupDialog.closeOkDelegate method = closeOkList[index];
                            stack.Pop();
                            stack.Push(index + 1);

                            method(_instance);
                            return;
                        }
                        stack.Pop();
                        stack.Push(index);
                    }
                }

                _instance.closeOkBody();
            }

        }

        /// <summary>
        /// Signature of entries in UpdateCRMAutoDiscoveryParamsList: the dialog, the contract and
        /// the force flag.
        /// </summary>
        public delegate void UpdateCRMAutoDiscoveryParamsDelegate(LACCRMInstLookupDialog p0, LACCRMInstLookupDialogContract p1, bool p2);

        public delegate void closeOkDelegate(LACCRMInstLookupDialog p0);

        public delegate void initDelegate(LACCRMInstLookupDialog p0);

        /// <summary>
        /// One static pre and post handler pair per wrapped method, shared by all instances. A null
        /// field means no handler, and a handler must be non-null to be invoked.
        /// </summary>
        public static XppPrePostDelegate initPreHandler;
        public static XppPrePostDelegate initPostHandler;
        public static XppPrePostDelegate updateCRMAutoDiscoveryParamsPreHandler;
        public static XppPrePostDelegate updateCRMAutoDiscoveryParamsPostHandler;
        public static XppPrePostDelegate closeOkPreHandler;
        public static XppPrePostDelegate closeOkPostHandler;
        public static XppPrePostDelegate initMemberPreHandler;
        public static XppPrePostDelegate initMemberPostHandler;
        public static XppPrePostDelegate initDataMethodsPreHandler;
        public static XppPrePostDelegate initDataMethodsPostHandler;
        /// <summary>
        /// One stack per chained method. Each is non-null only while a chained call of that method
        /// is in progress and is reset to null once its last frame is popped.
        /// </summary>
        private System.Collections.Generic.Stack<int> initChainStack;
        private System.Collections.Generic.Stack<int> updateCRMAutoDiscoveryParamsChainStack;
        private System.Collections.Generic.Stack<int> closeOkChainStack;
		/// <summary>
		/// Created for each instance in __InitFields.
		/// </summary>
		public LACCRMJsonHandler JsonHandler;
		/// <summary>
		/// Parses the JSON responses received by the auto-discovery control.
		/// </summary>
		public LACCRMHandler CRMHandler;
		/// <summary>
		/// Stored when UpdateCRMAutoDiscoveryParams receives an explicit contract, as it does from
		/// initBody. Calls with no arguments read it back.
		/// </summary>
		public LACCRMInstLookupDialogContract DialogContract;
    }

}
