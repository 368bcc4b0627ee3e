using Microsoft.Dynamics.Ax.Xpp;
using XppExecutionTraces = Microsoft.Dynamics.AX.XppExecutionTraces;

namespace Dynamics.AX.Application.Forms
{
    public class LACCRMInstanceWizard : FormRun, LACICRMInstanceWizard
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly int formClassId;
        public static XppPrePostDelegate resourceImagePre;
        public static XppPrePostDelegate resourceImagePost;
        public static XppPrePostDelegate updateBasicSettingsPre;
        public static XppPrePostDelegate updateBasicSettingsPost;
        public static XppPrePostDelegate FinishPre;
        public static XppPrePostDelegate FinishPost;
        public static XppPrePostDelegate ValidatelinkTypeTabPre;
        public static XppPrePostDelegate ValidatelinkTypeTabPost;
        public static XppPrePostDelegate ValidateAppRegTabPre;
        public static XppPrePostDelegate ValidateAppRegTabPost;
        public static XppPrePostDelegate ValidateCRMConnectionPre;
        public static XppPrePostDelegate ValidateCRMConnectionPost;
        public static XppPrePostDelegate ValidateEditTabPre;
        public static XppPrePostDelegate ValidateEditTabPost;
        public static XppPrePostDelegate initPre;
        public static XppPrePostDelegate initPost;
        public static XppPrePostDelegate SetTextsPre;
        public static XppPrePostDelegate SetTextsPost;
        public static XppPrePostDelegate runPre;
        public static XppPrePostDelegate runPost;
        public static XppPrePostDelegate WizardPre;
        public static XppPrePostDelegate WizardPost;
        public static XppPrePostDelegate countStepImagesPre;
        public static XppPrePostDelegate countStepImagesPost;
        public static XppPrePostDelegate __InitMemberPre;
        public static XppPrePostDelegate __InitMemberPost;
        public static XppPrePostDelegate __InitDataMethodsPre;
        public static XppPrePostDelegate __InitDataMethodsPost;
        private System.Collections.Generic.Stack<int> resourceImageCoCDepth;
        private System.Collections.Generic.Stack<int> updateBasicSettingsCoCDepth;
        private System.Collections.Generic.Stack<int> FinishCoCDepth;
        private System.Collections.Generic.Stack<int> ValidatelinkTypeTabCoCDepth;
        private System.Collections.Generic.Stack<int> ValidateAppRegTabCoCDepth;
        private System.Collections.Generic.Stack<int> ValidateCRMConnectionCoCDepth;
        private System.Collections.Generic.Stack<int> ValidateEditTabCoCDepth;
        private System.Collections.Generic.Stack<int> initCoCDepth;
        private System.Collections.Generic.Stack<int> SetTextsCoCDepth;
        private System.Collections.Generic.Stack<int> runCoCDepth;
        private System.Collections.Generic.Stack<int> WizardCoCDepth;
        private System.Collections.Generic.Stack<int> countStepImagesCoCDepth;
        public LACCRMHandler crmHandler;
        public LACAADHandler aadHandler;
        public Dynamics.AX.Application.LACCRMInstanceWizard sysWizard;
        public Microsoft.Dynamics.Ax.Xpp.List AuthorityUrls;
        public bool ShouldValidateCRMConnection;
        public Microsoft.Dynamics.Ax.Xpp.FormObservable<int> __FO_previewImageNum;
        public int previewImageCnt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dynamics.AX.Application.LACCRMSetup _LACCRMSetup;
        public FormDataSource LACCRMSetup_ds;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Query _LACCRMSetup_q;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QueryRun _LACCRMSetup_qr;
        public FormTabControl wizardTab;
        public FormTabPageControl FormTabPageControl1;
        public FormStringControl WelcomeText;
        public FormTabPageControl linkTypeTab;
        public FormTabPageControl appRegTab;
        public FormStaticTextControl PreviewImageText;
        public FormWindowControl PreviewImageCtrl;
        public FormStringControl crmManifestChanges;
        public FormGroupControl axAppRegGroup;
        public FormTabPageControl consentTab;
        public FormGroupControl consentGroupInner;
        public FormGroupControl ConsentInfoGroup;
        public FormStringControl ConsentInfo;
        public FormTabPageControl editTab;
        public FormGroupControl fetchCRMInstanceGrp;
        public FormGroupControl strPrivateBrowsingGroup;
        public FormStringControl strPrivateBrowsing;
        public FormTabPageControl solutionSelectionTab;
        public FormCheckBoxControl addButtonsToSolution;
        public FormTabPageControl Complete;
        public FormStringControl CompleteText;
        private FullChkBox FullChkBoxCtrl;
        private BasicChkBox BasicChkBoxCtrl;
        private crmAppRegReplyUrlStr crmAppRegReplyUrlStrCtrl;
        private crmClientId crmClientIdCtrl;
        private crmClientSecret crmClientSecretCtrl;
        private appRegReplyUrlStr appRegReplyUrlStrCtrl;
        private axClientId axClientIdCtrl;
        private consentAXBtn consentAXBtnCtrl;
        private FormGroupControl1_NameT FormGroupControl1_NameTCtrl;
        private FormGroupControl1_AXURLT FormGroupControl1_AXURLTCtrl;
        private crmGrp_CRMVersion crmGrp_CRMVersionCtrl;
        private crmGrp_CRMApiUrl crmGrp_CRMApiUrlCtrl;
        private deployAutoChkBox deployAutoChkBoxCtrl;
        private downloadChkBoxCopy downloadChkBoxCopyCtrl;
        public Form form;
        public LACCRMInstanceWizard element;
        private xArgs xArgs;
        private static System.Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;

        public LACCRMInstanceWizard()
        {
            __InitFields();
            Args args = new Args();
            ((xArgs)args).name("LACCRMInstanceWizard");
            __SetupArgs(args);
        }

        private void __InitFields()
        {
            crmHandler = new LACCRMHandler();
            aadHandler = new LACAADHandler();
            AuthorityUrls = null;
            ShouldValidateCRMConnection = true;
            __FO_previewImageNum = new Microsoft.Dynamics.Ax.Xpp.FormObservable<int>();
        }

        public override int handle()
        {
            return formClassId;
        }

