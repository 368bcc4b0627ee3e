using System;
using System.Collections;
using System.Collections.Generic;
using Dynamics.AX.Application;
using Microsoft.Dynamics.Ax.Xpp;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Dynamics.AX.XppExecutionTraces;
namespace Dynamics.AX.Application.Forms
{
    [ Microsoft.Dynamics.Ax.Xpp.CompilerTypeAttribute(Microsoft.Dynamics.Ax.Xpp.CompilerElementType.FormRun)]
    public class LACAutoCloseDialog : FormRun
    {
        [ DebuggerBrowsable(DebuggerBrowsableState.Never) ]
        public static readonly int classId;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initPostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate setupAutoClosePreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate setupAutoClosePostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate setTypePreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate setTypePostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initMemberPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initMemberPostHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initDataMethodsPreHandler;
        public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate initDataMethodsPostHandler;
        public FormWindowControl icon;
        public FormStaticTextControl ContentStaticText;
        public LACCloseWindowControl LACCloseWindowControl1;
        public Form form;
        public LACAutoCloseDialog element;
        Stack<int> initCallStack;
        Stack<int> setupAutoCloseCallStack;
        Stack<int> setTypeCallStack;
        public LACAutoCloseDialog()
        {
            __InitFields();
            var args = new Args();
            args.name("LACAutoCloseDialog");
            __SetupArgs(args);
        }

        private void __InitFields()
        {
        }

        public override int handle()
        {
            return classId;
        }

        public override int kernelhandle()
        {
            return classId;
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        static LACAutoCloseDialog()
        {
            try
            {
                classId = PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (Exception exception)
            {
                throw new System.ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", exception);
            }
        }

        public class LACAutoCloseDialogCoCHelper
        {
            public static List<init_Delegate> initList = new List<init_Delegate>();
            public static List<Type> initTypeList = new List<Type>();
            public static List<SetupAutoClose_Delegate> SetupAutoCloseList = new List<SetupAutoClose_Delegate>();
            public static List<Type> SetupAutoCloseTypeList = new List<Type>();
            public static List<SetType_Delegate> SetTypeList = new List<SetType_Delegate>();
            public static List<Type> SetTypeTypeList = new List<Type>();
            [DebuggerHidden]
            public static void init(LACAutoCloseDialog instance)
            {
                var stack = instance.initCallStack;
                if (stack != null && initList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < initList.Count)
                    {
                        while (index < initTypeList.Count
                        && !(instance.GetType().Equals(initTypeList[index])
                        || instance.GetType().IsSubclassOf(initTypeList[index])))
                        {
                            index++;
                        }

                        if (index < initList.Count)
                        {
                            init_Delegate handler = initList[index];
                            stack.Pop();
                            stack.Push(index + 1);
                            handler(instance);
                            return;
                        }

                        stack.Pop();
                        stack.Push(index);
                    }
                }
                instance.initCore();
            }

            [DebuggerHidden]
            public static void SetupAutoClose(LACAutoCloseDialog instance, LACAutoCloseDialogContract arg0)
            {
                var stack = instance.setupAutoCloseCallStack;
                if (stack != null && SetupAutoCloseList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < SetupAutoCloseList.Count)
                    {
                        while (index < SetupAutoCloseTypeList.Count
                        && !(instance.GetType().Equals(SetupAutoCloseTypeList[index])
                        || instance.GetType().IsSubclassOf(SetupAutoCloseTypeList[index])))
                        {
                            index++;
                        }

                        if (index < SetupAutoCloseList.Count)
                        {
                            SetupAutoClose_Delegate handler = SetupAutoCloseList[index];
                            stack.Pop();
                            stack.Push(index + 1);
                            handler(instance, arg0);
                            return;
                        }

                        stack.Pop();
                        stack.Push(index);
                    }
                }
                instance.SetupAutoCloseCore(arg0);
            }

            [DebuggerHidden]
            public static void SetType(LACAutoCloseDialog instance, DialogBoxType arg0)
            {
                var stack = instance.setTypeCallStack;
                if (stack != null && SetTypeList != null && stack.Count != 0)
                {
                    int index = stack.Peek();
                    if (index < SetTypeList.Count)
                    {
                        while (index < SetTypeTypeList.Count
                        && !(instance.GetType().Equals(SetTypeTypeList[index])
                        || instance.GetType().IsSubclassOf(SetTypeTypeList[index])))
                        {
                            index++;
                        }

                        if (index < SetTypeList.Count)
                        {
                            SetType_Delegate handler = SetTypeList[index];
                            stack.Pop();
                            stack.Push(index + 1);
                            handler(instance, arg0);
                            return;
                        }

                        stack.Pop();
                        stack.Push(index);
                    }
                }
                instance.SetTypeCore(arg0);
            }

        }
        public delegate void init_Delegate(LACAutoCloseDialog p0);
        [DebuggerHidden]
        public override void init()
        {
            if (LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.initList.Count <= 0)
            {
                initCore();
                return;
            }
            try
            {
                if (initCallStack == null)
                {
                    initCallStack = new Stack<int>();
                }
                initCallStack.Push(0);
                LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.init(this);
            }
            finally
            {
                initCallStack.Pop();
                if (initCallStack.Count <= 0)
                {
                    initCallStack = null;
                }
            }
        }

