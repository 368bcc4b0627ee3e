namespace Dynamics.AX.Application.Forms
{
    using System;
    using Microsoft.Dynamics.Ax.Xpp;
    using Microsoft.Dynamics.AX.XppExecutionTraces;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using Dynamics.AX.Application;
    using System.Runtime.InteropServices;
    using Array = Microsoft.Dynamics.Ax.Xpp.Array;

    /// <summary>
    /// Formbeschreibung für LACCRMEntityReport
    /// </summary>
    public partial class LACCRMEntityReport : FormRun, LACIDataSourcePreview
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static readonly int formRunClassId;
        public static XppPrePostDelegate preQueryRangesPack;
        public static XppPrePostDelegate postQueryRangesPack;
        public static XppPrePostDelegate preDataSourceArray;
        public static XppPrePostDelegate postDataSourceArray;
        public static XppPrePostDelegate preParmRanges;
        public static XppPrePostDelegate postParmRanges;
        public static XppPrePostDelegate preParmReportName;
        public static XppPrePostDelegate postParmReportName;
        public static XppPrePostDelegate preInit;
        public static XppPrePostDelegate postInit;
        public static XppPrePostDelegate preUpdateDesign;
        public static XppPrePostDelegate postUpdateDesign;
        public static XppPrePostDelegate preInitMember;
        public static XppPrePostDelegate postInitMember;
        public static XppPrePostDelegate preInitDataMethods;
        public static XppPrePostDelegate postInitDataMethods;

        private Stack<int> _executionStackQueryRangesPack;
        private Stack<int> _executionStackDataSourceArray;
        private Stack<int> _executionStackparmRanges;
        private Stack<int> _executionStackparmReportName;
        private Stack<int> _executionStackinit;
        private Stack<int> _executionStackupdateDesign;

        public LACFieldsWithExpression fieldsWithExpression;

        #region Form-Data-Source-Quickinfo-Shortcuts

        /// <summary>
        /// LACCRMEntityReport-Buffer- bzw. Datensatzverweis
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dynamics.AX.Application.LACCRMEntityReport _LACCRMEntityReport;
        private Dynamics.AX.Application.LACCRMEntityReport LACCRMEntityReportRecord
        {
            get
            {
                if ((_LACCRMEntityReport == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReport");
                    if ((formDataSource == null))
                    {
                        return new Dynamics.AX.Application.LACCRMEntityReport();
                    }
                    else
                    {
                        _LACCRMEntityReport = (formDataSource.cursor() as Dynamics.AX.Application.LACCRMEntityReport);
                    }
                }
                return _LACCRMEntityReport;
            }
            set
            {
                _LACCRMEntityReport = value;
            }
        }

        /// <summary>
        /// Query für Datenquelle 'LACCRMEntityReport'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Query _LACCRMEntityReport_q;
        private Query LACCRMEntityReport_q
        {
            get
            {
                if ((_LACCRMEntityReport_q == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReport");
                    _LACCRMEntityReport_q = (((FormDataSource)formDataSource).query() as Query);
                }
                return _LACCRMEntityReport_q;
            }
            set
            {
                _LACCRMEntityReport_q = value;
            }
        }

        /// <summary>
        /// QueryRun for data source 'LACCRMEntityReport'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QueryRun _LACCRMEntityReport_qr;
        private QueryRun LACCRMEntityReport_qr
        {
            get
            {
                if ((_LACCRMEntityReport_qr == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReport");
                    _LACCRMEntityReport_qr = (((FormDataSource)formDataSource).queryRun() as QueryRun);
                }
                return _LACCRMEntityReport_qr;
            }
            set
            {
                _LACCRMEntityReport_qr = value;
            }
        }

        /// <summary>
        /// LACCRMEntityReportParms-Buffer- bzw. Datensatzverweis
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LACCRMEntityReportParms _LACCRMEntityReportParms;
        private LACCRMEntityReportParms LACCRMEntityReportParms
        {
            get
            {
                if ((_LACCRMEntityReportParms == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReportParms");
                    if ((formDataSource == null))
                    {
                        return new LACCRMEntityReportParms();
                    }
                    else
                    {
                        _LACCRMEntityReportParms = (formDataSource.cursor() as LACCRMEntityReportParms);
                    }
                }
                return _LACCRMEntityReportParms;
            }
            set
            {
                _LACCRMEntityReportParms = value;
            }
        }

        /// <summary>
        /// Query für Datenquelle 'LACCRMEntityReportParms'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Query _LACCRMEntityReportParms_q;
        private Query LACCRMEntityReportParms_q
        {
            get
            {
                if ((_LACCRMEntityReportParms_q == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReportParms");
                    _LACCRMEntityReportParms_q = (((FormDataSource)formDataSource).query() as Query);
                }
                return _LACCRMEntityReportParms_q;
            }
            set
            {
                _LACCRMEntityReportParms_q = value;
            }
        }

        /// <summary>
        /// QueryRun for data source 'LACCRMEntityReportParms'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QueryRun _LACCRMEntityReportParms_qr;
        private QueryRun LACCRMEntityReportParms_qr
        {
            get
            {
                if ((_LACCRMEntityReportParms_qr == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACCRMEntityReportParms");
                    _LACCRMEntityReportParms_qr = (((FormDataSource)formDataSource).queryRun() as QueryRun);
                }
                return _LACCRMEntityReportParms_qr;
            }
            set
            {
                _LACCRMEntityReportParms_qr = value;
            }
        }

        /// <summary>
        /// Datenquelle LACArchiveForms
        /// </summary>
        public FormDataSource LACArchiveForms_ds;

        /// <summary>
        /// LACArchiveForms-Buffer- bzw. Datensatzverweis
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LACArchiveForms _LACArchiveForms;
        private LACArchiveForms LACArchiveForms
        {
            get
            {
                if ((_LACArchiveForms == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACArchiveForms");
                    if ((formDataSource == null))
                    {
                        return new LACArchiveForms();
                    }
                    else
                    {
                        _LACArchiveForms = (formDataSource.cursor() as LACArchiveForms);
                    }
                }
                return _LACArchiveForms;
            }
            set
            {
                _LACArchiveForms = value;
            }
        }

        /// <summary>
        /// Query für Datenquelle 'LACArchiveForms'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Query _LACArchiveForms_q;
        private Query LACArchiveForms_q
        {
            get
            {
                if ((_LACArchiveForms_q == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACArchiveForms");
                    _LACArchiveForms_q = (((FormDataSource)formDataSource).query() as Query);
                }
                return _LACArchiveForms_q;
            }
            set
            {
                _LACArchiveForms_q = value;
            }
        }

        /// <summary>
        /// QueryRun for data source 'LACArchiveForms'
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QueryRun _LACArchiveForms_qr;
        private QueryRun LACArchiveForms_qr
        {
            get
            {
                if ((_LACArchiveForms_qr == null))
                {
                    FormObjectSet formDataSource = this.dataSource("LACArchiveForms");
                    _LACArchiveForms_qr = (((FormDataSource)formDataSource).queryRun() as QueryRun);
                }
                return _LACArchiveForms_qr;
            }
            set
            {
                _LACArchiveForms_qr = value;
            }
        }

        #endregion

        #region Form-Group-Control-Quickinfo-Shortcuts

        /// <summary>
        /// Formular-Steuerelement 'QueryPreview'
        /// </summary>
        public FormGroupControl QueryPreview;

        /// <summary>
        /// Formular-Steuerelement 'DocumentFolderCtrl'
        /// </summary>
        public FormStringControl DocumentFolderCtrl;

        /// <summary>
        /// Formular-Steuerelement 'LACCRMEntityReport_SendEmailFromCRM'
        /// </summary>
        public FormCheckBoxControl LACCRMEntityReport_SendEmailFromCRM;

        /// <summary>
        /// Formular-Steuerelement 'RegardingGroup'
        /// </summary>
        public FormGroupControl RegardingGroup;

        /// <summary>
        /// Formular-Steuerelement 'RegardingPropertyName'
        /// </summary>
        public FormStringControl RegardingPropertyName;

        /// <summary>
        /// Formular-Steuerelement 'RegardingPropertyValue'
        /// </summary>
        public FormStringControl RegardingPropertyValue;

        #endregion

        public Form form;

        /// <summary>
        /// Formularinstanz
        /// </summary>
        public LACCRMEntityReport element;

        private xArgs xArgs;

        public delegate object[] DGqueryRangesPack(LACCRMEntityReport instance);
        public delegate Array DGdataSourceArray(LACCRMEntityReport instance);
        public delegate Map DGparmRanges(LACCRMEntityReport instance, Map ranges);
        public delegate string DGparmReportName(LACCRMEntityReport instance, string reportName);
        public delegate void DGinit(LACCRMEntityReport instance);
        public delegate void DGupdateDesign(LACCRMEntityReport instance);

        [GeneratedCode("xppc", "7.0.0.0")]
        static LACCRMEntityReport()
        {
            try
            {
                formRunClassId = PredefinedFunctions.ClassName2Id("FormRun");
            }
            catch (Exception exception)
            {
                throw new ApplicationException("InvalidObjectIDAssignment: No ID could be assigned by runtime", exception);
            }
        }

        /// <summary>
        /// Funktion 'queryRangesPack'
        /// </summary>
        [DebuggerHidden]
        public virtual object[] queryRangesPack()
        {
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackList.Count <= 0))
            {
                return this.dg_queryRangesPack();
            }
            try
            {
                if ((_executionStackQueryRangesPack == null))
                {
                    _executionStackQueryRangesPack = new Stack<int>();
                }
                _executionStackQueryRangesPack.Push(0);
                return LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPack(this);
            }
            finally
            {
                _executionStackQueryRangesPack.Pop();
                if ((_executionStackQueryRangesPack.Count <= 0))
                {
                    _executionStackQueryRangesPack = null;
                }
            }
        }

        public object[] dg_queryRangesPack()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::queryRangesPack", 
                            ((uint)(12)));
                if (((preQueryRangesPack != null) || (postQueryRangesPack != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preQueryRangesPack != null))
                    {
                        preQueryRangesPack(xppPrePostArgs);
                    }
                }
                object[] ret = this.LACArchiveForms.defaultQueryValueRangePack();
                if ((postQueryRangesPack != null))
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(ret);
                    postQueryRangesPack(xppPrePostArgs);
                    ret = CastHelper.ObjectToContainer((xppPrePostArgs.getReturnValue()));
                }
                return ret;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::queryRangesPack", 
                            ((uint)(12)));
            }
        }

        /// <summary>
        /// Funktion 'dataSourceArray'
        /// </summary>
        [DebuggerHidden]
        public virtual Array dataSourceArray()
        {
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayList.Count <= 0))
            {
                return this.dg_dataSourceArray();
            }
            try
            {
                if ((_executionStackDataSourceArray == null))
                {
                    _executionStackDataSourceArray = new Stack<int>();
                }
                _executionStackDataSourceArray.Push(0);
                return LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArray(this);
            }
            finally
            {
                _executionStackDataSourceArray.Pop();
                if ((_executionStackDataSourceArray.Count <= 0))
                {
                    _executionStackDataSourceArray = null;
                }
            }
        }

        public Array dg_dataSourceArray()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            Array ret = null;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::dataSourceArray", 
                            ((uint)(22)));
                if (((preDataSourceArray != null) || (postDataSourceArray != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preDataSourceArray != null))
                    {
                        preDataSourceArray(xppPrePostArgs);
                    }
                }
                LACReport currentReport = LACReport.find(this.LACCRMEntityReportRecord.ReportName);
                LACReportOrigin_Class destReportOrigin = currentReport.reportOrigin() as LACReportOrigin_Class;
                if ((false == TrueFalseHelper.TrueFalse(destReportOrigin)))
                {
                    ret = null;
                }
                else
                {
                    ret = destReportOrigin.originSource().dataSourceArray();
                }
                if ((postDataSourceArray != null))
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(ret);
                    postDataSourceArray(xppPrePostArgs);
                    ret = ((xppPrePostArgs.getReturnValue()) as Array);
                }
                return ret;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::dataSourceArray", 
                            ((uint)(22)));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OptionalParameterGeneratedMethod]
        [DebuggerHidden]
        public virtual Map parmRanges([In] Map _ranges, [In, DefaultParameterValue(true)] bool _useDefaultRanges)
        {
            if (_useDefaultRanges)
            {
                _ranges = null;
            }
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesList.Count <= 0))
            {
                return this.dg_parmRanges(_ranges, _useDefaultRanges);
            }
            try
            {
                if ((_executionStackparmRanges == null))
                {
                    _executionStackparmRanges = new Stack<int>();
                }
                _executionStackparmRanges.Push(0);
                return LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRanges(this, _ranges, _useDefaultRanges);
            }
            finally
            {
                _executionStackparmRanges.Pop();
                if ((_executionStackparmRanges.Count <= 0))
                {
                    _executionStackparmRanges = null;
                }
            }
        }

        public Map dg_parmRanges([In] Map _ranges, [In, DefaultParameterValue(true)] bool _useDefaultRanges)
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            Map ret = null;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::parmRanges", 
                            ((uint)(27)));
                if (((preParmRanges != null) || (postParmRanges != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preParmRanges != null))
                    {
                        xppPrePostArgs.addArg("_ranges", _ranges);
                        preParmRanges(xppPrePostArgs);
                        _ranges = (xppPrePostArgs.getArg("_ranges") as Map);
                    }
                }
                ret = this.LACArchiveForms.defaultClassRanges();
                if ((postParmRanges != null))
                {
                    xppPrePostArgs.setArg("_ranges", _ranges);
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(ret);
                    postParmRanges(xppPrePostArgs);
                    ret = (xppPrePostArgs.getReturnValue() as Map);
                }
                return ret;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::parmRanges", 
                            ((uint)(27)));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OptionalParameterGeneratedMethod]
        [DebuggerHidden]
        public virtual string parmReportName([In] string _reportName, [In, DefaultParameterValue(true)] bool _useDefaultReportName)
        {
            if (_useDefaultReportName)
            {
                _reportName = null;
            }
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameList.Count <= 0))
            {
                return this.dg_parmReportName(_reportName, _useDefaultReportName);
            }
            try
            {
                if ((_executionStackparmReportName == null))
                {
                    _executionStackparmReportName = new Stack<int>();
                }
                _executionStackparmReportName.Push(0);
                return LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportName(this, _reportName, _useDefaultReportName);
            }
            finally
            {
                _executionStackparmReportName.Pop();
                if ((_executionStackparmReportName.Count <= 0))
                {
                    _executionStackparmReportName = null;
                }
            }
        }

        public string dg_parmReportName([In] string _reportName, [In, DefaultParameterValue(true)] bool _useDefaultReportName)
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            string ret = null;
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::parmReportName", 
                            ((uint)(32)));
                if (((preParmReportName != null) || (postParmReportName != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preParmReportName != null))
                    {
                        xppPrePostArgs.addArg("_reportName", EdtHelper.GetEdtStringTruncated(_reportName, "LACReportName"));
                        preParmReportName(xppPrePostArgs);
                        _reportName = CastHelper.ObjectToString((xppPrePostArgs.getArg("_reportName")));
                    }
                }
                _reportName = EdtHelper.GetEdtStringTruncated(_reportName, "LACReportName");
                ret = this.LACCRMEntityReportRecord.ReportName;
                if ((postParmReportName != null))
                {
                    xppPrePostArgs.setArg("_reportName", _reportName);
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    xppPrePostArgs.setReturnValue(ret);
                    postParmReportName(xppPrePostArgs);
                    ret = CastHelper.ObjectToString((xppPrePostArgs.getReturnValue()));
                }
                return ret;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::parmReportName", 
                            ((uint)(32)));
            }
        }

        /// <summary>
        /// Formbeschreibung-Funktion
        /// </summary>
        [DebuggerHidden]
        public override void init()
        {
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.initList.Count <= 0))
            {
                this.dg_init();
                return;
            }
            try
            {
                if ((_executionStackinit == null))
                {
                    _executionStackinit = new Stack<int>();
                }
                _executionStackinit.Push(0);
                LACCRMEntityReport.LACCRMEntityReportCoCHelper.init(this);
            }
            finally
            {
                _executionStackinit.Pop();
                if ((_executionStackinit.Count <= 0))
                {
                    _executionStackinit = null;
                }
            }
        }

        public void dg_init()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::init", 
                            ((uint)(46)));
                ReflectionCallHelper.TrackFormInitializationMethodStarted("`init", this);
                try
                {
                    using (ReflectionCallHelper.DisposableInitExtDesignETWEvent())
                    {
                        LACCRMEntityReport.__InitializeExtDesign(this);
                    }
                    if (((preInit != null) || (postInit != null)))
                    {
                        xppPrePostArgs = new XppPrePostArgs(this);
                        if ((preInit != null))
                        {
                            preInit(xppPrePostArgs);
                        }
                    }
                    base.init();
                    fieldsWithExpression = this.LACCRMEntityReportRecord.fieldExpression();
                    fieldsWithExpression.registerFormField(LACCRMSymbols.EntityReport_RegardingPropertyName, RegardingPropertyName);
                    fieldsWithExpression.registerFormField(LACCRMSymbols.EntityReport_RegardingPropertyValue, RegardingPropertyValue);
                    fieldsWithExpression.registerFormField(LACCRMSymbols.EntityReport_DocumentFolder, DocumentFolderCtrl);
                    if ((postInit != null))
                    {
                        xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                        postInit(xppPrePostArgs);
                    }
                }
                finally
                {
                    ReflectionCallHelper.TrackFormInitializationMethodEnded("`init", this);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::init", 
                            ((uint)(46)));
            }
        }

        /// <summary>
        /// Funktion 'updateDesign'
        /// </summary>
        [DebuggerHidden]
        public virtual void updateDesign()
        {
            if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignList.Count <= 0))
            {
                this.dg_updateDesign();
                return;
            }
            try
            {
                if ((_executionStackupdateDesign == null))
                {
                    _executionStackupdateDesign = new Stack<int>();
                }
                _executionStackupdateDesign.Push(0);
                LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesign(this);
            }
            finally
            {
                _executionStackupdateDesign.Pop();
                if ((_executionStackupdateDesign.Count <= 0))
                {
                    _executionStackupdateDesign = null;
                }
            }
        }

        public void dg_updateDesign()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::updateDesign", 
                            ((uint)(76)));
                if (((preUpdateDesign != null) || (postUpdateDesign != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preUpdateDesign != null))
                    {
                        preUpdateDesign(xppPrePostArgs);
                    }
                }
                LACReportOrigin currentReportOrigin = LACReport.find(this.LACCRMEntityReportRecord.ReportName).reportOrigin();
                ShowAllParametersCtrl.enabled((NoYes.No == this.LACCRMEntityReportRecord.Recording));
                if ((LACReportOriginType.Class == currentReportOrigin.getLACReport().OriginType))
                {
                    LACRangesPreviewBase.newPreview(this.LACArchiveForms.defaultQuery(), QueryPreview, "queryRangesPack").updatePreview();
                }
                else if ((LACReportOriginType.Report == currentReportOrigin.getLACReport().OriginType))
                {
                    LACRangesPreviewBase.newPreview(this, QueryPreview).updatePreview();
                }
                if ((ShowAllParametersCtrl.toggleValue() != 0))
                {
                    ShowAllParametersCtrl.normalImage(ImageReferenceSymbol.CheckboxWithBox);
                }
                else
                {
                    ShowAllParametersCtrl.normalImage(ImageReferenceSymbol.Checkbox);
                }
                LACCRMEntityReport_SendEmailFromCRM.enabled(CastHelper.ToBoolean(((int)(this.LACCRMEntityReportRecord.RegisterEmailInCRM))));
                RegardingGroup.enabled(CastHelper.ToBoolean(((int)(this.LACCRMEntityReportRecord.RegisterEmailInCRM))));
                CRMConnectionIdCtrl.enabled(CastHelper.ToBoolean(((int)(this.LACCRMEntityReportRecord.RegisterEmailInCRM))));
                fieldsWithExpression.parmReportName(this.LACCRMEntityReportRecord.ReportName);
                LACCRMEntityReport_ds.@object(Dynamics.AX.Application.LACCRMEntityReport.__k_Recording_ID).enabled(CastHelper.ToBoolean(((int)(this.LACCRMEntityReportRecord.Active))));
                if ((postUpdateDesign != null))
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    postUpdateDesign(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::updateDesign", 
                            ((uint)(76)));
            }
        }

        [GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitMember()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitMember", 
                            ((uint)(0)));
                this.LACCRMEntityReport_ds = (LACCRMEntityReport.LACCRMEntityReportDataSource)this.dataSource("LACCRMEntityReport");
                this.LACCRMEntityReportParms_ds = (LACCRMEntityReport.LACCRMEntityReportParmsDataSource)this.dataSource("LACCRMEntityReportParms");
                this.LACArchiveForms_ds = (FormDataSource)this.dataSource("LACArchiveForms");
                int showAllParametersId = this.controlId("ShowAllParameters");
                this.ShowAllParametersCtrl = (LACCRMEntityReport.ShowAllParameters)this.control(showAllParametersId);
                int queryDefaultsBtnId = this.controlId("QueryDefaultsBtn");
                this.QueryDefaultsBtnCtrl = (LACCRMEntityReport.QueryDefaultsBtn)this.control(queryDefaultsBtnId);
                int queryPreviewId = this.controlId("QueryPreview");
                this.QueryPreview = (FormGroupControl)this.control(queryPreviewId);
                int documentFolderId = this.controlId("DocumentFolderCtrl");
                this.DocumentFolderCtrl = (FormStringControl)this.control(documentFolderId);
                int crmConnectionIdId = this.controlId("LACCRMEntityReport_CRMConnectionId");
                this.CRMConnectionIdCtrl = (LACCRMEntityReport.LACCRMEntityReport_CRMConnectionId)this.control(crmConnectionIdId);
                int sendEmailFromCRMId = this.controlId("LACCRMEntityReport_SendEmailFromCRM");
                this.LACCRMEntityReport_SendEmailFromCRM = (FormCheckBoxControl)this.control(sendEmailFromCRMId);
                int regardingGroupId = this.controlId("RegardingGroup");
                this.RegardingGroup = (FormGroupControl)this.control(regardingGroupId);
                int regardingPropertyNameId = this.controlId("RegardingPropertyName");
                this.RegardingPropertyName = (FormStringControl)this.control(regardingPropertyNameId);
                int regardingPropertyValueId = this.controlId("RegardingPropertyValue");
                this.RegardingPropertyValue = (FormStringControl)this.control(regardingPropertyValueId);
                if (((preInitMember != null) || (postInitMember != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preInitMember != null))
                    {
                        preInitMember(xppPrePostArgs);
                    }
                }
                if ((postInitMember != null))
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    postInitMember(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitMember", 
                            ((uint)(0)));
            }
        }

        /// <summary>
        /// Registriert die Funktionen im Formular-Objekttyp.
        /// </summary>
        [GeneratedCode("xppc", "7.0.0.0")]
        public override void __InitDataMethods()
        {
            XppPrePostArgs xppPrePostArgs = default(XppPrePostArgs);
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitDataMethods", 
                            ((uint)(0)));
                this.addDisplayMethod(
                            "recordingImage",
                            3,
                            7,
                            0,
                            Dynamics.AX.Application.LACCRMEntityReport.__k_LACCRMEntityReportId,
                            "LACCRMEntityReport",
                            false);
                this.addDisplayMethod(
                            "regardingPropertyName",
                            4,
                            16,
                            PredefinedFunctions.Typename2id("LACDisplayValue"),
                            Dynamics.AX.Application.LACCRMEntityReport.__k_LACCRMEntityReportId,
                            "LACCRMEntityReport",
                            false);
                this.addDisplayMethod(
                            "regardingPropertyValue",
                            4,
                            16,
                            PredefinedFunctions.Typename2id("LACDisplayValue"),
                            Dynamics.AX.Application.LACCRMEntityReport.__k_LACCRMEntityReportId,
                            "LACCRMEntityReport",
                            false);
                this.addDisplayMethod(
                            "crmDocumentFolder",
                            4,
                            16,
                            PredefinedFunctions.Typename2id("LACDisplayValue"),
                            Dynamics.AX.Application.LACCRMEntityReport.__k_LACCRMEntityReportId,
                            "LACCRMEntityReport",
                            false);
                if ((CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions == null))
                {
                    CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions = FormExtensionDataMethodResolver.CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions("LACCRMEntityReport");
                }
                CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(this);
                if (((preInitDataMethods != null) || (postInitDataMethods != null)))
                {
                    xppPrePostArgs = new XppPrePostArgs(this);
                    if ((preInitDataMethods != null))
                    {
                        preInitDataMethods(xppPrePostArgs);
                    }
                }
                if ((postInitDataMethods != null))
                {
                    xppPrePostArgs.setCalledWhen(XppEventHandlerCalledWhen.Post);
                    postInitDataMethods(xppPrePostArgs);
                }
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitDataMethods", 
                            ((uint)(0)));
            }
        }

        private static Action<xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions;
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        internal object __Extensions
        {
            get
            {
                return ExtensionClassDebugSupport.GetExtensionsOnObject(typeof(LACCRMEntityReport), this);
            }
        }

        public LACCRMEntityReport()
        {
            this.__InitFields();
            Args xppArgs = new Args();
            xppArgs.name("LACCRMEntityReport");
            this.__SetupArgs(xppArgs);
        }

        private void __InitFields()
        {
        }

        public override int handle()
        {
            return formRunClassId;
        }

        public override int kernelhandle()
        {
            return formRunClassId;
        }

        public LACCRMEntityReport(xArgs _xppArgs)
        {
            this.__InitFields();
            this.__SetupArgs(_xppArgs);
        }

        private void __SetupArgs(xArgs xppArgs)
        {
            this.xArgs = xppArgs;
            if ((this.xArgs.@object() == null))
            {
                this.xArgs.name("LACCRMEntityReport");
            }
            element = this;
            base.@new(this.xArgs);
            this.form = base.form();
            base.RegisterXppILImplementation("Forms.LACCRMEntityReport");
        }

        internal static Form __InitializeExtDesign([In] FormRun formRun)
        {
            try
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitializeExtDesign", 
                            ((uint)(123)));
                Form _Form = formRun.form();
                FormBuildDesign _design = null;
                FormBuildControl _formBuildControl = null;
                FormBuildDataSource _formBuildDataSource = null;
                FormBuildDataSource _LACCRMEntityReportParmsDataSource = null;
                FormBuildDataSource _LACArchiveFormsDataSource = null;
                QuickFilterControlBuild _quickFilterControlBuild = null;
                _design = _Form.design();
                _formBuildDataSource = _Form.dataSource("LACCRMEntityReport");
                _formBuildDataSource.RegisterXppDataFieldILImplementation("Active", "Forms.LACCRMEntityReport+FormDataField.LACCRMEntityReport.Active");
                _formBuildDataSource.RegisterXppDataFieldILImplementation("Recording", "Forms.LACCRMEntityReport+FormDataField.LACCRMEntityReport.Recording");
                _formBuildDataSource.RegisterXppDataFieldILImplementation("RegisterEmailInCRM", "Forms.LACCRMEntityReport+FormDataField.LACCRMEntityReport.RegisterEmailInCRM");
                _LACCRMEntityReportParmsDataSource = _Form.dataSource("LACCRMEntityReportParms");
                _LACArchiveFormsDataSource = _Form.dataSource("LACArchiveForms");
                _formBuildControl = _design.control("FormGroupControl2");
                _quickFilterControlBuild = (_formBuildControl.addControlEx("QuickFilterControl", "QuickFilterControl1", ((FormBuildControl)(null)), true) as QuickFilterControlBuild);
                ((FormBuildControl)(_quickFilterControlBuild)).name("QuickFilterControl1");
                ((FormBuildControl)(_quickFilterControlBuild)).width(0, 3);
                _quickFilterControlBuild.targetControlName("FormGridControl1");
                return _Form;
            }
            finally
            {
                Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                            @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                            "Dynamics.AX.Application.Forms.LACCRMEntityReport::__InitializeExtDesign", 
                            ((uint)(123)));
            }
        }

        /// <summary>
        /// Formbeschreibung - DataSource 'LACCRMEntityReport'
        /// </summary>
        private class LACCRMEntityReportDataSource : FormDataSource
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            public LACCRMEntityReportDataSource(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            public LACCRMEntityReportDataSource()
            {
            }

            public LACCRMEntityReportDataSource(IntPtr handle) : 
                    base(handle)
            {
            }

            public override int active()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::active", 
                                ((uint)(94)));
                    int _superRetVal = ((int)(0));
                    _superRetVal = base.active();
                    this.form.LACArchiveForms_ds.executeQuery();
                    this.element.updateDesign();
                    return _superRetVal;
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::active", 
                                ((uint)(94)));
                }
            }

            public virtual object[] recordingImage([In] Dynamics.AX.Application.LACCRMEntityReport _record)
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::recordingImage", 
                                ((uint)(106)));
                    if ((_record.Recording != NoYes.No))
                    {
                        return ImageReference.constructForSymbol(ImageReferenceSymbol.RedSquare, "Recording parameters").pack();
                    }
                    else
                    {
                        return ImageReference.constructForSymbol(ImageReferenceSymbol.DarkGraySquare, "").pack();
                    }
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::recordingImage", 
                                ((uint)(106)));
                }
            }

            /// <summary>
            /// Datenquelle-Anzeigemethode für das Datenquelle-Feld 'regardingPropertyName'
            /// </summary>
            public virtual string regardingPropertyName([In] bool _set, [In] Dynamics.AX.Application.LACCRMEntityReport _record, [In] string _value)
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::regardingPropertyName", ((uint)(112)));
                    _value = EdtHelper.GetEdtStringTruncated(_value, "LACDisplayValue");
                    return CastHelper.ObjectToString((this.form.fieldsWithExpression.editField(LACCRMSymbols.EntityReport_RegardingPropertyName, _record, _set, _value)));
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::regardingPropertyName", ((uint)(112)));
                }
            }

            /// <summary>
            /// Datenquelle-Anzeigemethode für das Datenquelle-Feld 'regardingPropertyValue'
            /// </summary>
            public virtual string regardingPropertyValue([In] bool _set, [In] Dynamics.AX.Application.LACCRMEntityReport _record, [In] string _value)
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::regardingPropertyValue", 
                                ((uint)(118)));
                    _value = EdtHelper.GetEdtStringTruncated(_value, "LACDisplayValue");
                    return CastHelper.ObjectToString((this.form.fieldsWithExpression.editField(LACCRMSymbols.EntityReport_RegardingPropertyValue, _record, _set, _value)));
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::regardingPropertyValue", 
                                ((uint)(118)));
                }
            }

            /// <summary>
            /// Datenquelle-Anzeigemethode für das Datenquelle-Feld 'crmDocumentFolder'
            /// </summary>
            public virtual string crmDocumentFolder([In] bool _set, [In] Dynamics.AX.Application.LACCRMEntityReport _record, [In] string _value)
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::crmDocumentFolder", 
                                ((uint)(124)));
                    _value = EdtHelper.GetEdtStringTruncated(_value, "LACDisplayValue");
                    return CastHelper.ObjectToString((this.form.fieldsWithExpression.editField(LACCRMSymbols.EntityReport_DocumentFolder, _record, _set, _value)));
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport::crmDocumentFolder", 
                                ((uint)(124)));
                }
            }
        }

        /// <summary>
        /// Dataobject event handlers for 'LACCRMEntityReport::Active'.
        /// </summary>
        private class Active : FormDataObject
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Active(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Active()
            {
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Active(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+Active::modified", ((uint)(136)));
                    base.modified();
                    this.element.updateDesign();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+Active::modified", ((uint)(136)));
                }
            }
        }

        /// <summary>
        /// Dataobject event handlers for 'LACCRMEntityReport::Recording'.
        /// </summary>
        private class Recording : FormDataObject
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Recording(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Recording()
            {
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public Recording(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+Recording::modified", 
                                ((uint)(151)));
                    base.modified();
                    this.element.updateDesign();
                    this.form.LACCRMEntityReportParms_ds.executeQuery();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+Recording::modified", 
                                ((uint)(151)));
                }
            }
        }

        /// <summary>
        /// Dataobject event handlers for 'LACCRMEntityReport::RegisterEmailInCRM'.
        /// </summary>
        private class RegisterEmailInCRM : FormDataObject
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public RegisterEmailInCRM(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public RegisterEmailInCRM()
            {
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public RegisterEmailInCRM(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void modified()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+RegisterEmailInCRM::modified", 
                                ((uint)(165)));
                    base.modified();
                    this.element.updateDesign();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+RegisterEmailInCRM::modified", 
                                ((uint)(165)));
                }
            }
        }

        /// <summary>
        /// Formbeschreibung - DataSource 'LACCRMEntityReportParms'
        /// </summary>
        private class LACCRMEntityReportParmsDataSource : FormDataSource
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            public LACCRMEntityReportParmsDataSource(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            public LACCRMEntityReportParmsDataSource()
            {
            }

            public LACCRMEntityReportParmsDataSource(IntPtr handle) : 
                    base(handle)
            {
            }
        }

        /// <summary>
        /// Formbeschreibung-Steuerelementmethode 'ShowAllParameters'
        /// </summary>
        private class ShowAllParameters : FormButtonControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            public ShowAllParameters()
            {
            }

            public ShowAllParameters(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            public ShowAllParameters(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+ShowAllParameters::clicked", 
                                ((uint)(197)));
                    base.clicked();
                    this.form.LACCRMEntityReportParms_ds.executeQuery();
                    this.element.updateDesign();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+ShowAllParameters::clicked", 
                                ((uint)(197)));
                }
            }
        }

        /// <summary>
        /// Formbeschreibung-Steuerelementmethode 'QueryDefaultsBtn'
        /// </summary>
        private class QueryDefaultsBtn : FormButtonControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            public QueryDefaultsBtn()
            {
            }

            public QueryDefaultsBtn(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            public QueryDefaultsBtn(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+QueryDefaultsBtn::clicked", 
                                ((uint)(212)));
                    LACReportOrigin reportOrigin = LACReport.find(this.form.LACCRMEntityReportRecord.ReportName).reportOrigin();
                    base.clicked();
                    this.form.LACArchiveForms_ds.executeQuery();
                    Map defaultRanges = LACReport.getContextValueSources(this.form.LACCRMEntityReportRecord.ReportName, ((false
                                        == TrueFalseHelper.TrueFalse(this.form.LACArchiveForms.RecId)) ? "" : this.form.LACArchiveForms.FormName), false);
                    reportOrigin.reportParameter_promptDefaultRanges(this.form.LACArchiveForms, defaultRanges);
                    this.element.updateDesign();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+QueryDefaultsBtn::clicked", 
                                ((uint)(212)));
                }
            }
        }

        /// <summary>
        /// Formbeschreibung-Steuerelementmethode 'PredefinedDestination'
        /// </summary>
        private class PredefinedDestination : FormButtonControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            public PredefinedDestination()
            {
            }

            public PredefinedDestination(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            public PredefinedDestination(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void clicked()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+PredefinedDestination::clicked", 
                                ((uint)(240)));
                    LACReport report = this.form.LACCRMEntityReportRecord.LACReport();
                    base.clicked();
                    SrsPrintDestinationSettings destinationSettings = new SrsPrintDestinationSettings(this.form.LACCRMEntityReportRecord.PredefinedDestination);
                    if (((destinationSettings.printMediumType() != ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LAC)
                                && (destinationSettings.printMediumType() != ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LACScreen)))
                    {
                        destinationSettings.printMediumType(ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LACScreen);
                    }
                    LACSrsPrintDestinationSettings_Extension.lacDestinationSettings(destinationSettings).enabled(NoYes.Yes);
                    LACSrsPrintDestinationSettings_Extension.lacDestinationSettings(destinationSettings).onlyLaserNetDestinations(NoYes.Yes);
                    LACReportNameFinder.updateDestinationSettings(destinationSettings);
                    LACReportNameFinder.updatePermissionsFromReport(LACSrsPrintDestinationSettings_Extension.lacDestinationSettings(destinationSettings), report);
                    if (SrsReportRunUtil.showSettingsDialog(destinationSettings))
                    {
                        this.form.LACCRMEntityReportRecord.PredefinedDestination = destinationSettings.pack();
                    }
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(
                                @"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", 
                                "Dynamics.AX.Application.Forms.LACCRMEntityReport+PredefinedDestination::clicked", 
                                ((uint)(240)));
                }
            }
        }

        /// <summary>
        /// Formular-Steuerelement 'LACCRMEntityReport_CRMConnectionId'
        /// </summary>
        private class LACCRMEntityReport_CRMConnectionId : FormStringControl
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _form;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private LACCRMEntityReport _element;
            private LACCRMEntityReport form
            {
                get
                {
                    return _form;
                }
                set
                {
                    _form = value;
                }
            }
            private LACCRMEntityReport element
            {
                get
                {
                    return _element;
                }
                set
                {
                    _element = value;
                }
            }
            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public LACCRMEntityReport_CRMConnectionId()
            {
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public LACCRMEntityReport_CRMConnectionId(IntPtr handle, object formRun) : 
                    base(handle)
            {
                this.form = ((LACCRMEntityReport)(formRun));
                this.element = this.form;
            }

            /// <summary>
            /// This constructor is for internal use only.
            /// </summary>
            public LACCRMEntityReport_CRMConnectionId(IntPtr handle) : 
                    base(handle)
            {
            }

            public override void lookup()
            {
                try
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodEnter(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport_CRMConnectionId::lookup", ((uint)(261)));
                    SysTableLookup sysTableLookup = SysTableLookup.newParameters(LACConnection.__k_LACConnectionId, this, true);
                    Query query = ((Query)new Query().VerifyKernelClass());
                    QueryBuildDataSource queryBuildDataSource = query.addDataSource(LACConnection.__k_LACConnectionId);
                    queryBuildDataSource.addRange(LACConnection.__k_ConnectionType_ID).value(Global.queryValue(ExtensibleEnumValues.LACConnectionType_LACCRMExtension_Values.CRM));
                    sysTableLookup.addLookupfield(LACConnection.__k_ConnectionId_ID, true);
                    sysTableLookup.addLookupfield(LACConnection.__k_InstanceName_ID);
                    sysTableLookup.parmQuery(query);
                    sysTableLookup.performFormLookup();
                }
                finally
                {
                    Microsoft_Dynamics_AX_XppExecutionTraces.WriteEventXppMethodExit(@"xppSource://Source/LACCE\AxForm_LACCRMEntityReport.xpp", "Dynamics.AX.Application.Forms.LACCRMEntityReport+LACCRMEntityReport_CRMConnectionId::lookup", ((uint)(261)));
                }
            }
        }
    }
}