        public override int kernelhandle()
        {
            return formClassId;
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        static LACCRMInstanceWizard()
        {
            try
            {
                formClassId = PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", ex);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual object[] resourceImage()
        {
            if (LACCRMInstanceWizardCoCHelper.resourceImageList.Count <= 0)
            {
                return this.resourceImageCore();
            }
            try
            {
                if (resourceImageCoCDepth == null)
                {
                    resourceImageCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                resourceImageCoCDepth.Push(0);
                return LACCRMInstanceWizardCoCHelper.resourceImageNext(this);
            }
            finally
            {
                resourceImageCoCDepth.Pop();
                if (resourceImageCoCDepth.Count <= 0)
                {
                    resourceImageCoCDepth = null;
                }
            }
        }

        public object[] resourceImageCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            object[] result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::resourceImage", 22u);
                if (resourceImagePre != null || resourceImagePost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (resourceImagePre != null)
                    {
                        resourceImagePre.Invoke(xppPrePostArgs);
                    }
                }
                string baseImageRef = PredefinedFunctions.Substr("LACCRMWizardStep1", 1, PredefinedFunctions.Strlen("LACCRMWizardStep1") - 1);
                result = ImageReference.constructForAotResource(PredefinedFunctions.strfmt("%1%2", new object[] { baseImageRef, this.previewImageNum })).pack();
                if (resourceImagePost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(result);
                    resourceImagePost.Invoke(xppPrePostArgs);
                    result = CastHelper.ObjectToContainer(xppPrePostArgs.getReturnValue());
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::resourceImage", 22u);
            }
            return result;
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual void updateBasicSettings()
        {
            if (LACCRMInstanceWizardCoCHelper.updateBasicSettingsList.Count <= 0)
            {
                this.updateBasicSettingsCore();
                return;
            }
            try
            {
                if (updateBasicSettingsCoCDepth == null)
                {
                    updateBasicSettingsCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                updateBasicSettingsCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.updateBasicSettingsNext(this);
            }
            finally
            {
                updateBasicSettingsCoCDepth.Pop();
                if (updateBasicSettingsCoCDepth.Count <= 0)
                {
                    updateBasicSettingsCoCDepth = null;
                }
            }
        }

        public void updateBasicSettingsCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::updateBasicSettings", 35u);
                if (updateBasicSettingsPre != null || updateBasicSettingsPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (updateBasicSettingsPre != null)
                    {
                        updateBasicSettingsPre.Invoke(xppPrePostArgs);
                    }
                }
                this.axAppRegGroup.visible(this.BasicChkBoxCtrl.@checked());
                this.consentAXBtnCtrl.visible(this.BasicChkBoxCtrl.@checked());
                this.FormGroupControl1_AXURLTCtrl.visible(!this.BasicChkBoxCtrl.@checked());
                this.Wizard().UpdateTab();
                if (updateBasicSettingsPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    updateBasicSettingsPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::updateBasicSettings", 35u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual void Finish()
        {
            if (LACCRMInstanceWizardCoCHelper.FinishList.Count <= 0)
            {
                this.FinishCore();
                return;
            }
            try
            {
                if (FinishCoCDepth == null)
                {
                    FinishCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                FinishCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.FinishNext(this);
            }
            finally
            {
                FinishCoCDepth.Pop();
                if (FinishCoCDepth.Count <= 0)
                {
                    FinishCoCDepth = null;
                }
            }
        }

        public void FinishCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            nint tryHandle = default(nint);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::Finish", 115u);
                if (FinishPre != null || FinishPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (FinishPre != null)
                    {
                        FinishPre.Invoke(xppPrePostArgs);
                    }
                }
                System.IO.MemoryStream solution = null;
                Dynamics.AX.Application.LACCRMSetup crmSetup = new Dynamics.AX.Application.LACCRMSetup();
                object solutionBytes = null;
                if (!this.BasicChkBoxCtrl.@checked())
                {
                    this.LACCRMSetup.AXClientId = EdtHelper.GetEdtStringTruncated(Global.strMin(), "SysAADClientId");
                }

                crmSetup.Clear();
                crmSetup.data(this.LACCRMSetup);
                crmSetup.Insert();

                if (!string.IsNullOrEmpty(crmSetup.AXClientId))
                {
                    this.aadHandler.RegClientIdInAX(crmSetup.AXClientId, PredefinedFunctions.strfmt("LAC CRM %1", new object[] { crmSetup.AXClientId }));
                }

                if (this.deployAutoChkBoxCtrl.@checked() || this.downloadChkBoxCopyCtrl.@checked())
                {
                    int retryCount = PredefinedFunctions.SwapOutRetryCount();
                    int tryLevel = PredefinedFunctions.TryStart(ref tryHandle);
                    try
                    {
                        try
                        {
                            solution = this.crmHandler.CreateCRMSolutionStream(crmSetup.CRMClientId, crmSetup.AXURL);

                            if (!TrueFalseHelper.TrueFalse(solution))
                            {
                                Global.error(LabelHelper.GetLabel("LCM", "@LCM45"));
                            }
                            else
                            {
                                if (this.downloadChkBoxCopyCtrl.@checked())
                                {
                                    File.SendFileToUser(solution, "Lasernet_CRM_Solution.zip");
                                    solution.Seek(0L, System.IO.SeekOrigin.Begin);
                                }

                                if (this.deployAutoChkBoxCtrl.@checked())
                                {
                                    solutionBytes = solution.ToArray();
                                    if (this.crmHandler.DeployCrmSolution(solutionBytes, crmSetup.CRMApiUrl, crmSetup.CRMVersion, crmSetup.CRMClientId, crmSetup.CRMClientSecret, crmSetup.CRMAuthorityUrl))
                                    {
                                        Global.info(LabelHelper.GetLabel("LCM", "@LCM46"));
                                    }
                                    else
                                    {
                                        Global.warning(LabelHelper.GetLabel("LCM", "@LCM47"));
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (solution != null)
                            {
                                solution.Dispose();
                            }
                            solution = null;
                        }
                    }
                    finally
                    {
                        PredefinedFunctions.delprefix(tryHandle);
                        PredefinedFunctions.ReplaceRetryCount(retryCount);
                    }
                }

                if (FinishPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    FinishPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::Finish", 115u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual bool ValidatelinkTypeTab()
        {
            if (LACCRMInstanceWizardCoCHelper.ValidatelinkTypeTabList.Count <= 0)
            {
                return this.ValidatelinkTypeTabCore();
            }
            try
            {
                if (ValidatelinkTypeTabCoCDepth == null)
                {
                    ValidatelinkTypeTabCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                ValidatelinkTypeTabCoCDepth.Push(0);
                return LACCRMInstanceWizardCoCHelper.ValidatelinkTypeTabNext(this);
            }
            finally
            {
                ValidatelinkTypeTabCoCDepth.Pop();
                if (ValidatelinkTypeTabCoCDepth.Count <= 0)
                {
                    ValidatelinkTypeTabCoCDepth = null;
                }
            }
        }

        public bool ValidatelinkTypeTabCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            bool result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidatelinkTypeTab", 126u);
                if (ValidatelinkTypeTabPre != null || ValidatelinkTypeTabPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (ValidatelinkTypeTabPre != null)
                    {
                        ValidatelinkTypeTabPre.Invoke(xppPrePostArgs);
                    }
                }
                if (!this.FullChkBoxCtrl.@checked() && !this.BasicChkBoxCtrl.@checked())
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                if (ValidatelinkTypeTabPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(result);
                    ValidatelinkTypeTabPost.Invoke(xppPrePostArgs);
                    result = CastHelper.ToBoolean(xppPrePostArgs.getReturnValue());
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidatelinkTypeTab", 126u);
            }
            return result;
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual bool ValidateAppRegTab()
        {
            if (LACCRMInstanceWizardCoCHelper.ValidateAppRegTabList.Count <= 0)
            {
                return this.ValidateAppRegTabCore();
            }
            try
            {
                if (ValidateAppRegTabCoCDepth == null)
                {
                    ValidateAppRegTabCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                ValidateAppRegTabCoCDepth.Push(0);
                return LACCRMInstanceWizardCoCHelper.ValidateAppRegTabNext(this);
            }
            finally
            {
                ValidateAppRegTabCoCDepth.Pop();
                if (ValidateAppRegTabCoCDepth.Count <= 0)
                {
                    ValidateAppRegTabCoCDepth = null;
                }
            }
        }

        public bool ValidateAppRegTabCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            bool result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateAppRegTab", 147u);
                if (ValidateAppRegTabPre != null || ValidateAppRegTabPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (ValidateAppRegTabPre != null)
                    {
                        ValidateAppRegTabPre.Invoke(xppPrePostArgs);
                    }
                }
                if (!TrueFalseHelper.TrueFalse(this.LACCRMSetup.CRMClientId) || !TrueFalseHelper.TrueFalse(this.LACCRMSetup.CRMClientSecret)
                    || (this.BasicChkBoxCtrl.@checked() && !TrueFalseHelper.TrueFalse(this.LACCRMSetup.AXClientId)))
                {
                    result = false;
                }
                else if (!TrueFalseHelper.TrueFalse(this.LACCRMSetup.CRMAuthorityUrl)
                    || (this.BasicChkBoxCtrl.@checked() && !TrueFalseHelper.TrueFalse(this.LACCRMSetup.AXAuthorityUrl)))
                {
                    result = false;
                }
                else if (this.BasicChkBoxCtrl.@checked() && !TrueFalseHelper.TrueFalse(this.LACCRMSetup.AXURL))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                if (ValidateAppRegTabPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(result);
                    ValidateAppRegTabPost.Invoke(xppPrePostArgs);
                    result = CastHelper.ToBoolean(xppPrePostArgs.getReturnValue());
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateAppRegTab", 147u);
            }
            return result;
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual void ValidateCRMConnection()
        {
            if (LACCRMInstanceWizardCoCHelper.ValidateCRMConnectionList.Count <= 0)
            {
                this.ValidateCRMConnectionCore();
                return;
            }
            try
            {
                if (ValidateCRMConnectionCoCDepth == null)
                {
                    ValidateCRMConnectionCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                ValidateCRMConnectionCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.ValidateCRMConnectionNext(this);
            }
            finally
            {
                ValidateCRMConnectionCoCDepth.Pop();
                if (ValidateCRMConnectionCoCDepth.Count <= 0)
                {
                    ValidateCRMConnectionCoCDepth = null;
                }
            }
        }

        public void ValidateCRMConnectionCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateCRMConnection", 167u);
                if (ValidateCRMConnectionPre != null || ValidateCRMConnectionPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (ValidateCRMConnectionPre != null)
                    {
                        ValidateCRMConnectionPre.Invoke(xppPrePostArgs);
                    }
                }
                if (ShouldValidateCRMConnection == true)
                {
                    string version = crmHandler.RetrieveVersion(this.LACCRMSetup.CRMApiUrl, this.LACCRMSetup.CRMVersion, this.LACCRMSetup.CRMClientId, this.LACCRMSetup.CRMClientSecret, this.LACCRMSetup.CRMAuthorityUrl);

                    if (!string.IsNullOrEmpty(version))
                    {
                        ShouldValidateCRMConnection = false;
                    }
                    else
                    {
                        Box.info(LabelHelper.GetLabel("LCM", "@LCM48"));
                    }
                }
                if (ValidateCRMConnectionPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    ValidateCRMConnectionPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateCRMConnection", 167u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual bool ValidateEditTab()
        {
            if (LACCRMInstanceWizardCoCHelper.ValidateEditTabList.Count <= 0)
            {
                return this.ValidateEditTabCore();
            }
            try
            {
                if (ValidateEditTabCoCDepth == null)
                {
                    ValidateEditTabCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                ValidateEditTabCoCDepth.Push(0);
                return LACCRMInstanceWizardCoCHelper.ValidateEditTabNext(this);
            }
            finally
            {
                ValidateEditTabCoCDepth.Pop();
                if (ValidateEditTabCoCDepth.Count <= 0)
                {
                    ValidateEditTabCoCDepth = null;
                }
            }
        }

        public bool ValidateEditTabCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            bool result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateEditTab", 178u);
                if (ValidateEditTabPre != null || ValidateEditTabPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (ValidateEditTabPre != null)
                    {
                        ValidateEditTabPre.Invoke(xppPrePostArgs);
                    }
                }
                if (!(TrueFalseHelper.TrueFalse(this.LACCRMSetup.Name)
                    && TrueFalseHelper.TrueFalse(this.LACCRMSetup.AXURL) && TrueFalseHelper.TrueFalse(this.LACCRMSetup.CRMVersion)
                    && TrueFalseHelper.TrueFalse(this.LACCRMSetup.CRMApiUrl)))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                if (ValidateEditTabPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(result);
                    ValidateEditTabPost.Invoke(xppPrePostArgs);
                    result = CastHelper.ToBoolean(xppPrePostArgs.getReturnValue());
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::ValidateEditTab", 178u);
            }
            return result;
        }

        [System.Diagnostics.DebuggerHidden]
        public override void init()
        {
            if (LACCRMInstanceWizardCoCHelper.initList.Count <= 0)
            {
                this.initCore();
                return;
            }
            try
            {
                if (initCoCDepth == null)
                {
                    initCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                initCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.initNext(this);
            }
            finally
            {
                initCoCDepth.Pop();
                if (initCoCDepth.Count <= 0)
                {
                    initCoCDepth = null;
                }
            }
        }

        public void initCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::init", 226u);
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);

                try
                {
                    using (ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        __InitializeExtDesign(this);
                    }

                    if (initPre != null || initPost != null)
                    {
                        xppPrePostArgs = new XppPrePostArgs(this);
                        if (initPre != null)
                        {
                            initPre.Invoke(xppPrePostArgs);
                        }
                    }

                    System.Uri requestUrl = null;

                    this.AuthorityUrls = Dynamics.AX.Application.LACCRMSetup.LookupAuthorityUrls();

                    base.init();

                    this.LACCRMSetup.setTmp();
                    this.LACCRMSetup.Clear();

                    this.SetTexts();

                    if (TrueFalseHelper.TrueFalse(this.args().caller()))
                    {
                        this.sysWizard = (Dynamics.AX.Application.LACCRMInstanceWizard)this.args().caller();
                        this.sysWizard.init();
                    }

                    requestUrl = Microsoft.Dynamics.Client.ServerForm.Contexts.SessionContext.Current.RequestUrl;

                    this.LACCRMSetup.AXURL = EdtHelper.GetEdtStringTruncated(requestUrl.GetLeftPart(System.UriPartial.Path), "URL");
                    this.LACCRMSetup.AXAuthorityUrl = EdtHelper.GetEdtStringTruncated(CastHelper.ObjectToString(PredefinedFunctions.qpeek(Global.list2Con(this.AuthorityUrls), 1)), "URL");
                    this.LACCRMSetup.CRMAuthorityUrl = EdtHelper.GetEdtStringTruncated(this.LACCRMSetup.AXAuthorityUrl, "URL");
                    this.LACCRMSetup.doInsert();
                    this.countStepImages();
                    this.FullChkBoxCtrl.@checked(false);
                    this.BasicChkBoxCtrl.@checked(true);
                    this.consentGroupInner.widthMode(3);
                    this.ConsentInfoGroup.widthMode(3);
                    this.ConsentInfoGroup.columnsMode(Microsoft.Dynamics.Ax.Xpp.ColumnsMode.Fixed);
                    this.ConsentInfo.widthMode(3);
                    this.fetchCRMInstanceGrp.widthMode(3);
                    this.strPrivateBrowsingGroup.widthMode(3);
                    this.strPrivateBrowsingGroup.columnsMode(Microsoft.Dynamics.Ax.Xpp.ColumnsMode.Fixed);
                    this.updateBasicSettings();

                    if (initPost != null)
                    {
                        xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        initPost.Invoke(xppPrePostArgs);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::init", 226u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual void SetTexts()
        {
            if (LACCRMInstanceWizardCoCHelper.SetTextsList.Count <= 0)
            {
                this.SetTextsCore();
                return;
            }
            try
            {
                if (SetTextsCoCDepth == null)
                {
                    SetTextsCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                SetTextsCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.SetTextsNext(this);
            }
            finally
            {
                SetTextsCoCDepth.Pop();
                if (SetTextsCoCDepth.Count <= 0)
                {
                    SetTextsCoCDepth = null;
                }
            }
        }

        public void SetTextsCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::SetTexts", 241u);
                if (SetTextsPre != null || SetTextsPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (SetTextsPre != null)
                    {
                        SetTextsPre.Invoke(xppPrePostArgs);
                    }
                }
                this.WelcomeText.text(LabelHelper.GetLabel("LCM", "@LCM49"));
                this.CompleteText.text(LabelHelper.GetLabel("LCM", "@LCM50") + "\n" + LabelHelper.GetLabel("LCM", "@LCM51"));
                this.crmClientIdCtrl.label(PredefinedFunctions.strfmt("%1 (%2)", new object[] { LabelHelper.GetLabel("SYS", "@SYS30842"), LabelHelper.GetLabel("LCM", "@LCM31") }));
                this.axClientIdCtrl.label(PredefinedFunctions.strfmt("%1 (%2)", new object[] { LabelHelper.GetLabel("SYS", "@SYS30842"), LabelHelper.GetLabel("LCM", "@LCM29") }));
                this.crmClientSecretCtrl.label(PredefinedFunctions.strfmt("%1 (%2)", new object[] { LabelHelper.GetLabel("LCM", "@LCM57"), LabelHelper.GetLabel("LCM", "@LCM32") }));
                this.crmManifestChanges.text(LabelHelper.GetLabel("LCM", "@LCM59"));
                this.ConsentInfo.text(LabelHelper.GetLabel("LCM", "@LCM73"));
                this.strPrivateBrowsing.text(LabelHelper.GetLabel("LCM", "@LCM72"));
                if (SetTextsPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    SetTextsPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::SetTexts", 241u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override void run()
        {
            if (LACCRMInstanceWizardCoCHelper.runList.Count <= 0)
            {
                this.runCore();
                return;
            }
            try
            {
                if (runCoCDepth == null)
                {
                    runCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                runCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.runNext(this);
            }
            finally
            {
                runCoCDepth.Pop();
                if (runCoCDepth.Count <= 0)
                {
                    runCoCDepth = null;
                }
            }
        }

        public void runCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::run", 246u);
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`run", this);

                try
                {
                    if (runPre != null || runPost != null)
                    {
                        xppPrePostArgs = new XppPrePostArgs(this);
                        if (runPre != null)
                        {
                            runPre.Invoke(xppPrePostArgs);
                        }
                    }
                    base.run();
                    if (runPost != null)
                    {
                        xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        runPost.Invoke(xppPrePostArgs);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`run", this);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::run", 246u);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual Dynamics.AX.Application.LACCRMInstanceWizard Wizard()
        {
            if (LACCRMInstanceWizardCoCHelper.WizardList.Count <= 0)
            {
                return this.WizardCore();
            }
            try
            {
                if (WizardCoCDepth == null)
                {
                    WizardCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                WizardCoCDepth.Push(0);
                return LACCRMInstanceWizardCoCHelper.WizardNext(this);
            }
            finally
            {
                WizardCoCDepth.Pop();
                if (WizardCoCDepth.Count <= 0)
                {
                    WizardCoCDepth = null;
                }
            }
        }

        public Dynamics.AX.Application.LACCRMInstanceWizard WizardCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            Dynamics.AX.Application.LACCRMInstanceWizard result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::Wizard", 251u);
                if (WizardPre != null || WizardPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (WizardPre != null)
                    {
                        WizardPre.Invoke(xppPrePostArgs);
                    }
                }
                result = this.sysWizard;
                if (WizardPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(result);
                    WizardPost.Invoke(xppPrePostArgs);
                    result = (Dynamics.AX.Application.LACCRMInstanceWizard)xppPrePostArgs.getReturnValue();
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::Wizard", 251u);
            }
            return result;
        }

        [System.Diagnostics.DebuggerHidden]
        public virtual void countStepImages()
        {
            if (LACCRMInstanceWizardCoCHelper.countStepImagesList.Count <= 0)
            {
                this.countStepImagesCore();
                return;
            }
            try
            {
                if (countStepImagesCoCDepth == null)
                {
                    countStepImagesCoCDepth = new System.Collections.Generic.Stack<int>();
                }
                countStepImagesCoCDepth.Push(0);
                LACCRMInstanceWizardCoCHelper.countStepImagesNext(this);
            }
            finally
            {
                countStepImagesCoCDepth.Pop();
                if (countStepImagesCoCDepth.Count <= 0)
                {
                    countStepImagesCoCDepth = null;
                }
            }
        }

        public void countStepImagesCore()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::countStepImages", 266u);
                if (countStepImagesPre != null || countStepImagesPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (countStepImagesPre != null)
                    {
                        countStepImagesPre.Invoke(xppPrePostArgs);
                    }
                }
                string baseImageRef = PredefinedFunctions.Substr("LACCRMWizardStep1", 1, PredefinedFunctions.Strlen("LACCRMWizardStep1") - 1);

                this.previewImageCnt = 1;

                while (SysResource.checkIfResourceExists(PredefinedFunctions.strfmt("%1%2", new object[] { baseImageRef, this.previewImageCnt })))
                {
                    this.previewImageCnt += 1;
                }

                this.previewImageCnt -= 1;
                this.previewImageNum = 1;

                if (countStepImagesPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    countStepImagesPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::countStepImages", 266u);
            }
        }

        public virtual int previewImageNum
        {
            get
            {
                int _previewImageNum;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::get__previewImageNum", 0u);
                    _previewImageNum = this.__FO_previewImageNum.Value;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::get__previewImageNum", 0u);
                }
                return _previewImageNum;
            }
            set
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::set__previewImageNum", 0u);
                    this.__FO_previewImageNum.Value = value;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::set__previewImageNum", 0u);
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitMember()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitMember", 0u);
                this.LACCRMSetup_ds = (FormDataSource)this.dataSource("LACCRMSetup");
                this.wizardTab = (FormTabControl)this.control(this.controlId("wizardTab"));
                this.FormTabPageControl1 = (FormTabPageControl)this.control(this.controlId("FormTabPageControl1"));
                this.WelcomeText = (FormStringControl)this.control(this.controlId("WelcomeText"));
                this.linkTypeTab = (FormTabPageControl)this.control(this.controlId("linkTypeTab"));
                this.FullChkBoxCtrl = (FullChkBox)this.control(this.controlId("FullChkBox"));
                this.BasicChkBoxCtrl = (BasicChkBox)this.control(this.controlId("BasicChkBox"));
                this.appRegTab = (FormTabPageControl)this.control(this.controlId("appRegTab"));
                this.crmAppRegReplyUrlStrCtrl = (crmAppRegReplyUrlStr)this.control(this.controlId("crmAppRegReplyUrlStr"));
                this.PreviewImageText = (FormStaticTextControl)this.control(this.controlId("PreviewImageText"));
                this.PreviewImageCtrl = (FormWindowControl)this.control(this.controlId("PreviewImageCtrl"));
                this.crmManifestChanges = (FormStringControl)this.control(this.controlId("crmManifestChanges"));
                this.crmClientIdCtrl = (crmClientId)this.control(this.controlId("crmClientId"));
                this.crmClientSecretCtrl = (crmClientSecret)this.control(this.controlId("crmClientSecret"));
                this.axAppRegGroup = (FormGroupControl)this.control(this.controlId("axAppRegGroup"));
                this.appRegReplyUrlStrCtrl = (appRegReplyUrlStr)this.control(this.controlId("appRegReplyUrlStr"));
                this.axClientIdCtrl = (axClientId)this.control(this.controlId("axClientId"));
                this.consentTab = (FormTabPageControl)this.control(this.controlId("consentTab"));
                this.consentGroupInner = (FormGroupControl)this.control(this.controlId("consentGroupInner"));
                this.consentAXBtnCtrl = (consentAXBtn)this.control(this.controlId("consentAXBtn"));
                this.ConsentInfoGroup = (FormGroupControl)this.control(this.controlId("ConsentInfoGroup"));
                this.ConsentInfo = (FormStringControl)this.control(this.controlId("ConsentInfo"));
                this.editTab = (FormTabPageControl)this.control(this.controlId("editTab"));
                this.FormGroupControl1_NameTCtrl = (FormGroupControl1_NameT)this.control(this.controlId("FormGroupControl1_NameT"));
                this.FormGroupControl1_AXURLTCtrl = (FormGroupControl1_AXURLT)this.control(this.controlId("FormGroupControl1_AXURLT"));
                this.crmGrp_CRMVersionCtrl = (crmGrp_CRMVersion)this.control(this.controlId("crmGrp_CRMVersion"));
                this.crmGrp_CRMApiUrlCtrl = (crmGrp_CRMApiUrl)this.control(this.controlId("crmGrp_CRMApiUrl"));
                this.fetchCRMInstanceGrp = (FormGroupControl)this.control(this.controlId("fetchCRMInstanceGrp"));
                this.strPrivateBrowsingGroup = (FormGroupControl)this.control(this.controlId("strPrivateBrowsingGroup"));
                this.strPrivateBrowsing = (FormStringControl)this.control(this.controlId("strPrivateBrowsing"));
                this.solutionSelectionTab = (FormTabPageControl)this.control(this.controlId("solutionSelectionTab"));
                this.deployAutoChkBoxCtrl = (deployAutoChkBox)this.control(this.controlId("deployAutoChkBox"));
                this.downloadChkBoxCopyCtrl = (downloadChkBoxCopy)this.control(this.controlId("downloadChkBoxCopy"));
                this.addButtonsToSolution = (FormCheckBoxControl)this.control(this.controlId("addButtonsToSolution"));
                this.Complete = (FormTabPageControl)this.control(this.controlId("Complete"));
                this.CompleteText = (FormStringControl)this.control(this.controlId("CompleteText"));

                if (__InitMemberPre != null || __InitMemberPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (__InitMemberPre != null)
                    {
                        __InitMemberPre.Invoke(xppPrePostArgs);
                    }
                }

                if (__InitMemberPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    __InitMemberPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitMember", 0u);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitDataMethods", 0u);
                this.addDisplayMethod("resourceImage", 1, 7, 0, 0);
                this.addDisplayMethod("`resourceImage", 1, 7, 0, 0);
                if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
                {
                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACCRMInstanceWizard");
                }

                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions.Invoke(this);
                if (__InitDataMethodsPre != null || __InitDataMethodsPost != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (__InitDataMethodsPre != null)
                    {
                        __InitDataMethodsPre.Invoke(xppPrePostArgs);
                    }
                }

                if (__InitDataMethodsPost != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    __InitDataMethodsPost.Invoke(xppPrePostArgs);
                }
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitDataMethods", 0u);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        internal object __Extensions
        {
            get
            {
                return ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACCRMInstanceWizard), this);
            }
        }

        private Dynamics.AX.Application.LACCRMSetup LACCRMSetup
        {
            get
            {
                if ((object)_LACCRMSetup == null)
                {
                    FormObjectSet dataSource = this.dataSource("LACCRMSetup");
                    if ((object)dataSource == null)
                    {
                        return new Dynamics.AX.Application.LACCRMSetup();
                    }
                    _LACCRMSetup = dataSource.cursor() as Dynamics.AX.Application.LACCRMSetup;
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
                if ((object)_LACCRMSetup_q == null)
                {
                    FormObjectSet dataSource = this.dataSource("LACCRMSetup");
                    _LACCRMSetup_q = ((FormDataSource)dataSource).query() as Query;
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
                if ((object)_LACCRMSetup_qr == null)
                {
                    FormObjectSet dataSource = this.dataSource("LACCRMSetup");
                    _LACCRMSetup_qr = ((FormDataSource)dataSource).queryRun() as QueryRun;
                }
                return _LACCRMSetup_qr;
            }
            set
            {
                _LACCRMSetup_qr = value;
            }
        }

        private void __SetupArgs(xArgs args)
        {
            this.xArgs = args;
            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACCRMInstanceWizard");
            }
            element = this;
            base.@new(this.xArgs);
            form = base.form();
            base.RegisterXppILImplementation("Forms.LACCRMInstanceWizard");
        }

        public LACCRMInstanceWizard(xArgs args)
        {
            __InitFields();
            __SetupArgs(args);
        }

        internal static Form __InitializeExtDesign(FormRun formRun)
        {
            Form result;
            try
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitializeExtDesign", 199u);
                Form formDesign = ((xFormRun)formRun).form();
                FormBuildDataSource setupDataSource = formDesign.dataSource("LACCRMSetup");
                setupDataSource.RegisterXppDataFieldILImplementation("CRMApiUrl", "Forms.LACCRMInstanceWizard+FormDataField.LACCRMSetup.CRMApiUrl");
                setupDataSource.RegisterXppDataFieldILImplementation("CRMAuthorityUrl", "Forms.LACCRMInstanceWizard+FormDataField.LACCRMSetup.CRMAuthorityUrl");
                setupDataSource.RegisterXppDataFieldILImplementation("CRMClientId", "Forms.LACCRMInstanceWizard+FormDataField.LACCRMSetup.CRMClientId");
                setupDataSource.RegisterXppDataFieldILImplementation("CRMClientSecret", "Forms.LACCRMInstanceWizard+FormDataField.LACCRMSetup.CRMClientSecret");
                setupDataSource.RegisterXppDataFieldILImplementation("CRMVersion", "Forms.LACCRMInstanceWizard+FormDataField.LACCRMSetup.CRMVersion");
                result = formDesign;
            }
            finally
            {
                XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard::__InitializeExtDesign", 199u);
            }
            return result;
        }

        private class CRMApiUrl : FormDataObject
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public CRMApiUrl(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public CRMApiUrl()
            {
            }

            public CRMApiUrl(nint handle) : base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMApiUrl::modified", 282u);
                    base.modified();
                    form.ShouldValidateCRMConnection = true;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMApiUrl::modified", 282u);
                }
            }
        }

        private class CRMAuthorityUrl : FormDataObject
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public CRMAuthorityUrl(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public CRMAuthorityUrl()
            {
            }

            public CRMAuthorityUrl(nint handle) : base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMAuthorityUrl::modified", 297u);
                    base.modified();
                    form.ShouldValidateCRMConnection = true;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMAuthorityUrl::modified", 297u);
                }
            }
        }

        private class CRMClientId : FormDataObject
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public CRMClientId(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public CRMClientId()
            {
            }

            public CRMClientId(nint handle) : base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMClientId::modified", 312u);
                    base.modified();
                    form.ShouldValidateCRMConnection = true;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMClientId::modified", 312u);
                }
            }
        }

        private class CRMClientSecret : FormDataObject
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public CRMClientSecret(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public CRMClientSecret()
            {
            }

            public CRMClientSecret(nint handle) : base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMClientSecret::modified", 327u);
                    base.modified();
                    form.ShouldValidateCRMConnection = true;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMClientSecret::modified", 327u);
                }
            }
        }

        private class CRMVersion : FormDataObject
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public CRMVersion(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public CRMVersion()
            {
            }

            public CRMVersion(nint handle) : base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMVersion::modified", 342u);
                    base.modified();
                    form.ShouldValidateCRMConnection = true;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+CRMVersion::modified", 342u);
                }
            }
        }

        private class FullChkBox : FormCheckBoxControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public FullChkBox()
            {
            }

            public FullChkBox(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public FullChkBox(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FullChkBox::clicked", 359u);
                    base.clicked();
                    element.Wizard().UpdateTab();
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FullChkBox::clicked", 359u);
                }
            }
        }

        private class BasicChkBox : FormCheckBoxControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public BasicChkBox()
            {
            }

            public BasicChkBox(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public BasicChkBox(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+BasicChkBox::clicked", 374u);
                    base.clicked();
                    element.updateBasicSettings();
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+BasicChkBox::clicked", 374u);
                }
            }
        }

        private class webAppRegBtn : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public webAppRegBtn()
            {
            }

            public webAppRegBtn(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public webAppRegBtn(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+webAppRegBtn::clicked", 389u);
                    base.clicked();
                    form.aadHandler.OpenAppReg();
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+webAppRegBtn::clicked", 389u);
                }
            }
        }

        private class crmAppRegReplyUrlStr : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmAppRegReplyUrlStr()
            {
            }

            public crmAppRegReplyUrlStr(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmAppRegReplyUrlStr(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmAppRegReplyUrlStr::modified", 408u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmAppRegReplyUrlStr::modified", 408u);
                }
                return ret;
            }
        }

        private class FormButtonControl1 : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public FormButtonControl1()
            {
            }

            public FormButtonControl1(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public FormButtonControl1(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormButtonControl1::clicked", 429u);
                    base.clicked();
                    form.previewImageNum = form.previewImageNum - 1;
                    if (form.previewImageNum < 1)
                    {
                        form.previewImageNum = 1;
                    }
                    form.PreviewImageText.text(PredefinedFunctions.strfmt(LabelHelper.GetLabel("LCM", "@LCM67"), new object[] { form.previewImageNum, form.previewImageCnt }));
                    form.PreviewImageCtrl.dataMethod("");
                    form.PreviewImageCtrl.dataMethod("resourceImage");
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormButtonControl1::clicked", 429u);
                }
            }
        }