        public void initCore()
        {
            XppPrePostArgs xppPrePostArgs = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::init", 24u);
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);
                try
                {
                    using (ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        __InitializeExtDesign(this);
                    }

                    if (initPreHandler != null
                    || initPostHandler != null)
                    {
                        xppPrePostArgs = new XppPrePostArgs(this);
                        if (initPreHandler != null)
                        {
                            initPreHandler(xppPrePostArgs);
                        }
                    }

                    base.init();
                    LACAutoCloseDialogContract lACAutoCloseDialogContract = null;
                    XppObjectBase formInjectionData;
                    if (args() != null)
                    {
                        formInjectionData = args().parmObject();
                        if (formInjectionData != null
                        && formInjectionData is LACAutoCloseDialogContract)
                        {
                            lACAutoCloseDialogContract = formInjectionData as LACAutoCloseDialogContract;
                        }
                    }

                    SetupAutoClose(lACAutoCloseDialogContract);
                    if (initPostHandler != null)
                    {
                        xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        initPostHandler(xppPrePostArgs);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::init", 24u);
            }
        }

        [DebuggerHidden]
        public virtual void SetupAutoClose([In] LACAutoCloseDialogContract _contract)
        {
            if (LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.SetupAutoCloseList.Count <= 0)
            {
                SetupAutoCloseCore(_contract);
                return;
            }
            try
            {
                if (setupAutoCloseCallStack == null)
                {
                    setupAutoCloseCallStack = new Stack<int>();
                }
                setupAutoCloseCallStack.Push(0);
                LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.SetupAutoClose(this, _contract);
            }
            finally
            {
                setupAutoCloseCallStack.Pop();
                if (setupAutoCloseCallStack.Count <= 0)
                {
                    setupAutoCloseCallStack = null;
                }
            }
        }

