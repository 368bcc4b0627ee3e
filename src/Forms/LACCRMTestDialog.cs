using Microsoft.Dynamics.AX.XppExecutionTraces;
using Microsoft.Dynamics.Ax.Xpp;
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace Dynamics.AX.Application.Forms
{
    [CompilerTypeAttribute(CompilerElementType.FormClass)]
    public class LACCRMTestDialog : FormRun
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static readonly Int32 classId;
        public static XppPrePostDelegate initPreHandler;
        public static XppPrePostDelegate initPostHandler;
        public static XppPrePostDelegate closePreHandler;
        public static XppPrePostDelegate closePostHandler;
        public static XppPrePostDelegate initMemberPreHandler;
        public static XppPrePostDelegate initMemberPostHandler;
        public static XppPrePostDelegate initDataMethodsPreHandler;
        public static XppPrePostDelegate initDataMethodsPostHandler;
        Stack<Int32> initCallStack = null;
        Stack<Int32> closeCallStack = null;
        public Form form;
        public LACCRMTestDialog element;
        xArgs xArgs;
        private static Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;
        public LACCRMTestDialog()
        {
            this.__InitFields();

            Args __dummyArgs = new Args();
            ((xArgs)__dummyArgs).name("LACCRMTestDialog");
            this.__SetupArgs(__dummyArgs);
        }

        private void __InitFields()
        {
        }


        public override Int32 handle()
        {
            return classId;
        }

        public override Int32 kernelhandle()
        {
            return classId;
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        static LACCRMTestDialog()
        {
            try
            {
                classId = PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (System.Exception ex)
            {
                throw new ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", ex);
            }
        }


        [DebuggerHidden]
        public override void init()
        {
            if (LACCRMTestDialogCoCHelper.initList.Count > 0)
            { 
                try
                {
                    if (initCallStack == null)
                    {
                        initCallStack = new Stack<Int32>();
                    }

                    initCallStack.Push(0);
                    LACCRMTestDialogCoCHelper.init(this);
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
            else
            {
                initCore();
            }
        }


        public void initCore()
        {
            XppPrePostArgs args = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::init", 13);
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);
                try
                {
                    using (ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        __InitializeExtDesign(this);
                    }

                    if (initPreHandler != null || initPostHandler != null)
                    {
                        args = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                        if (initPreHandler != null)
                        {
                            initPreHandler(args);
                        }
                    }

                    base.form().design().style(0);
                    base.init();
                    this.design().style(0);

                    if (initPostHandler != null)
                    {
                        args.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        initPostHandler(args);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::init", 13);
            }
        }


        [DebuggerHidden] 
        public override void close()
        {
            if (LACCRMTestDialogCoCHelper.closeList.Count > 0)
            { 
                try
                {
                    if (closeCallStack == null)
                    {
                        closeCallStack = new Stack<Int32>();
                    }

                    closeCallStack.Push(0);
                    LACCRMTestDialogCoCHelper.close(this);
                }
                finally
                {
                    closeCallStack.Pop();

                    if (closeCallStack.Count <= 0)
                    {
                        closeCallStack = null;
                    }
                }
            }
            else
            {
                closeCore();
            }
        }


        public void closeCore()
        {
            XppPrePostArgs args = default;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::close", 22);

                if (closePreHandler != null || closePostHandler != null)
                {
                    args = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                    if (closePreHandler != null)
                    {
                        closePreHandler(args);
                    }
                }

                base.close();

                if (closePostHandler != null)
                {
                    args.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    closePostHandler(args);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::close", 22);
            }
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        public override void __InitMember()
        {
            {
                XppPrePostArgs args = default;
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitMember", 0);

                    if (initMemberPreHandler != null || initMemberPostHandler != null)
                    {
                        args = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                        if (initMemberPreHandler != null)
                        {
                            initMemberPreHandler(args);
                        }
                    }

                    if (initMemberPostHandler != null)
                    {
                        args.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        initMemberPostHandler(args);
                    }
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitMember", 0);
                }
            }
        }


        [System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            {
                XppPrePostArgs args = default;
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitDataMethods", 0);

                    if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
                    {
                        CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACCRMTestDialog");
                    }

                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(this);
                    if (initDataMethodsPreHandler != null || initDataMethodsPostHandler != null)
                    {
                        args = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);
                        if (initDataMethodsPreHandler != null)
                        {
                            initDataMethodsPreHandler(args);
                        }
                    }

                    if (initDataMethodsPostHandler != null)
                    {
                        args.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        initDataMethodsPostHandler(args);
                    }
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitDataMethods", 0);
                }
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        internal object __Extensions
        {
            get
            {
                return ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(Dynamics.AX.Application.Forms.LACCRMTestDialog), this);
            }
        }


        private void __SetupArgs(xArgs xargs)
        {
            this.xArgs = xargs;
            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACCRMTestDialog");
            }
            this.element = this;
            this.@new(this.xArgs);
            this.form = base.form();
            this.RegisterXppILImplementation("Forms.LACCRMTestDialog");
        }


        public LACCRMTestDialog(xArgs xargs)
        {
            this.__InitFields();

            this.__SetupArgs(xargs);
        }


        internal static Form __InitializeExtDesign(FormRun formRun)
        {
            Form form;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitializeExtDesign", 21);

                form = formRun.form();

                FormBuildDesign design = form.design();
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit("xppSource://Source/LACCE\\AxForm_LACCRMTestDialog.xpp", "Dynamics.AX.Application.Forms.LACCRMTestDialog::__InitializeExtDesign", 21);
            }
            return form;
        }


        public class LACCRMTestDialogCoCHelper
        {
            public static List<LACCRMTestDialog.init_Delegate> initList = new List<LACCRMTestDialog.init_Delegate>();
            public static List<Type> initTypeList = new List<Type>();
            public static List<LACCRMTestDialog.close_Delegate> closeList = new List<LACCRMTestDialog.close_Delegate>();
            public static List<Type> closeTypeList = new List<Type>();

            [DebuggerHidden]
            public static void init(LACCRMTestDialog instance)
            {
                Stack<Int32> callStack = instance.initCallStack;
                if (callStack != null && initList != null && callStack.Count != 0)
                {
                    Int32 idx = callStack.Peek();
                    if (idx < initList.Count)
                    {
                        while (idx < initTypeList.Count)
                        {
                            if (instance.GetType().Equals(initTypeList[idx]) || instance.GetType().IsSubclassOf(initTypeList[idx]))
                            {
                                break;
                            }
                            idx = idx + 1;
                        }
                        if (idx >= initList.Count)
                        {
                            callStack.Pop();
                            callStack.Push(idx);
                        }
                        else
                        {
                            LACCRMTestDialog.init_Delegate handler = LACCRMTestDialogCoCHelper.initList[idx];
                            callStack.Pop();
                            callStack.Push(idx + 1);
                            handler(instance);
                            return;
                        }
                    }
                }
                instance.initCore();
            }

            [DebuggerHidden]
            public static void close(LACCRMTestDialog instance)
            {
                Stack<Int32> callStack = instance.closeCallStack;
                if (callStack != null && closeList != null && callStack.Count != 0)
                {
                    Int32 idx = callStack.Peek();
                    if (idx < closeList.Count)
                    {
                        while (idx < closeTypeList.Count)
                        {
                            if (instance.GetType().Equals(closeTypeList[idx]) || instance.GetType().IsSubclassOf(closeTypeList[idx]))
                            {
                                break;
                            }
                            idx = idx + 1;
                        }
                        if (idx >= closeList.Count)
                        {
                            callStack.Pop();
                            callStack.Push(idx);
                        }
                        else
                        {
                            LACCRMTestDialog.close_Delegate handler = LACCRMTestDialogCoCHelper.closeList[idx];
                            callStack.Pop();
                            callStack.Push(idx + 1);
                            handler(instance);
                            return;
                        }
                    }
                }
                instance.closeCore();
            }
        }


        public delegate void close_Delegate(LACCRMTestDialog instance);

        public delegate void init_Delegate(LACCRMTestDialog instance);
    }
}