        private class FormButtonControl2 : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public FormButtonControl2()
            {
            }

            public FormButtonControl2(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public FormButtonControl2(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormButtonControl2::clicked", 450u);
                    base.clicked();
                    form.previewImageNum = form.previewImageNum + 1;
                    if (form.previewImageNum > form.previewImageCnt)
                    {
                        form.previewImageNum = form.previewImageCnt;
                    }
                    form.PreviewImageText.text(PredefinedFunctions.strfmt(LabelHelper.GetLabel("LCM", "@LCM67"), new object[] { form.previewImageNum, form.previewImageCnt }));
                    form.PreviewImageCtrl.dataMethod("");
                    form.PreviewImageCtrl.dataMethod("resourceImage");
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormButtonControl2::clicked", 450u);
                }
            }
        }

        private class crmAppRegRequiredPermissions : FormListControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmAppRegRequiredPermissions()
            {
            }

            public crmAppRegRequiredPermissions(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmAppRegRequiredPermissions(nint handle) : base(handle)
            {
            }

            protected override void initialize()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmAppRegRequiredPermissions::initialize", 473u);
                    base.initialize();
                    this.addColumn(1, (FormListColumn)new FormListColumn(LabelHelper.GetLabel("LCM", "@LCM52")).VerifyKernelClass());
                    this.addColumn(2, (FormListColumn)new FormListColumn(LabelHelper.GetLabel("SYS", "@SYS121154")).VerifyKernelClass());
                    int row = this.add(LabelHelper.GetLabel("LCM", "@LCM53"), 1);
                    this.setText(row, LabelHelper.GetLabel("LCM", "@LCM54"), 1);
                    row = this.add(LabelHelper.GetLabel("LCM", "@LCM55"), 2);
                    this.setText(row, LabelHelper.GetLabel("LCM", "@LCM56"), 1);
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmAppRegRequiredPermissions::initialize", 473u);
                }
            }
        }

        private class crmClientId : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmClientId()
            {
            }

            public crmClientId(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmClientId(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmClientId::modified", 492u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmClientId::modified", 492u);
                }
                return ret;
            }
        }

        private class crmClientSecret : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmClientSecret()
            {
            }

            public crmClientSecret(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmClientSecret(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmClientSecret::modified", 511u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmClientSecret::modified", 511u);
                }
                return ret;
            }
        }

        private class LACCRMSetup_CRMAuthorityUrl : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public LACCRMSetup_CRMAuthorityUrl()
            {
            }

            public LACCRMSetup_CRMAuthorityUrl(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public LACCRMSetup_CRMAuthorityUrl(nint handle) : base(handle)
            {
            }

            public override void lookup()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+LACCRMSetup_CRMAuthorityUrl::lookup", 526u);
                    base.lookup();
                    form.LACCRMSetup.LookupAuthorityUrl(this, element.AuthorityUrls);
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+LACCRMSetup_CRMAuthorityUrl::lookup", 526u);
                }
            }
        }

        private class appRegReplyUrlStr : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public appRegReplyUrlStr()
            {
            }

            public appRegReplyUrlStr(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public appRegReplyUrlStr(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+appRegReplyUrlStr::modified", 545u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+appRegReplyUrlStr::modified", 545u);
                }
                return ret;
            }
        }

        private class axAppRegRequiredPermissions : FormListControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public axAppRegRequiredPermissions()
            {
            }

            public axAppRegRequiredPermissions(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public axAppRegRequiredPermissions(nint handle) : base(handle)
            {
            }

            protected override void initialize()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+axAppRegRequiredPermissions::initialize", 565u);
                    base.initialize();
                    this.addColumn(1, (FormListColumn)new FormListColumn(LabelHelper.GetLabel("LCM", "@LCM52")).VerifyKernelClass());
                    this.addColumn(2, (FormListColumn)new FormListColumn(LabelHelper.GetLabel("SYS", "@SYS121154")).VerifyKernelClass());
                    int row = this.add(LabelHelper.GetLabel("LCM", "@LCM53"));
                    this.setText(row, LabelHelper.GetLabel("LCM", "@LCM54"), 1);
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+axAppRegRequiredPermissions::initialize", 565u);
                }
            }
        }

        private class axClientId : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public axClientId()
            {
            }

            public axClientId(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public axClientId(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+axClientId::modified", 584u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+axClientId::modified", 584u);
                }
                return ret;
            }
        }

        private class LACCRMSetup_AXAuthorityUrl : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public LACCRMSetup_AXAuthorityUrl()
            {
            }

            public LACCRMSetup_AXAuthorityUrl(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public LACCRMSetup_AXAuthorityUrl(nint handle) : base(handle)
            {
            }

            public override void lookup()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+LACCRMSetup_AXAuthorityUrl::lookup", 599u);
                    base.lookup();
                    form.LACCRMSetup.LookupAuthorityUrl(this, element.AuthorityUrls);
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+LACCRMSetup_AXAuthorityUrl::lookup", 599u);
                }
            }
        }

        private class consentCRMBtn : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public consentCRMBtn()
            {
            }

            public consentCRMBtn(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public consentCRMBtn(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+consentCRMBtn::clicked", 621u);
                    base.clicked();
                    if (!TrueFalseHelper.TrueFalse(form.crmClientIdCtrl.text()))
                    {
                        Global.error(PredefinedFunctions.strfmt(LabelHelper.GetLabel("SYS", "@SYS89866"), new object[] { LabelHelper.GetLabel("LCM", "@LCM31") }));
                    }
                    else
                    {
                        form.aadHandler.StartConsent(form.crmClientIdCtrl.text());
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+consentCRMBtn::clicked", 621u);
                }
            }
        }

        private class consentAXBtn : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public consentAXBtn()
            {
            }

            public consentAXBtn(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public consentAXBtn(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+consentAXBtn::clicked", 643u);
                    base.clicked();
                    if (!TrueFalseHelper.TrueFalse(form.axClientIdCtrl.text()))
                    {
                        Global.error(PredefinedFunctions.strfmt(LabelHelper.GetLabel("SYS", "@SYS89866"), new object[] { LabelHelper.GetLabel("LCM", "@LCM29") }));
                    }
                    else
                    {
                        form.aadHandler.StartConsent(form.axClientIdCtrl.text());
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+consentAXBtn::clicked", 643u);
                }
            }
        }

        private class FormGroupControl1_NameT : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public FormGroupControl1_NameT()
            {
            }

            public FormGroupControl1_NameT(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public FormGroupControl1_NameT(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormGroupControl1_NameT::modified", 670u);
                    Dynamics.AX.Application.LACCRMSetup existing = new Dynamics.AX.Application.LACCRMSetup();
                    bool result = false;

                    existing.Find(existing.__tablehandle());
                    Microsoft.Dynamics.Ax.Xpp.FieldList fieldList = new Microsoft.Dynamics.Ax.Xpp.FieldList();
                    fieldList.Add(PredefinedFunctions.Fieldname2id(existing.__tablehandle(), "RecId"), 0);
                    existing.AggregationList(fieldList);
                    existing.FirstOnly();
                    PredefinedFunctions.Where(
                        PredefinedFunctions.newBinNode(
                            PredefinedFunctions.newFieldExpr(existing, Dynamics.AX.Application.LACCRMSetup.__k_Name_ID),
                            new Microsoft.Dynamics.Ax.Xpp.valueNode(this.text()),
                            18),
                        existing);
                    existing.EndFind();

                    if (TrueFalseHelper.TrueFalse(existing.RecId))
                    {
                        object[] labelArgs = new object[2];
                        labelArgs[0] = ((Microsoft.Dynamics.Ax.Xpp.DictTable)new Microsoft.Dynamics.Ax.Xpp.DictTable(Dynamics.AX.Application.LACCRMSetup.__k_LACCRMSetupId).VerifyKernelClass()).Label();
                        labelArgs[1] = PredefinedFunctions.strfmt("%1='%2'", new object[]
                        {
                            ((DictField)new DictField(Dynamics.AX.Application.LACCRMSetup.__k_LACCRMSetupId, Dynamics.AX.Application.LACCRMSetup.__k_Name_ID).VerifyKernelClass()).label(),
                            this.text()
                        });
                        ret = Global.checkFailed(PredefinedFunctions.strfmt(LabelHelper.GetLabel("SYS", "@SYS153389"), labelArgs));
                    }
                    else
                    {
                        result = base.modified();
                        element.Wizard().UpdateTab();
                        ret = result;
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormGroupControl1_NameT::modified", 670u);
                }
                return ret;
            }
        }

        private class FormGroupControl1_AXURLT : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public FormGroupControl1_AXURLT()
            {
            }

            public FormGroupControl1_AXURLT(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public FormGroupControl1_AXURLT(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormGroupControl1_AXURLT::modified", 688u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+FormGroupControl1_AXURLT::modified", 688u);
                }
                return ret;
            }
        }

        private class crmGrp_CRMVersion : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmGrp_CRMVersion()
            {
            }

            public crmGrp_CRMVersion(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmGrp_CRMVersion(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmGrp_CRMVersion::modified", 706u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmGrp_CRMVersion::modified", 706u);
                }
                return ret;
            }
        }

        private class crmGrp_CRMApiUrl : FormStringControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public crmGrp_CRMApiUrl()
            {
            }

            public crmGrp_CRMApiUrl(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public crmGrp_CRMApiUrl(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmGrp_CRMApiUrl::modified", 724u);
                    bool result = false;
                    result = base.modified();
                    element.Wizard().UpdateTab();
                    ret = result;
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+crmGrp_CRMApiUrl::modified", 724u);
                }
                return ret;
            }
        }

        private class fetchCRMInstanceBtn : FormButtonControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public fetchCRMInstanceBtn()
            {
            }

            public fetchCRMInstanceBtn(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public fetchCRMInstanceBtn(nint handle) : base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+fetchCRMInstanceBtn::clicked", 748u);
                    base.clicked();

                    if (form.LACCRMSetup.initFromCRMInstanceLookup())
                    {
                        element.Wizard().UpdateTab();
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+fetchCRMInstanceBtn::clicked", 748u);
                }
            }
        }

        private class deployAutoChkBox : FormCheckBoxControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public deployAutoChkBox()
            {
            }

            public deployAutoChkBox(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public deployAutoChkBox(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+deployAutoChkBox::modified", 765u);
                    if (!base.modified())
                    {
                        ret = false;
                    }
                    else
                    {
                        form.addButtonsToSolution.enabled((!form.downloadChkBoxCopyCtrl.@checked()
                            && !form.deployAutoChkBoxCtrl.@checked()) ? false : true);
                        ret = true;
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+deployAutoChkBox::modified", 765u);
                }
                return ret;
            }
        }

        private class downloadChkBoxCopy : FormCheckBoxControl
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _form;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private LACCRMInstanceWizard _element;

            private LACCRMInstanceWizard form
            {
                get { return _form; }
                set { _form = value; }
            }

            private LACCRMInstanceWizard element
            {
                get { return _element; }
                set { _element = value; }
            }

            public downloadChkBoxCopy()
            {
            }

            public downloadChkBoxCopy(nint handle, object formRun) : base(handle)
            {
                form = (LACCRMInstanceWizard)formRun;
                element = form;
            }

            public downloadChkBoxCopy(nint handle) : base(handle)
            {
            }

            public override bool modified()
            {
                bool ret;
                try
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+downloadChkBoxCopy::modified", 782u);
                    if (!base.modified())
                    {
                        ret = false;
                    }
                    else
                    {
                        form.addButtonsToSolution.enabled((!form.downloadChkBoxCopyCtrl.@checked()
                            && !form.deployAutoChkBoxCtrl.@checked()) ? false : true);
                        ret = true;
                    }
                }
                finally
                {
                    XppExecutionTraces.Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMInstanceWizard.xpp", "Dynamics.AX.Application.Forms.LACCRMInstanceWizard+downloadChkBoxCopy::modified", 782u);
                }
                return ret;
            }
        }

        public class LACCRMInstanceWizardCoCHelper
        {
            public static System.Collections.Generic.List<ResourceImageDelegate> resourceImageList = new System.Collections.Generic.List<ResourceImageDelegate>();
            public static System.Collections.Generic.List<System.Type> resourceImageTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<UpdateBasicSettingsDelegate> updateBasicSettingsList = new System.Collections.Generic.List<UpdateBasicSettingsDelegate>();
            public static System.Collections.Generic.List<System.Type> updateBasicSettingsTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<FinishDelegate> FinishList = new System.Collections.Generic.List<FinishDelegate>();
            public static System.Collections.Generic.List<System.Type> FinishTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<ValidatelinkTypeTabDelegate> ValidatelinkTypeTabList = new System.Collections.Generic.List<ValidatelinkTypeTabDelegate>();
            public static System.Collections.Generic.List<System.Type> ValidatelinkTypeTabTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<ValidateAppRegTabDelegate> ValidateAppRegTabList = new System.Collections.Generic.List<ValidateAppRegTabDelegate>();
            public static System.Collections.Generic.List<System.Type> ValidateAppRegTabTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<ValidateCRMConnectionDelegate> ValidateCRMConnectionList = new System.Collections.Generic.List<ValidateCRMConnectionDelegate>();
            public static System.Collections.Generic.List<System.Type> ValidateCRMConnectionTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<ValidateEditTabDelegate> ValidateEditTabList = new System.Collections.Generic.List<ValidateEditTabDelegate>();
            public static System.Collections.Generic.List<System.Type> ValidateEditTabTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<InitDelegate> initList = new System.Collections.Generic.List<InitDelegate>();
            public static System.Collections.Generic.List<System.Type> initTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<SetTextsDelegate> SetTextsList = new System.Collections.Generic.List<SetTextsDelegate>();
            public static System.Collections.Generic.List<System.Type> SetTextsTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<RunDelegate> runList = new System.Collections.Generic.List<RunDelegate>();
            public static System.Collections.Generic.List<System.Type> runTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<WizardDelegate> WizardList = new System.Collections.Generic.List<WizardDelegate>();
            public static System.Collections.Generic.List<System.Type> WizardTypeList = new System.Collections.Generic.List<System.Type>();
            public static System.Collections.Generic.List<CountStepImagesDelegate> countStepImagesList = new System.Collections.Generic.List<CountStepImagesDelegate>();
            public static System.Collections.Generic.List<System.Type> countStepImagesTypeList = new System.Collections.Generic.List<System.Type>();

            [System.Diagnostics.DebuggerHidden]
            public static object[] resourceImageNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.resourceImageCoCDepth;
                if (depth != null && resourceImageList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < resourceImageList.Count)
                    {
                        while (current < resourceImageTypeList.Count && !instance.GetType().Equals(resourceImageTypeList[current]) && !instance.GetType().IsSubclassOf(resourceImageTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= resourceImageList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            ResourceImageDelegate next = resourceImageList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            return next.Invoke(instance);
                        }
                    }
                }
                return instance.resourceImageCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void updateBasicSettingsNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.updateBasicSettingsCoCDepth;
                if (depth != null && updateBasicSettingsList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < updateBasicSettingsList.Count)
                    {
                        while (current < updateBasicSettingsTypeList.Count && !instance.GetType().Equals(updateBasicSettingsTypeList[current]) && !instance.GetType().IsSubclassOf(updateBasicSettingsTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= updateBasicSettingsList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            UpdateBasicSettingsDelegate next = updateBasicSettingsList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.updateBasicSettingsCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void FinishNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.FinishCoCDepth;
                if (depth != null && FinishList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < FinishList.Count)
                    {
                        while (current < FinishTypeList.Count && !instance.GetType().Equals(FinishTypeList[current]) && !instance.GetType().IsSubclassOf(FinishTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= FinishList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            FinishDelegate next = FinishList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.FinishCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static bool ValidatelinkTypeTabNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.ValidatelinkTypeTabCoCDepth;
                if (depth != null && ValidatelinkTypeTabList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < ValidatelinkTypeTabList.Count)
                    {
                        while (current < ValidatelinkTypeTabTypeList.Count && !instance.GetType().Equals(ValidatelinkTypeTabTypeList[current]) && !instance.GetType().IsSubclassOf(ValidatelinkTypeTabTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= ValidatelinkTypeTabList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            ValidatelinkTypeTabDelegate next = ValidatelinkTypeTabList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            return next.Invoke(instance);
                        }
                    }
                }
                return instance.ValidatelinkTypeTabCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static bool ValidateAppRegTabNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.ValidateAppRegTabCoCDepth;
                if (depth != null && ValidateAppRegTabList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < ValidateAppRegTabList.Count)
                    {
                        while (current < ValidateAppRegTabTypeList.Count && !instance.GetType().Equals(ValidateAppRegTabTypeList[current]) && !instance.GetType().IsSubclassOf(ValidateAppRegTabTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= ValidateAppRegTabList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            ValidateAppRegTabDelegate next = ValidateAppRegTabList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            return next.Invoke(instance);
                        }
                    }
                }
                return instance.ValidateAppRegTabCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void ValidateCRMConnectionNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.ValidateCRMConnectionCoCDepth;
                if (depth != null && ValidateCRMConnectionList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < ValidateCRMConnectionList.Count)
                    {
                        while (current < ValidateCRMConnectionTypeList.Count && !instance.GetType().Equals(ValidateCRMConnectionTypeList[current]) && !instance.GetType().IsSubclassOf(ValidateCRMConnectionTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= ValidateCRMConnectionList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            ValidateCRMConnectionDelegate next = ValidateCRMConnectionList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.ValidateCRMConnectionCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static bool ValidateEditTabNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.ValidateEditTabCoCDepth;
                if (depth != null && ValidateEditTabList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < ValidateEditTabList.Count)
                    {
                        while (current < ValidateEditTabTypeList.Count && !instance.GetType().Equals(ValidateEditTabTypeList[current]) && !instance.GetType().IsSubclassOf(ValidateEditTabTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= ValidateEditTabList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            ValidateEditTabDelegate next = ValidateEditTabList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            return next.Invoke(instance);
                        }
                    }
                }
                return instance.ValidateEditTabCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void initNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.initCoCDepth;
                if (depth != null && initList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < initList.Count)
                    {
                        while (current < initTypeList.Count && !instance.GetType().Equals(initTypeList[current]) && !instance.GetType().IsSubclassOf(initTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= initList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            InitDelegate next = initList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.initCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void SetTextsNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.SetTextsCoCDepth;
                if (depth != null && SetTextsList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < SetTextsList.Count)
                    {
                        while (current < SetTextsTypeList.Count && !instance.GetType().Equals(SetTextsTypeList[current]) && !instance.GetType().IsSubclassOf(SetTextsTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= SetTextsList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            SetTextsDelegate next = SetTextsList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.SetTextsCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void runNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.runCoCDepth;
                if (depth != null && runList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < runList.Count)
                    {
                        while (current < runTypeList.Count && !instance.GetType().Equals(runTypeList[current]) && !instance.GetType().IsSubclassOf(runTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= runList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            RunDelegate next = runList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.runCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static Dynamics.AX.Application.LACCRMInstanceWizard WizardNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.WizardCoCDepth;
                if (depth != null && WizardList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < WizardList.Count)
                    {
                        while (current < WizardTypeList.Count && !instance.GetType().Equals(WizardTypeList[current]) && !instance.GetType().IsSubclassOf(WizardTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= WizardList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            WizardDelegate next = WizardList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            return next.Invoke(instance);
                        }
                    }
                }
                return instance.WizardCore();
            }

            [System.Diagnostics.DebuggerHidden]
            public static void countStepImagesNext(LACCRMInstanceWizard instance)
            {
                System.Collections.Generic.Stack<int> depth = instance.countStepImagesCoCDepth;
                if (depth != null && countStepImagesList != null && depth.Count != 0)
                {
                    int current;
                    if ((current = depth.Peek()) < countStepImagesList.Count)
                    {
                        while (current < countStepImagesTypeList.Count && !instance.GetType().Equals(countStepImagesTypeList[current]) && !instance.GetType().IsSubclassOf(countStepImagesTypeList[current]))
                        {
                            current++;
                        }
                        if (current >= countStepImagesList.Count)
                        {
                            depth.Pop();
                            depth.Push(current);
                        }
                        else
                        {
                            CountStepImagesDelegate next = countStepImagesList[current];
                            depth.Pop();
                            depth.Push(current + 1);
                            next.Invoke(instance);
                            return;
                        }
                    }
                }
                instance.countStepImagesCore();
            }
        }

        public delegate void FinishDelegate(LACCRMInstanceWizard _instance);
        public delegate void SetTextsDelegate(LACCRMInstanceWizard _instance);
        public delegate bool ValidateAppRegTabDelegate(LACCRMInstanceWizard _instance);
        public delegate void ValidateCRMConnectionDelegate(LACCRMInstanceWizard _instance);
        public delegate bool ValidateEditTabDelegate(LACCRMInstanceWizard _instance);
        public delegate bool ValidatelinkTypeTabDelegate(LACCRMInstanceWizard _instance);
        public delegate Dynamics.AX.Application.LACCRMInstanceWizard WizardDelegate(LACCRMInstanceWizard _instance);
        public delegate void CountStepImagesDelegate(LACCRMInstanceWizard _instance);
        public delegate void InitDelegate(LACCRMInstanceWizard _instance);
        public delegate object[] ResourceImageDelegate(LACCRMInstanceWizard _instance);
        public delegate void RunDelegate(LACCRMInstanceWizard _instance);
        public delegate void UpdateBasicSettingsDelegate(LACCRMInstanceWizard _instance);
    }
}