        public void SetupAutoCloseCore([In] LACAutoCloseDialogContract _contract)
        {
            XppPrePostArgs xppPrePostArgs = default;try{Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::SetupAutoClose", 64u);if(setupAutoClosePreHandler!=null||setupAutoClosePostHandler!=null){xppPrePostArgs=new XppPrePostArgs(this);if(setupAutoClosePreHandler!=null){xppPrePostArgs.addArg("_contract",_contract);setupAutoClosePreHandler(xppPrePostArgs);_contract=(LACAutoCloseDialogContract)xppPrePostArgs.getArg("_contract");}}LACCloseWindowControlAction lACCloseWindowControlAction=null;
            ListEnumerator listEnumerator = null;
            Microsoft.Dynamics.Ax.Xpp.List list = null;
            if (_contract != null)
            {
                if (!string.IsNullOrEmpty(_contract.parmHeader()))
                {
                    design().caption(_contract.parmHeader());
                }

                if (!string.IsNullOrEmpty(_contract.parmText()))
                {
                    ContentStaticText.text(_contract.parmText());
                }

                SetType(_contract.parmDialogBoxType());
                list = LACCloseWindowControl1.parmButtons();
                if (list != null)
                {
                    listEnumerator = list.getEnumerator();
                    while (listEnumerator.Movenext())
                    {
                        lACCloseWindowControlAction = (LACCloseWindowControlAction)listEnumerator.Current();
                        lACCloseWindowControlAction.parmAutoCloseAfter(_contract.parmAutoCloseAfter());
                        lACCloseWindowControlAction.parmAutoCloseEnabled(_contract.parmAutoCloseEnabled());
                    }
                }
            }

            if (setupAutoClosePostHandler != null)
            {
                xppPrePostArgs.setArg("_contract", _contract);
                xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                setupAutoClosePostHandler(xppPrePostArgs);
            }
            }finally{Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::SetupAutoClose", 64u);}        }

        [DebuggerHidden]
        public virtual void SetType([In] DialogBoxType dialogBoxType)
        {
            if (LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.SetTypeList.Count <= 0)
            {
                SetTypeCore(dialogBoxType);
                return;
            }
            try
            {
                if (setTypeCallStack == null)
                {
                    setTypeCallStack = new Stack<int>();
                }
                setTypeCallStack.Push(0);
                LACAutoCloseDialog.LACAutoCloseDialogCoCHelper.SetType(this, dialogBoxType);
            }
            finally
            {
                setTypeCallStack.Pop();
                if (setTypeCallStack.Count <= 0)
                {
                    setTypeCallStack = null;
                }
            }
        }

        public void SetTypeCore([In] DialogBoxType dialogBoxType)
        {
            XppPrePostArgs xppPrePostArgs = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::SetType", 86u);

                if (setTypePreHandler != null
                || setTypePostHandler != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (setTypePreHandler != null)
                    {
                        xppPrePostArgs.addArg("dialogBoxType", dialogBoxType);
                        setTypePreHandler(xppPrePostArgs);
                        dialogBoxType = (DialogBoxType)CastHelper.ObjectToInt(xppPrePostArgs.getArg("dialogBoxType"));
                    }
                }

                switch (dialogBoxType)
                {
                    case DialogBoxType.InfoBox:
                    case DialogBoxType.YesNoCancelAxaptaForm:
                        icon.normalImage(@"Info");
                        icon.visible(true);
                        break;

                    case DialogBoxType.WarnBox:
                        icon.normalImage(@"Warning");
                        icon.visible(true);
                        break;

                    case DialogBoxType.StopBox:
                        icon.normalImage(@"Error");
                        icon.visible(true);
                        break;

                    default:
                        icon.visible(false);
                        break;
                }

                if (setTypePostHandler != null)
                {
                    xppPrePostArgs.setArg("dialogBoxType", dialogBoxType);
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    setTypePostHandler(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::SetType", 86u);
            }
        }

        public delegate void SetupAutoClose_Delegate(LACAutoCloseDialog p0, LACAutoCloseDialogContract p1);
        public delegate void SetType_Delegate(LACAutoCloseDialog p0, DialogBoxType p1);
        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")] 
        public override void __InitMember()
        {
            int i;
            FormWindowControl formWindowControl;
            int i2;
            FormStaticTextControl formStaticTextControl;
            int i3;
            LACCloseWindowControl lACCloseWindowControl;
            XppPrePostArgs xppPrePostArgs = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitMember", 0u);
                i = controlId("icon");
                formWindowControl = (FormWindowControl)control(i);
                icon = formWindowControl;
                i2 = controlId("ContentStaticText");
                formStaticTextControl = (FormStaticTextControl)control(i2);
                ContentStaticText = formStaticTextControl;
                i3 = controlId("LACCloseWindowControl1");
                lACCloseWindowControl = (LACCloseWindowControl)control(i3);
                LACCloseWindowControl1 = lACCloseWindowControl;

                if (initMemberPreHandler != null
                || initMemberPostHandler != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (initMemberPreHandler != null)
                    {
                        initMemberPreHandler(xppPrePostArgs);
                    }
                }

                if (initMemberPostHandler != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    initMemberPostHandler(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitMember", 0u);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            XppPrePostArgs xppPrePostArgs = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitDataMethods", 0u);
                if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
                {
                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACAutoCloseDialog");
                }
                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(this);

                if (initDataMethodsPreHandler != null
                || initDataMethodsPostHandler != null)
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if (initDataMethodsPreHandler != null)
                    {
                        initDataMethodsPreHandler(xppPrePostArgs);
                    }
                }

                if (initDataMethodsPostHandler != null)
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    initDataMethodsPostHandler(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitDataMethods", 0u);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        internal object __Extensions => ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACAutoCloseDialog), this);
        xArgs xArgs;
        private void __SetupArgs(xArgs xArguments)
        {
            xArgs = xArguments;
            if (xArgs.@object() == null)
            {
                xArgs.name("LACAutoCloseDialog");
            }

            element = this;
            base.@new(xArgs);
            form = base.form();
            base.RegisterXppILImplementation("Forms.LACAutoCloseDialog");
        }

        public LACAutoCloseDialog(xArgs xArguments)
        {
            __InitFields();
            __SetupArgs(xArguments);
        }

        internal static Form __InitializeExtDesign([In] FormRun formRun)
        {
            Form result;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitializeExtDesign", 51u);
                Form form = formRun.form();
                FormBuildDesign formDesign = null;
                FormBuildButtonGroupControl formBuildButtonGroupControl = null;
                LACBuildCloseWindowControl lACBuildCloseWindowControl = null;
                Microsoft.Dynamics.Ax.Xpp.List list = null;
                LACCloseWindowControlAction lACCloseWindowControlAction = null;
                formDesign = form.design();
                formBuildButtonGroupControl = (FormBuildButtonGroupControl)formDesign.control("DialogCommitGrp");
                lACBuildCloseWindowControl = (LACBuildCloseWindowControl)formDesign.addControlEx("LACCloseWindowControl", "LACCloseWindowControl1", formBuildButtonGroupControl);
                lACBuildCloseWindowControl.autoDeclaration(Microsoft.Dynamics.Ax.Xpp.CastHelper.ToBoolean(1));
                lACBuildCloseWindowControl.name("LACCloseWindowControl1");
                list = new Microsoft.Dynamics.Ax.Xpp.List(Microsoft.Dynamics.Ax.Xpp.Types.Class);
                lACCloseWindowControlAction = new LACCloseWindowControlAction();
                lACCloseWindowControlAction.parmControlName("CloseBtn");
                lACCloseWindowControlAction.parmAutoCloseAfter(5);
                lACCloseWindowControlAction.parmAutoCloseEnabled(Microsoft.Dynamics.Ax.Xpp.CastHelper.ToBoolean(Global.symbol2Enum(Global.enumName2Id("boolean"), "True")));
                lACCloseWindowControlAction.parmAutoCloseUpdateText(Microsoft.Dynamics.Ax.Xpp.CastHelper.ToBoolean(Global.symbol2Enum(Global.enumName2Id("boolean"), "True")));
                list.addEnd(lACCloseWindowControlAction);
                lACBuildCloseWindowControl.parmButtons(list);
                result = form;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACAutoCloseDialog.xpp", "Dynamics.AX.Application.Forms.LACAutoCloseDialog::__InitializeExtDesign", 51u);
            }
            return result;
        }

        private static System.Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;

    }
}
