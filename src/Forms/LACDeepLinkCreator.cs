namespace Dynamics.AX.Application.Forms
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The LACDeepLinkCreator form, which creates deep links, CRM solution packages and QR codes.
    /// </summary>
    #pragma warning disable 2002
	[Microsoft.Dynamics.Ax.Xpp.CompilerTypeAttribute(Microsoft.Dynamics.Ax.Xpp.CompilerElementType.Form)]
    public class LACDeepLinkCreator : FormRun
    {
        /// <summary>
        /// A delegate method for the init method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        public delegate void initDelegate(LACDeepLinkCreator p0);

        /// <summary>
        /// A delegate method for the CreateCRMSolution method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter named _managedSolution.</param>
        public delegate void CreateCRMSolutionDelegate(LACDeepLinkCreator p0, bool p1);

        /// <summary>
        /// A delegate method for the getMachineName method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <returns>The string value returned by the wrapped method.</returns>
        public delegate string getMachineNameDelegate(LACDeepLinkCreator p0);

        /// <summary>
        /// A delegate method for the SetXmlAttribute method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter _xpath.</param>
        /// <param name="p2">Parameter _attributeName.</param>
        /// <param name="p3">Parameter _value.</param>
        /// <param name="p4">Parameter _xmlDocument.</param>
        public delegate void SetXmlAttributeDelegate(LACDeepLinkCreator p0, string p1, string p2, string p3, XmlDocument p4);

        /// <summary>
        /// A delegate method for the SetXmlValue method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter _xpath.</param>
        /// <param name="p2">Parameter _value.</param>
        /// <param name="p3">Parameter _xmlDocument.</param>
        public delegate void SetXmlValueDelegate(LACDeepLinkCreator p0, string p1, string p2, XmlDocument p3);

        /// <summary>
        /// A delegate method for the AddFileToArchive method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter named _filename.</param>
        /// <param name="p2">Parameter named _content.</param>
        /// <param name="p3">Parameter named _archive.</param>
        public delegate void AddFileToArchiveDelegate(LACDeepLinkCreator p0, string p1, string p2, System.IO.Compression.ZipArchive p3);

        /// <summary>
        /// A delegate method for the CreateBasicLink method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter named _menuItemName.</param>
        /// <param name="p2">Parameter named _menuItemType.</param>
        /// <param name="p3">Parameter named _addParams.</param>
        /// <returns>The string value returned by the wrapped method.</returns>
        public delegate string CreateBasicLinkDelegate(LACDeepLinkCreator p0, string p1, MenuItemType p2, bool p3);

        /// <summary>
        /// A delegate method for the GenerateAndSendQRCode method.
        /// </summary>
        /// <param name="p0">The hosting instance.</param>
        /// <param name="p1">Parameter named _name.</param>
        /// <param name="p2">Parameter named _data.</param>
        public delegate void GenerateAndSendQRCodeDelegate(LACDeepLinkCreator p0, string p1, string p2);

        /// <summary>
        /// A class for encapsulating wrapped and chained methods attached through eventing and extensions.
        /// </summary>
        public class LACDeepLinkCreatorCoCHelper
        {            
            /// <summary>
            /// A list of COC wrappers for init.
            /// </summary>
            public static List<LACDeepLinkCreator.initDelegate> initList = new List<LACDeepLinkCreator.initDelegate>();

            /// <summary>
            /// A list of COC driver types for init.
            /// </summary>
            public static List<System.Type> initTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for CreateCRMSolution.
            /// </summary>
            public static List<LACDeepLinkCreator.CreateCRMSolutionDelegate> CreateCRMSolutionList = new List<LACDeepLinkCreator.CreateCRMSolutionDelegate>();

            /// <summary>
            /// A list of COC driver types for CreateCRMSolution.
            /// </summary>
            public static List<System.Type> CreateCRMSolutionTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for getMachineName.
            /// </summary>
            public static List<LACDeepLinkCreator.getMachineNameDelegate> getMachineNameList = new List<LACDeepLinkCreator.getMachineNameDelegate>();

            /// <summary>
            /// A list of COC driver types for getMachineName.
            /// </summary>
            public static List<System.Type> getMachineNameTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for SetXmlAttribute.
            /// </summary>
            public static List<LACDeepLinkCreator.SetXmlAttributeDelegate> SetXmlAttributeList = new List<LACDeepLinkCreator.SetXmlAttributeDelegate>();

            /// <summary>
            /// A list of COC driver types for SetXmlAttribute.
            /// </summary>
            public static List<System.Type> SetXmlAttributeTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for SetXmlValue.
            /// </summary>
            public static List<LACDeepLinkCreator.SetXmlValueDelegate> SetXmlValueList = new List<LACDeepLinkCreator.SetXmlValueDelegate>();

            /// <summary>
            /// A list of COC driver types for SetXmlValue.
            /// </summary>
            public static List<System.Type> SetXmlValueTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for AddFileToArchive.
            /// </summary>
            public static List<LACDeepLinkCreator.AddFileToArchiveDelegate> AddFileToArchiveList = new List<LACDeepLinkCreator.AddFileToArchiveDelegate>();

            /// <summary>
            /// A list of COC driver types for AddFileToArchive.
            /// </summary>
            public static List<System.Type> AddFileToArchiveTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for CreateBasicLink.
            /// </summary>
            public static List<LACDeepLinkCreator.CreateBasicLinkDelegate> CreateBasicLinkList = new List<LACDeepLinkCreator.CreateBasicLinkDelegate>();

            /// <summary>
            /// A list of COC driver types for CreateBasicLink.
            /// </summary>
            public static List<System.Type> CreateBasicLinkTypeList = new List<System.Type>();

            /// <summary>
            /// A list of COC wrappers for GenerateAndSendQRCode.
            /// </summary>
            public static List<LACDeepLinkCreator.GenerateAndSendQRCodeDelegate> GenerateAndSendQRCodeList = new List<LACDeepLinkCreator.GenerateAndSendQRCodeDelegate>();

            /// <summary>
            /// A list of COC driver types for GenerateAndSendQRCode.
            /// </summary>
            public static List<System.Type> GenerateAndSendQRCodeTypeList = new List<System.Type>();

            /// <summary>
            /// The method wrapper for init.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void init(LACDeepLinkCreator instance)
            {
                System.Collections.Generic.Stack<int> stack = instance.initStack;
                if (stack != null)
                {
                    if (initList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < initList.Count)
                        {
                            while (index < initTypeList.Count && (!instance.GetType().Equals(initTypeList[index]) && !instance.GetType().IsSubclassOf(initTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= initList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.initDelegate handler = initList[index];
                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance);
                                return;
                            }
                        }
                    }
                }

                instance.initBase();
            }

            /// <summary>
            /// The method wrapper for CreateCRMSolution.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_managedSolution">Whether the solution is a managed solution.</param>
            /// <param name="_managedSolution_p">Whether the default value of _managedSolution is used.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void CreateCRMSolution(LACDeepLinkCreator instance, bool _managedSolution, bool _managedSolution_p)
            {
                System.Collections.Generic.Stack<int> stack = instance.CreateCRMSolutionStack;
                if (stack != null)
                {
                    if (CreateCRMSolutionList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < CreateCRMSolutionList.Count)
                        {
                            while (index < CreateCRMSolutionTypeList.Count && (!instance.GetType().Equals(CreateCRMSolutionTypeList[index]) && !instance.GetType().IsSubclassOf(CreateCRMSolutionTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= CreateCRMSolutionList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.CreateCRMSolutionDelegate handler = CreateCRMSolutionList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance, _managedSolution);
                                return;
                            }
                        }
                    }
                }

                instance.CreateCRMSolutionBase(_managedSolution, _managedSolution_p);
            }

            /// <summary>
            /// The method wrapper for getMachineName.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <returns>The machine name.</returns>
            [System.Diagnostics.DebuggerHidden]
            public static string getMachineName(LACDeepLinkCreator instance)
            {
                System.Collections.Generic.Stack<int> stack = instance.getMachineNameStack;
                if (stack != null)
                {
                    if (getMachineNameList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < getMachineNameList.Count)
                        {
                            while (index < getMachineNameTypeList.Count && (!instance.GetType().Equals(getMachineNameTypeList[index]) && !instance.GetType().IsSubclassOf(getMachineNameTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= getMachineNameList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.getMachineNameDelegate handler = getMachineNameList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                return handler(instance);
                            }
                        }
                    }
                }

                return instance.getMachineNameBase();
            }

            /// <summary>
            /// The method wrapper for SetXmlAttribute.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_xpath">The XPath of the nodes.</param>
            /// <param name="_attributeName">The name of the attribute.</param>
            /// <param name="_value">The value to set.</param>
            /// <param name="_xmlDocument">The XML document.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void SetXmlAttribute(LACDeepLinkCreator instance, string _xpath, string _attributeName, string _value, XmlDocument _xmlDocument)
            {
                System.Collections.Generic.Stack<int> stack = instance.SetXmlAttributeStack;
                if (stack != null)
                {
                    if (SetXmlAttributeList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < SetXmlAttributeList.Count)
                        {
                            while (index < SetXmlAttributeTypeList.Count && (!instance.GetType().Equals(SetXmlAttributeTypeList[index]) && !instance.GetType().IsSubclassOf(SetXmlAttributeTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= SetXmlAttributeList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.SetXmlAttributeDelegate handler = SetXmlAttributeList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance, _xpath, _attributeName, _value, _xmlDocument);
                                return;
                            }
                        }
                    }
                }

                instance.SetXmlAttributeBase(_xpath, _attributeName, _value, _xmlDocument);
            }

            /// <summary>
            /// The method wrapper for SetXmlValue.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_xpath">The XPath of the nodes.</param>
            /// <param name="_value">The value to set.</param>
            /// <param name="_xmlDocument">The XML document.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void SetXmlValue(LACDeepLinkCreator instance, string _xpath, string _value, XmlDocument _xmlDocument)
            {
                System.Collections.Generic.Stack<int> stack = instance.SetXmlValueStack;
                if (stack != null)
                {
                    if (SetXmlValueList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < SetXmlValueList.Count)
                        {
                            while (index < SetXmlValueTypeList.Count && (!instance.GetType().Equals(SetXmlValueTypeList[index]) && !instance.GetType().IsSubclassOf(SetXmlValueTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= SetXmlValueList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.SetXmlValueDelegate handler = SetXmlValueList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance, _xpath, _value, _xmlDocument);
                                return;
                            }
                        }
                    }
                }

                instance.SetXmlValueBase(_xpath, _value, _xmlDocument);
            }

            /// <summary>
            /// The method wrapper for AddFileToArchive.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_filename">The name of the archive entry.</param>
            /// <param name="_content">The content of the archive entry.</param>
            /// <param name="_archive">The archive.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void AddFileToArchive(LACDeepLinkCreator instance, string _filename, string _content, System.IO.Compression.ZipArchive _archive)
            {
                System.Collections.Generic.Stack<int> stack = instance.AddFileToArchiveStack;
                if (stack != null)
                {
                    if (AddFileToArchiveList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < AddFileToArchiveList.Count)
                        {
                            while (index < AddFileToArchiveTypeList.Count && (!instance.GetType().Equals(AddFileToArchiveTypeList[index]) && !instance.GetType().IsSubclassOf(AddFileToArchiveTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= AddFileToArchiveList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.AddFileToArchiveDelegate handler = AddFileToArchiveList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance, _filename, _content, _archive);
                                return;
                            }
                        }
                    }
                }

                instance.AddFileToArchiveBase(_filename, _content, _archive);
            }

            /// <summary>
            /// The method wrapper for CreateBasicLink.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_menuItemName">The name of the menu item.</param>
            /// <param name="_menuItemType">The type of the menu item.</param>
            /// <param name="_addParams">Whether the query parameters are added.</param>
            /// <param name="_addParams_p">Whether the default value of _addParams is used.</param>
            /// <returns>The link.</returns>
            [System.Diagnostics.DebuggerHidden]
            public static string CreateBasicLink(LACDeepLinkCreator instance, string _menuItemName, MenuItemType _menuItemType, bool _addParams, bool _addParams_p)
            {
                System.Collections.Generic.Stack<int> stack = instance.CreateBasicLinkStack;
                if (stack != null)
                {
                    if (CreateBasicLinkList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < CreateBasicLinkList.Count)
                        {
                            while (index < CreateBasicLinkTypeList.Count && (!instance.GetType().Equals(CreateBasicLinkTypeList[index]) && !instance.GetType().IsSubclassOf(CreateBasicLinkTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= CreateBasicLinkList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.CreateBasicLinkDelegate handler = CreateBasicLinkList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                return handler(instance, _menuItemName, _menuItemType, _addParams);
                            }
                        }
                    }
                }

                return instance.CreateBasicLinkBase(_menuItemName, _menuItemType, _addParams, _addParams_p);
            }

            /// <summary>
            /// The method wrapper for GenerateAndSendQRCode.
            /// </summary>
            /// <param name="instance">The instance to wrap/chain on.</param>
            /// <param name="_name">The file name of the image.</param>
            /// <param name="_data">The data to encode.</param>
            [System.Diagnostics.DebuggerHidden]
            public static void GenerateAndSendQRCode(LACDeepLinkCreator instance, string _name, string _data)
            {
                System.Collections.Generic.Stack<int> stack = instance.GenerateAndSendQRCodeStack;
                if (stack != null)
                {
                    if (GenerateAndSendQRCodeList != null && stack.Count != 0)
                    {
                        int index = stack.Peek();

                        // Check if index is past boundary
                        if (index < GenerateAndSendQRCodeList.Count)
                        {
                            while (index < GenerateAndSendQRCodeTypeList.Count && (!instance.GetType().Equals(GenerateAndSendQRCodeTypeList[index]) && !instance.GetType().IsSubclassOf(GenerateAndSendQRCodeTypeList[index])))
                            {
                                ++index;
                            }

                            if (index >= GenerateAndSendQRCodeList.Count)
                            {
                                stack.Pop();
                                stack.Push(index);
                            }
                            else
                            {
                                LACDeepLinkCreator.GenerateAndSendQRCodeDelegate handler = GenerateAndSendQRCodeList[index];

                                stack.Pop();
                                stack.Push(index + 1);
                                handler(instance, _name, _data);
                                return;
                            }
                        }
                    }
                }

                instance.GenerateAndSendQRCodeBase(_name, _data);
            }
        }

        #region XppDebugger Extension Members
        /// <summary>
        /// A container for extensions of this instance. Needed for deserialization to work.
        /// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        internal object __Extensions { get { return Microsoft.Dynamics.Ax.Xpp.ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACDeepLinkCreator), this); } }
		#endregion

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static readonly int kernelClassId;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        static LACDeepLinkCreator()
        {
            try
            {
                kernelClassId = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (System.Exception exception)
            {
                throw new System.ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", exception);
            }
        }

        public override int handle()
        {
            return kernelClassId;
        }

        public override int kernelhandle()
        {
            return kernelClassId;
        }

		#region XppDebugger Extension Members
        /// <summary>
        /// A delegate field for the pre event handler method for the init method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_init;

        /// <summary>
        /// A delegate field for the post event handler method for the init method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_init;

        /// <summary>
        /// A delegate field for the pre event handler method for the CreateCRMSolution method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_CreateCRMSolution;

        /// <summary>
        /// A delegate field for the post event handler method for the CreateCRMSolution method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_CreateCRMSolution;

        /// <summary>
        /// A delegate field for the pre event handler method for the getMachineName method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_getMachineName;

        /// <summary>
        /// A delegate field for the post event handler method for the getMachineName method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_getMachineName;

        /// <summary>
        /// A delegate field for the pre event handler method for the SetXmlAttribute method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_SetXmlAttribute;

        /// <summary>
        /// A delegate field for the post event handler method for the SetXmlAttribute method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_SetXmlAttribute;

        /// <summary>
        /// A delegate field for the pre event handler method for the SetXmlValue method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_SetXmlValue;

        /// <summary>
        /// A delegate field for the post event handler method for the SetXmlValue method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_SetXmlValue;

        /// <summary>
        /// A delegate field for the pre event handler method for the AddFileToArchive method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_AddFileToArchive;

        /// <summary>
        /// A delegate field for the post event handler method for the AddFileToArchive method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_AddFileToArchive;

        /// <summary>
        /// A delegate field for the pre event handler method for the CreateBasicLink method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_CreateBasicLink;

        /// <summary>
        /// A delegate field for the post event handler method for the CreateBasicLink method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_CreateBasicLink;

        /// <summary>
        /// A delegate field for the pre event handler method for the GenerateAndSendQRCode method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre_GenerateAndSendQRCode;

        /// <summary>
        /// A delegate field for the post event handler method for the GenerateAndSendQRCode method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost_GenerateAndSendQRCode;

        /// <summary>
        /// A delegate field for the pre event handler method for the __InitMember method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre___InitMember;

        /// <summary>
        /// A delegate field for the post event handler method for the __InitMember method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost___InitMember;

        /// <summary>
        /// A delegate field for the pre event handler method for the __InitDataMethods method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPre___InitDataMethods;

        /// <summary>
        /// A delegate field for the post event handler method for the __InitDataMethods method.
        /// </summary>
		public static Microsoft.Dynamics.Ax.Xpp.XppPrePostDelegate XppPost___InitDataMethods;
		#endregion

        /// <summary>
        /// The action the form was called from.
        /// </summary>
        public LACDeepLinkAction callingAction;

        /// <summary>
        /// The form of this instance.
        /// </summary>
        public Form form;

        /// <summary>
        /// The form run element of this instance.
        /// </summary>
        public LACDeepLinkCreator element;

        private xArgs xArgs;

        /// <summary>
        /// A delegate for registering class methods for DataSet data methods
        /// </summary>
        private static Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> initStack = null;

        /// <summary>
        /// FormWrapper method for init.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
		public override void init()
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.initList.Count > 0)
            {
                try
                {
                    this.initStack = this.initStack ?? new Stack<int>();
                    this.initStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.init(this);
                }
                finally
                {
                    this.initStack.Pop();
                    if (this.initStack.Count <= 0)
                    {
                        this.initStack = null;
                    }
                }
            }
            else
            {
                this.initBase();
            }
        }

        /// <summary>
        /// Initializes the form and records the calling action.
        /// </summary>
        public void initBase()
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);
            try
            {
                using (Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                {
                    __InitializeExtDesign(this);
                }

                if (XppPre_init != null || XppPost_init != null)
                {
                    __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                    if (XppPre_init != null)
                    {
                        XppPre_init(__xppPrePostArgs);
                    }
                }

                base.init();

                // Record which action we are called from on initialization
                this.callingAction = LACDeepLinkAction.Undefined;
                if (this.args() != null && this.args().parmEnumType() == Global.enumName2Id("LACDeepLinkAction"))
                {
                    this.callingAction = (LACDeepLinkAction)Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToInt(this.args().parmEnum());
                }

                if (XppPost_init != null)
                {
                    __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                    XppPost_init(__xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft.Dynamics.Ax.Xpp.ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> CreateCRMSolutionStack = null;

        /// <summary>
        /// FormWrapper method for CreateCRMSolution.
        /// </summary>
		[Microsoft.Dynamics.Ax.Xpp.OptionalParameterGeneratedMethodAttribute, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Diagnostics.DebuggerHidden]
        public virtual void CreateCRMSolution([System.Runtime.InteropServices.In] bool _managedSolution, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool _managedSolution_p)
        {
            if (_managedSolution_p)
            {
                _managedSolution = false;
            }

            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.CreateCRMSolutionList.Count > 0)
            {
                try
                {
                    this.CreateCRMSolutionStack = this.CreateCRMSolutionStack ?? new Stack<int>();
                    this.CreateCRMSolutionStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.CreateCRMSolution(this, _managedSolution, _managedSolution_p);
                }
                finally
                {
                    this.CreateCRMSolutionStack.Pop();
                    if (this.CreateCRMSolutionStack.Count <= 0)
                    {
                        this.CreateCRMSolutionStack = null;
                    }
                }
            }
            else
            {
                this.CreateCRMSolutionBase(_managedSolution, _managedSolution_p);
            }
        }

        /// <summary>
        /// This method processes the CRM solution file and then offers it for download.
        /// </summary>
        /// <param name="_managedSolution">
        /// Whether the solution is a managed solution.
        /// </param>
        /// <param name="_managedSolution_p">
        /// Whether the default value of _managedSolution is used.
        /// </param>
        public void CreateCRMSolutionBase([System.Runtime.InteropServices.In] bool _managedSolution, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool _managedSolution_p)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_CreateCRMSolution != null || XppPost_CreateCRMSolution != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_CreateCRMSolution != null)
                {
                    __xppPrePostArgs.addArg("_managedSolution", _managedSolution);
                    XppPre_CreateCRMSolution(__xppPrePostArgs);
                    _managedSolution = Microsoft.Dynamics.Ax.Xpp.CastHelper.ToBoolean(__xppPrePostArgs.getArg("_managedSolution"));
                }
            }

            System.IO.MemoryStream           zipMemoryStream;
            System.IO.Compression.ZipArchive zipArchive;
            resourceNode       solutionXMLRn;
            XmlDocument        solutionXMLDoc;
            resourceNode       customizationsXMLRn;
            XmlDocument        customizationsXMLDoc;
            resourceNode       contentTypesXMLRn;
            object[]           solutionXMLResource, customizationsXMLResource, contentTypesXMLResource;
            string             xmlString;
            string             machineName = this.getMachineName();
            string             uri         = this.CreateBasicLink("LACDeepLinkRelease", MenuItemType.Display, false, false);

            // Load and modify xml content
            solutionXMLRn            = SysResource.getResourceNode("LACCRMSolutionFile");
            solutionXMLResource      = SysResource.getResourceNodeData(solutionXMLRn);
            xmlString                = Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.qpeek(solutionXMLResource, 1)), "XML");
            solutionXMLDoc           = XmlDocument.newXml(xmlString);
            this.SetXmlValue("/ImportExportXml/SolutionManifest/UniqueName", Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.strfmt("Lasernet_CRM_%1_%2_%3", new object[] { machineName, Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.curext(), _managedSolution ? "Managed" : "Unmanaged" }), solutionXMLDoc);
            this.SetXmlAttribute("/ImportExportXml/SolutionManifest/LocalizedNames/LocalizedName", "description", Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.strfmt("Lasernet for %1 (%2)", new object[] { machineName, Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.curext() }), solutionXMLDoc);
            this.SetXmlValue("/ImportExportXml/SolutionManifest/Managed", _managedSolution ? "1" : "0", solutionXMLDoc);

            customizationsXMLRn      = SysResource.getResourceNode("LACCRMCustomizationsFile");
            customizationsXMLResource = SysResource.getResourceNodeData(customizationsXMLRn);
            xmlString                = Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.qpeek(customizationsXMLResource, 1)), "XML");
            customizationsXMLDoc     = XmlDocument.newXml(xmlString);
            this.SetXmlAttribute("/ImportExportXml/RibbonDiffXml/CommandDefinitions/CommandDefinition/Actions/Url", "Address", uri, customizationsXMLDoc);

            contentTypesXMLRn        = SysResource.getResourceNode("LACCRMContentTypesFile");
            contentTypesXMLResource  = SysResource.getResourceNodeData(contentTypesXMLRn);
            xmlString                = Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.qpeek(contentTypesXMLResource, 1)), "XML");

            zipMemoryStream     = new System.IO.MemoryStream();
            try
            {
                zipArchive = new System.IO.Compression.ZipArchive(zipMemoryStream, System.IO.Compression.ZipArchiveMode.Create, true);
                try
                {
                    this.AddFileToArchive(solutionXMLRn.filename(), solutionXMLDoc.xml(), zipArchive);
                    this.AddFileToArchive(customizationsXMLRn.filename(), customizationsXMLDoc.xml(), zipArchive);
                    this.AddFileToArchive(contentTypesXMLRn.filename(), xmlString, zipArchive);
                }
                finally
                {
                    zipArchive.Dispose();
                    zipArchive = null;
                }
                zipMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                File.SendFileToUser(zipMemoryStream, "Lasernet_CRM_Solution.zip");
            }
            finally
            {
                zipMemoryStream.Dispose();
                zipMemoryStream = null;
            }

            if (XppPost_CreateCRMSolution != null)
            {
                __xppPrePostArgs.setArg("_managedSolution", _managedSolution);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost_CreateCRMSolution(__xppPrePostArgs);
            }
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> getMachineNameStack = null;

        /// <summary>
        /// FormWrapper method for getMachineName.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
        public virtual string getMachineName()
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.getMachineNameList.Count > 0)
            {
                try
                {
                    this.getMachineNameStack = this.getMachineNameStack ?? new Stack<int>();
                    this.getMachineNameStack.Push(0);
                    return LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.getMachineName(this);
                }
                finally
                {
                    this.getMachineNameStack.Pop();
                    if (this.getMachineNameStack.Count <= 0)
                    {
                        this.getMachineNameStack = null;
                    }
                }
            }
            else
            {
                return this.getMachineNameBase();
            }
        }

        /// <summary>
        /// Gets the name of the AOS server of the current session.
        /// </summary>
        /// <returns>The server name.</returns>
        public string getMachineNameBase()
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_getMachineName != null || XppPost_getMachineName != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_getMachineName != null)
                {
                    XppPre_getMachineName(__xppPrePostArgs);
                }

            }

            string retVal;
            string             vm;
            int                separatorPosition;
            string             aosservername;
            SysClientSessions  _SysClientSessions = new SysClientSessions();
            SysServerSessions  _SysServerSessions = new SysServerSessions();
            Microsoft.Dynamics.Ax.Xpp.FieldList aggregationFields = new Microsoft.Dynamics.Ax.Xpp.FieldList();

            _SysServerSessions.Find(_SysServerSessions.__tablehandle());
            aggregationFields.Add(SysServerSessions.__k_AOSId_ID, 0);
            _SysServerSessions.AggregationList(aggregationFields);
            _SysClientSessions.Join(2, _SysServerSessions, _SysClientSessions.__tablehandle());

            Microsoft.Dynamics.Ax.Xpp.binNode sessionCondition = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newBinNode(
                Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newFieldExpr(_SysClientSessions, SysClientSessions.__k_SessionId_ID),
                new Microsoft.Dynamics.Ax.Xpp.valueNode(Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.sessionid()),
                18);
            Microsoft.Dynamics.Ax.Xpp.binNode serverCondition = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newBinNode(
                Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newFieldExpr(_SysClientSessions, SysClientSessions.__k_ServerId_ID),
                Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newFieldExpr(_SysServerSessions, SysServerSessions.__k_ServerId_ID),
                18);
            Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.Where(Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.newBinNode(sessionCondition, serverCondition, 13), _SysClientSessions);
            _SysServerSessions.EndFind();

            vm                = _SysServerSessions.AOSId;
            separatorPosition = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.StrFind(vm, ":", 1, Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.Strlen(vm));
            aosservername     = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.Substr(vm, separatorPosition + 1, Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.Strlen(vm));
            retVal = aosservername;

            if (XppPost_getMachineName != null)
            {
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                __xppPrePostArgs.setReturnValue(retVal);
                XppPost_getMachineName(__xppPrePostArgs);
                retVal = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getReturnValue());
            }

            return retVal;
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> SetXmlAttributeStack = null;

        /// <summary>
        /// FormWrapper method for SetXmlAttribute.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
        public virtual void SetXmlAttribute([System.Runtime.InteropServices.In] string _xpath, [System.Runtime.InteropServices.In] string _attributeName, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] XmlDocument _xmlDocument)
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.SetXmlAttributeList.Count > 0)
            {
                try
                {
                    this.SetXmlAttributeStack = this.SetXmlAttributeStack ?? new Stack<int>();
                    this.SetXmlAttributeStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.SetXmlAttribute(this, _xpath, _attributeName, _value, _xmlDocument);
                }
                finally
                {
                    this.SetXmlAttributeStack.Pop();
                    if (this.SetXmlAttributeStack.Count <= 0)
                    {
                        this.SetXmlAttributeStack = null;
                    }
                }
            }
            else
            {
                this.SetXmlAttributeBase(_xpath, _attributeName, _value, _xmlDocument);
            }
        }

        /// <summary>
        /// Sets an attribute on all nodes matching the XPath.
        /// </summary>
        /// <param name="_xpath">The XPath of the nodes.</param>
        /// <param name="_attributeName">The name of the attribute.</param>
        /// <param name="_value">The value to set.</param>
        /// <param name="_xmlDocument">The XML document.</param>
        public void SetXmlAttributeBase([System.Runtime.InteropServices.In] string _xpath, [System.Runtime.InteropServices.In] string _attributeName, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] XmlDocument _xmlDocument)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_SetXmlAttribute != null || XppPost_SetXmlAttribute != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_SetXmlAttribute != null)
                {
                    __xppPrePostArgs.addArg("_xpath", _xpath);
                    __xppPrePostArgs.addArg("_attributeName", _attributeName);
                    __xppPrePostArgs.addArg("_value", _value);
                    __xppPrePostArgs.addArg("_xmlDocument", _xmlDocument);
                    XppPre_SetXmlAttribute(__xppPrePostArgs);
                    _xpath = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_xpath"));
                    _attributeName = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_attributeName"));
                    _value = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_value"));
                    _xmlDocument = (XmlDocument)__xppPrePostArgs.getArg("_xmlDocument");
                }

            }

            XmlNodeList                xmlNodeList;
            xMLNodeListIterator        xMLNodeListIterator;
            XmlNode                    xmlNode;
            XmlAttribute               xmlAttribute;
            xmlNodeList    = _xmlDocument.selectNodes(_xpath);

            if (xmlNodeList != null)
            {
                xMLNodeListIterator = new xMLNodeListIterator(xmlNodeList);
                while (xMLNodeListIterator.moreValues())
                {
                    if (xMLNodeListIterator.value() != null)
                    {
                        xmlNode             = xMLNodeListIterator.value();
                        xmlAttribute        = (XmlAttribute)xmlNode.attributes().getNamedItem(_attributeName);
                        xmlAttribute.value(_value);
                    }
                    xMLNodeListIterator.next();
                }
            }

            if (XppPost_SetXmlAttribute != null)
            {
                __xppPrePostArgs.setArg("_xpath", _xpath);
                __xppPrePostArgs.setArg("_attributeName", _attributeName);
                __xppPrePostArgs.setArg("_value", _value);
                __xppPrePostArgs.setArg("_xmlDocument", _xmlDocument);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost_SetXmlAttribute(__xppPrePostArgs);
            }
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> SetXmlValueStack = null;

        /// <summary>
        /// FormWrapper method for SetXmlValue.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
        public virtual void SetXmlValue([System.Runtime.InteropServices.In] string _xpath, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] XmlDocument _xmlDocument)
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.SetXmlValueList.Count > 0)
            {
                try
                {
                    this.SetXmlValueStack = this.SetXmlValueStack ?? new Stack<int>();
                    this.SetXmlValueStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.SetXmlValue(this, _xpath, _value, _xmlDocument);
                }
                finally
                {
                    this.SetXmlValueStack.Pop();
                    if (this.SetXmlValueStack.Count <= 0)
                    {
                        this.SetXmlValueStack = null;
                    }
                }
            }
            else
            {
                this.SetXmlValueBase(_xpath, _value, _xmlDocument);
            }
        }

        /// <summary>
        /// Sets the inner text of all nodes matching the XPath.
        /// </summary>
        /// <param name="_xpath">The XPath of the nodes.</param>
        /// <param name="_value">The value to set.</param>
        /// <param name="_xmlDocument">The XML document.</param>
        public void SetXmlValueBase([System.Runtime.InteropServices.In] string _xpath, [System.Runtime.InteropServices.In] string _value, [System.Runtime.InteropServices.In] XmlDocument _xmlDocument)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_SetXmlValue != null || XppPost_SetXmlValue != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_SetXmlValue != null)
                {
                    __xppPrePostArgs.addArg("_xpath", _xpath);
                    __xppPrePostArgs.addArg("_value", _value);
                    __xppPrePostArgs.addArg("_xmlDocument", _xmlDocument);
                    XppPre_SetXmlValue(__xppPrePostArgs);
                    _xpath = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_xpath"));
                    _value = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_value"));
                    _xmlDocument = (XmlDocument)__xppPrePostArgs.getArg("_xmlDocument");
                }

            }

            XmlNodeList xmlNodeList;
            xMLNodeListIterator xMLNodeListIterator;
            XmlNode xmlNode;
            xmlNodeList = _xmlDocument.selectNodes(_xpath);

            if (xmlNodeList != null)
            {
                xMLNodeListIterator = new xMLNodeListIterator(xmlNodeList);
                while (xMLNodeListIterator.moreValues())
                {
                    if (xMLNodeListIterator.value() != null)
                    {
                        xmlNode             = xMLNodeListIterator.value();
                        xmlNode.innerText(_value);
                    }
                    xMLNodeListIterator.next();
                }
            }

            if (XppPost_SetXmlValue != null)
            {
                __xppPrePostArgs.setArg("_xpath", _xpath);
                __xppPrePostArgs.setArg("_value", _value);
                __xppPrePostArgs.setArg("_xmlDocument", _xmlDocument);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost_SetXmlValue(__xppPrePostArgs);
            }
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> AddFileToArchiveStack = null;

        /// <summary>
        /// FormWrapper method for AddFileToArchive.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
        public virtual void AddFileToArchive([System.Runtime.InteropServices.In] string _filename, [System.Runtime.InteropServices.In] string _content, [System.Runtime.InteropServices.In] System.IO.Compression.ZipArchive _archive)
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.AddFileToArchiveList.Count > 0)
            {
                try
                {
                    this.AddFileToArchiveStack = this.AddFileToArchiveStack ?? new Stack<int>();
                    this.AddFileToArchiveStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.AddFileToArchive(this, _filename, _content, _archive);
                }
                finally
                {
                    this.AddFileToArchiveStack.Pop();
                    if (this.AddFileToArchiveStack.Count <= 0)
                    {
                        this.AddFileToArchiveStack = null;
                    }
                }
            }
            else
            {
                this.AddFileToArchiveBase(_filename, _content, _archive);
            }
        }

        /// <summary>
        /// Writes a text entry into the archive.
        /// </summary>
        /// <param name="_filename">The name of the archive entry.</param>
        /// <param name="_content">The content of the archive entry.</param>
        /// <param name="_archive">The archive.</param>
        public void AddFileToArchiveBase([System.Runtime.InteropServices.In] string _filename, [System.Runtime.InteropServices.In] string _content, [System.Runtime.InteropServices.In] System.IO.Compression.ZipArchive _archive)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_AddFileToArchive != null || XppPost_AddFileToArchive != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_AddFileToArchive != null)
                {
                    __xppPrePostArgs.addArg("_filename", _filename);
                    __xppPrePostArgs.addArg("_content", _content);
                    __xppPrePostArgs.addArg("_archive", _archive);
                    XppPre_AddFileToArchive(__xppPrePostArgs);
                    _filename = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_filename"));
                    _content = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_content"));
                    _archive = (System.IO.Compression.ZipArchive)__xppPrePostArgs.getArg("_archive");
                }

            }

            System.IO.Compression.ZipArchiveEntry entry;
            System.IO.Stream stream;
            System.IO.StreamWriter writer;
            entry = _archive.CreateEntry(_filename);
            stream = entry.Open();
            try
            {
                writer = new System.IO.StreamWriter(stream);
                try
                {
                    writer.Write(_content);
                }
                finally
                {
                    writer.Dispose();
                    writer = null;
                }
            }
            finally
            {
                stream.Dispose();
                stream = null;
            }

            if (XppPost_AddFileToArchive != null)
            {
                __xppPrePostArgs.setArg("_filename", _filename);
                __xppPrePostArgs.setArg("_content", _content);
                __xppPrePostArgs.setArg("_archive", _archive);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost_AddFileToArchive(__xppPrePostArgs);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> CreateBasicLinkStack = null;

        /// <summary>
        /// FormWrapper method for CreateBasicLink.
        /// </summary>
		[Microsoft.Dynamics.Ax.Xpp.OptionalParameterGeneratedMethodAttribute, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Diagnostics.DebuggerHidden]
        public virtual string CreateBasicLink([System.Runtime.InteropServices.In] string _menuItemName, [System.Runtime.InteropServices.In] MenuItemType _menuItemType, [System.Runtime.InteropServices.In] bool _addParams, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool _addParams_p)
        {
            if (_addParams_p)
            {
                _addParams = true;
            }

            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.CreateBasicLinkList.Count > 0)
            {
                try
                {
                    this.CreateBasicLinkStack = this.CreateBasicLinkStack ?? new Stack<int>();
                    this.CreateBasicLinkStack.Push(0);
                    return LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.CreateBasicLink(this, _menuItemName, _menuItemType, _addParams, _addParams_p);
                }
                finally
                {
                    this.CreateBasicLinkStack.Pop();
                    if (this.CreateBasicLinkStack.Count <= 0)
                    {
                        this.CreateBasicLinkStack = null;
                    }
                }
            }
            else
            {
                return this.CreateBasicLinkBase(_menuItemName, _menuItemType, _addParams, _addParams_p);
            }
        }

        /// <summary>
        /// Creates a deep link to the given menu item.
        /// </summary>
        /// <param name="_menuItemName">The name of the menu item.</param>
        /// <param name="_menuItemType">The type of the menu item.</param>
        /// <param name="_addParams">Whether the query parameters are added.</param>
        /// <param name="_addParams_p">Whether the default value of _addParams is used.</param>
        /// <returns>The link.</returns>
        [Microsoft.Dynamics.Ax.Xpp.OptionalParameterGeneratedMethodAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string CreateBasicLinkBase([System.Runtime.InteropServices.In] string _menuItemName, [System.Runtime.InteropServices.In] MenuItemType _menuItemType, [System.Runtime.InteropServices.In] bool _addParams, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool _addParams_p)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_CreateBasicLink != null || XppPost_CreateBasicLink != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_CreateBasicLink != null)
                {
                    __xppPrePostArgs.addArg("_menuItemName", Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(_menuItemName, "MenuItemName"));
                    __xppPrePostArgs.addArg("_menuItemType", _menuItemType);
                    __xppPrePostArgs.addArg("_addParams", _addParams);
                    XppPre_CreateBasicLink(__xppPrePostArgs);
                    _menuItemName = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_menuItemName"));
                    _menuItemType = (MenuItemType)Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToInt(__xppPrePostArgs.getArg("_menuItemType"));
                    _addParams = Microsoft.Dynamics.Ax.Xpp.CastHelper.ToBoolean(__xppPrePostArgs.getArg("_addParams"));
                }

            }

            string retVal;
            System.Uri serviceUrl        = Microsoft.Dynamics.Client.ServerForm.Contexts.SessionContext.Current.RequestUrl;
            Microsoft.Dynamics.AX.Framework.Utilities.UrlHelper.UrlGenerator lacUrlGen = new Microsoft.Dynamics.AX.Framework.Utilities.UrlHelper.UrlGenerator();
            _menuItemName                = Microsoft.Dynamics.Ax.Xpp.EdtHelper.GetEdtStringTruncated(_menuItemName, "MenuItemName");
            lacUrlGen.EncryptRequestQuery = false;
            lacUrlGen.HostUrl            = serviceUrl.GetLeftPart(System.UriPartial.Path);
            lacUrlGen.Company            = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.curext();
            lacUrlGen.Partition          = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.getcurrenttenant();
            lacUrlGen.MenuItemName       = _menuItemName;
            lacUrlGen.MenuItemType       = _menuItemType;
            string link                  = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}&limitednav=true", lacUrlGen.GenerateFullUrl().AbsoluteUri);

            if (_addParams)
            {
                string recordQuery    = "orgname=AdventureWorksCycle&userlcid=1033&orglcid=1033&type=1&typename=quote&id=F90A4A0E-2F07-E811-A835-000D3A2A343E";
                string encodedQuery      = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}={1}", System.Web.HttpUtility.UrlEncode("q"), System.Web.HttpUtility.UrlEncode(recordQuery));
                retVal                   = Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions.strfmt("%1&%2", new object[] { link, encodedQuery });
            }
            else
            {
                retVal                   = link;
            }

            if (XppPost_CreateBasicLink != null)
            {
                __xppPrePostArgs.setArg("_menuItemName", _menuItemName);
                __xppPrePostArgs.setArg("_menuItemType", _menuItemType);
                __xppPrePostArgs.setArg("_addParams", _addParams);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                __xppPrePostArgs.setReturnValue(retVal);
                XppPost_CreateBasicLink(__xppPrePostArgs);
                retVal = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getReturnValue());
            }

            return retVal;
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Stack<int> GenerateAndSendQRCodeStack = null;

        /// <summary>
        /// FormWrapper method for GenerateAndSendQRCode.
        /// </summary>
		[System.Diagnostics.DebuggerHidden]
        public virtual void GenerateAndSendQRCode([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _data)
        {
            if (LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.GenerateAndSendQRCodeList.Count > 0)
            {
                try
                {
                    this.GenerateAndSendQRCodeStack = this.GenerateAndSendQRCodeStack ?? new Stack<int>();
                    this.GenerateAndSendQRCodeStack.Push(0);
                    LACDeepLinkCreator.LACDeepLinkCreatorCoCHelper.GenerateAndSendQRCode(this, _name, _data);
                }
                finally
                {
                    this.GenerateAndSendQRCodeStack.Pop();
                    if (this.GenerateAndSendQRCodeStack.Count <= 0)
                    {
                        this.GenerateAndSendQRCodeStack = null;
                    }
                }
            }
            else
            {
                this.GenerateAndSendQRCodeBase(_name, _data);
            }
        }

        /// <summary>
        /// Generates a QR code image of the data and sends it to the user.
        /// </summary>
        /// <param name="_name">The file name of the image.</param>
        /// <param name="_data">The data to encode.</param>
        public void GenerateAndSendQRCodeBase([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _data)
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre_GenerateAndSendQRCode != null || XppPost_GenerateAndSendQRCode != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre_GenerateAndSendQRCode != null)
                {
                    __xppPrePostArgs.addArg("_name", _name);
                    __xppPrePostArgs.addArg("_data", _data);
                    XppPre_GenerateAndSendQRCode(__xppPrePostArgs);
                    _name = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_name"));
                    _data = Microsoft.Dynamics.Ax.Xpp.CastHelper.ObjectToString(__xppPrePostArgs.getArg("_data"));
                }

            }

            object[] data = Microsoft.Dynamics.Ax.Xpp.ContainerHelper.connull;
            EFDocQRCode_BR qr;
            Image image;
            qr               = new EFDocQRCode_BR();
            data             = qr.generateQRCode(_data);
            image            = new Image();
            image.setData(data);

            System.IO.MemoryStream m;
            Microsoft.Dynamics.Ax.Xpp.Binary b;
            b = Microsoft.Dynamics.Ax.Xpp.Binary.constructFromContainer((object[])image.getData());
            m = b.Getmemorystream() as System.IO.MemoryStream;
            File.SendFileToUser(m, _name);

            if (XppPost_GenerateAndSendQRCode != null)
            {
                __xppPrePostArgs.setArg("_name", _name);
                __xppPrePostArgs.setArg("_data", _data);
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost_GenerateAndSendQRCode(__xppPrePostArgs);
            }
        }

        private void __InitFields()
        {
        }

        /// <summary>
        /// Override for __InitMember.
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        public override void __InitMember()
        {
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre___InitMember != null || XppPost___InitMember != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre___InitMember != null)
                {
                    XppPre___InitMember(__xppPrePostArgs);
                }

            }

            if (XppPost___InitMember != null)
            {
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost___InitMember(__xppPrePostArgs);
            }
        }

        /// <summary>
        /// Override for __InitDataMethods.
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            if (CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null)
            {
                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = Microsoft.Dynamics.Ax.Xpp.FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACDeepLinkCreator");
            }

            CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions.Invoke(this);
            Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs __xppPrePostArgs = default(Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs);

            if (XppPre___InitDataMethods != null || XppPost___InitDataMethods != null)
            {
                __xppPrePostArgs = new Microsoft.Dynamics.Ax.Xpp.XppPrePostArgs(this);

                if (XppPre___InitDataMethods != null)
                {
                    XppPre___InitDataMethods(__xppPrePostArgs);
                }

            }

            if (XppPost___InitDataMethods != null)
            {
                __xppPrePostArgs.setCalledWhen(Microsoft.Dynamics.Ax.Xpp.XppEventHandlerCalledWhen.Post);
                XppPost___InitDataMethods(__xppPrePostArgs);
            }
        }
        /// <summary>
        /// Sets up the form arguments.
        /// </summary>
        private void __SetupArgs(xArgs _args)
        {
            this.xArgs = _args;

            if (this.xArgs.@object() == null)
            {
                this.xArgs.name("LACDeepLinkCreator");
            }

            element = this;

            base.@new(this.xArgs);

            this.form = base.form();

            base.RegisterXppILImplementation("Forms.LACDeepLinkCreator");
        }

        /// <summary>
        /// Matches new Arguments() constructor. You can then set arguments at runtime as oppose to it being passed in by the framework.
        /// </summary>
        public LACDeepLinkCreator()
        {
            __InitFields();

            Args args = new Args();

            args.name("LACDeepLinkCreator");

            this.__SetupArgs(args);
        }

        /// <summary>
        /// Matches form constructor.
        /// </summary>
        /// <param name="args">The arguments passed by the framework.</param>
        public LACDeepLinkCreator(xArgs args)
        {
            __InitFields();
            
            this.__SetupArgs(args);
        }

        /// <summary>
        /// Override for __InitializeExtDesign.
        /// </summary>
        /// <param name="formRun">The Form hosting instance.</param>
        /// <returns>The IR representation of the hosting form.</returns>
        internal static Form __InitializeExtDesign([System.Runtime.InteropServices.In] FormRun formRun)
        {
            Form form = formRun.form();
            FormBuildDesign design = default(FormBuildDesign);
            FormBuildControl _formBuildControl = default(FormBuildControl);
            FormBuildActionPaneControl _formBuildActionPaneControl = default(FormBuildActionPaneControl);
            FormBuildButtonGroupControl _formBuildButtonGroupControl = default(FormBuildButtonGroupControl);
            FormBuildButtonControl _formBuildButtonControl = default(FormBuildButtonControl);
            FormBuildButtonControl _formBuildButtonControl_12 = default(FormBuildButtonControl);
            FormBuildButtonControl _formBuildButtonControl_13 = default(FormBuildButtonControl);
            FormBuildButtonControl _formBuildButtonControl_15 = default(FormBuildButtonControl);
            FormBuildButtonControl _formBuildButtonControl_16 = default(FormBuildButtonControl);

            design = form.design();
            return form;
        }

        /// <summary>
        /// Override for Objects control event stubs.
        /// </summary>
		private class btnReleaseLink : FormButtonControl
        {
            /// <summary>
            /// The Form based element.
            /// </summary>
           [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		   private LACDeepLinkCreator _form;

            /// <summary>
            /// The Element based element.
            /// </summary>
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		  private LACDeepLinkCreator _element;

            private LACDeepLinkCreator form
            {
                get { return this._form; } 
                set { this._form = value; } 
            }

            private LACDeepLinkCreator element
            {
                get { return this._element; }
                set { this._element = value; }
            }

            public btnReleaseLink()
            {
            }

            public btnReleaseLink(System.IntPtr handle, object formRun)
            : base(handle)
            {
                this.form = (LACDeepLinkCreator)formRun;
                this.element = this.form;
            }

            public btnReleaseLink(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                string uri = this.element.CreateBasicLink("LACDeepLinkRelease", MenuItemType.Display, true, false);
                base.clicked();
                if (!string.IsNullOrEmpty(uri))
                {
                    new Browser().navigate(uri, true, false);
                }
            }
        }

        /// <summary>
        /// Override for Objects control event stubs.
        /// </summary>
		private class btnCancelLink : FormButtonControl
        {
            /// <summary>
            /// The Form based element.
            /// </summary>
           [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		   private LACDeepLinkCreator _form;

            /// <summary>
            /// The Element based element.
            /// </summary>
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		  private LACDeepLinkCreator _element;

            private LACDeepLinkCreator form
            {
                get { return this._form; } 
                set { this._form = value; } 
            }

            private LACDeepLinkCreator element
            {
                get { return this._element; }
                set { this._element = value; }
            }

            public btnCancelLink()
            {
            }

            public btnCancelLink(System.IntPtr handle, object formRun)
            : base(handle)
            {
                this.form = (LACDeepLinkCreator)formRun;
                this.element = this.form;
            }

            public btnCancelLink(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                string uri = this.element.CreateBasicLink("LACDeepLinkCancel", MenuItemType.Display, true, false);
                base.clicked();
                if (!string.IsNullOrEmpty(uri))
                {
                    new Browser().navigate(uri, true, false);
                }
            }
        }

        /// <summary>
        /// Override for Objects control event stubs.
        /// </summary>
		private class btnDisplayWithoutQuery : FormButtonControl
        {
            /// <summary>
            /// The Form based element.
            /// </summary>
           [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		   private LACDeepLinkCreator _form;

            /// <summary>
            /// The Element based element.
            /// </summary>
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		  private LACDeepLinkCreator _element;

            private LACDeepLinkCreator form
            {
                get { return this._form; } 
                set { this._form = value; } 
            }

            private LACDeepLinkCreator element
            {
                get { return this._element; }
                set { this._element = value; }
            }

            public btnDisplayWithoutQuery()
            {
            }

            public btnDisplayWithoutQuery(System.IntPtr handle, object formRun)
            : base(handle)
            {
                this.form = (LACDeepLinkCreator)formRun;
                this.element = this.form;
            }

            public btnDisplayWithoutQuery(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                string uri = this.element.CreateBasicLink("LACDeepLinkDisplay", MenuItemType.Display, false, false);
                base.clicked();
                if (!string.IsNullOrEmpty(uri))
                {
                    new Browser().navigate(uri, true, false);
                }
            }
        }

        /// <summary>
        /// Override for Objects control event stubs.
        /// </summary>
		private class btnCreateCRMSolution : FormButtonControl
        {
            /// <summary>
            /// The Form based element.
            /// </summary>
           [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		   private LACDeepLinkCreator _form;

            /// <summary>
            /// The Element based element.
            /// </summary>
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		  private LACDeepLinkCreator _element;

            private LACDeepLinkCreator form
            {
                get { return this._form; } 
                set { this._form = value; } 
            }

            private LACDeepLinkCreator element
            {
                get { return this._element; }
                set { this._element = value; }
            }

            public btnCreateCRMSolution()
            {
            }

            public btnCreateCRMSolution(System.IntPtr handle, object formRun)
            : base(handle)
            {
                this.form = (LACDeepLinkCreator)formRun;
                this.element = this.form;
            }

            public btnCreateCRMSolution(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                this.element.CreateCRMSolution(false, false);
                base.clicked();
            }
        }

        /// <summary>
        /// Override for Objects control event stubs.
        /// </summary>
		private class btnCreateCRMSolutionManaged : FormButtonControl
        {
            /// <summary>
            /// The Form based element.
            /// </summary>
           [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		   private LACDeepLinkCreator _form;

            /// <summary>
            /// The Element based element.
            /// </summary>
          [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		  private LACDeepLinkCreator _element;

            private LACDeepLinkCreator form
            {
                get { return this._form; } 
                set { this._form = value; } 
            }

            private LACDeepLinkCreator element
            {
                get { return this._element; }
                set { this._element = value; }
            }

            public btnCreateCRMSolutionManaged()
            {
            }

            public btnCreateCRMSolutionManaged(System.IntPtr handle, object formRun)
            : base(handle)
            {
                this.form = (LACDeepLinkCreator)formRun;
                this.element = this.form;
            }

            public btnCreateCRMSolutionManaged(System.IntPtr handle)
            : base(handle)
            {
            }

            public override void clicked()
            {
                this.element.CreateCRMSolution(true, false);
                base.clicked();
            }
        }
    }
    #pragma warning restore 2002
}
