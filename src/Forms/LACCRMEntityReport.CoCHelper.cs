/*
 * Dispatches six form methods through ordered chains of registered handlers, each chain being a
 * static delegate list with a parallel list of types. Every dispatcher reads the instance's own
 * stack of chain positions. It scans forward from the position on top of that stack for the first
 * handler whose type matches the instance or one of its base classes. It then stores the next
 * position and calls that handler. When no handler applies, it calls the instance's dg_ method,
 * which holds the form's own body. The caller must push a starting position onto the instance
 * stack before dispatching, as the document's instance methods do.
 */
namespace Dynamics.AX.Application.Forms
{
    using System;
    using System.Diagnostics;
    using Microsoft.Dynamics.Ax.Xpp;
    using Dynamics.AX.Application;
    using System.Collections.Generic;
    using Array = Microsoft.Dynamics.Ax.Xpp.Array;

    public partial class LACCRMEntityReport
    {
        /// <summary>
        /// Holds one pair of static lists per dispatched method; the lists are shared by every form
        /// instance, while chain positions are kept per instance.
        /// </summary>
        public class LACCRMEntityReportCoCHelper
        {
            /// <summary>
            /// Handlers for queryRangesPack, in call order; entry N is paired with entry N of
            /// queryRangesPackTypeList, and a non-empty list is what makes the instance method
            /// dispatch here at all.
            /// </summary>
            public static List<LACCRMEntityReport.DGqueryRangesPack> queryRangesPackList = new List<LACCRMEntityReport.DGqueryRangesPack>();
            /// <summary>
            /// Type that handler N applies to; it matches an instance of exactly that type or of
            /// any subclass.
            /// </summary>
            public static List<Type> queryRangesPackTypeList = new List<Type>();

            /// <summary>
            /// Returns the result of the next applicable handler, or the form's own
            /// dg_queryRangesPack when the chain is exhausted or not in use.
            /// </summary>
            [DebuggerHidden]
            public static object[] queryRangesPack(LACCRMEntityReport instance)
            {
                // A null stack means no dispatch is in progress for this instance, so the base
                // body runs directly.
                if ((instance._executionStackQueryRangesPack != null))
                {
                    Stack<int> executionStack = instance._executionStackQueryRangesPack;
                    // An empty stack likewise skips handlers, since there is no current position
                    // to resume from.
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        // Peek reads the position saved by the previous step without removing it;
                        // a position at or past the handler count means every handler already ran,
                        // so the base body runs and the stack is left unchanged.
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackList.Count))
                        {
                            // Advances Index past handlers whose type neither equals nor is a base
                            // of the instance's type. For example, with types [A, B] and an
                            // instance of B, where B does not derive from A, a start at 0 stops at
                            // 1.
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackTypeList[Index])));
                            Index++)
                            {
                            }
                            // A match was found within the handler list; the loop stops at the
                            // type-list count, so this check also guards the index into the
                            // delegate list.
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackList.Count))
                            {
                                LACCRMEntityReport.DGqueryRangesPack executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.queryRangesPackList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                // The top entry is replaced with Index + 1 before the handler
                                // runs. If the handler calls back into this dispatcher, it resumes
                                // after itself rather than re-entering the same handler. In the
                                // [A, B] example the top becomes 2, so a re-entry finds 2 not
                                // below 2 and falls to the base body.
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                return executionDelegate(thisArgument);
                            }
                            // No handler applies, so the scan end is saved as the position and
                            // control falls through to the base body below.
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // Reached on a null or empty stack, an exhausted chain, or no matching handler.
                return instance.dg_queryRangesPack();
            }

            /// <summary>
            /// Handler chain for dataSourceArray, paired by index with dataSourceArrayTypeList
            /// exactly as the queryRangesPack lists are.
            /// </summary>
            public static List<LACCRMEntityReport.DGdataSourceArray> dataSourceArrayList = new List<LACCRMEntityReport.DGdataSourceArray>();
            public static List<Type> dataSourceArrayTypeList = new List<Type>();

            /// <summary>
            /// Same scan-and-advance dispatch as queryRangesPack, on the instance's own
            /// dataSourceArray stack, returning the chosen handler's Array or the base result.
            /// </summary>
            [DebuggerHidden]
            public static Array dataSourceArray(LACCRMEntityReport instance)
            {
                if ((instance._executionStackDataSourceArray != null))
                {
                    Stack<int> executionStack = instance._executionStackDataSourceArray;
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayList.Count))
                        {
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayTypeList[Index])));
                            Index++)
                            {
                            }
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayList.Count))
                            {
                                LACCRMEntityReport.DGdataSourceArray executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.dataSourceArrayList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                return executionDelegate(thisArgument);
                            }
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // The base body looks up the report's origin and returns that origin's data source
                // array, or null when the origin is not a class origin.
                return instance.dg_dataSourceArray();
            }

            /// <summary>
            /// Handler chain for parmRanges; its delegates take the instance and a Map only.
            /// </summary>
            public static List<LACCRMEntityReport.DGparmRanges> parmRangesList = new List<LACCRMEntityReport.DGparmRanges>();
            public static List<Type> parmRangesTypeList = new List<Type>();

            /// <summary>
            /// Dispatches parmRanges with the same position scheme. The incoming map has already
            /// been nulled by the instance method when the default flag is set.
            /// </summary>
            [DebuggerHidden]
            public static Map parmRanges(LACCRMEntityReport instance, Map arg0, bool _useDefaultRanges)
            {
                if ((instance._executionStackparmRanges != null))
                {
                    Stack<int> executionStack = instance._executionStackparmRanges;
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesList.Count))
                        {
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesTypeList[Index])));
                            Index++)
                            {
                            }
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesList.Count))
                            {
                                LACCRMEntityReport.DGparmRanges executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmRangesList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                // Only the map reaches the handler; the default flag is not part
                                // of the delegate signature.
                                Map _iArgument1 = arg0;
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                return executionDelegate(thisArgument, _iArgument1);
                            }
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // The fallback receives both the map and the flag.
                return instance.dg_parmRanges(arg0, _useDefaultRanges);
            }

            /// <summary>
            /// Handler chain for parmReportName, paired by index with parmReportNameTypeList.
            /// </summary>
            public static List<LACCRMEntityReport.DGparmReportName> parmReportNameList = new List<LACCRMEntityReport.DGparmReportName>();
            public static List<Type> parmReportNameTypeList = new List<Type>();

            /// <summary>
            /// Dispatches parmReportName; as with parmRanges, handlers receive only the string
            /// while the fallback also gets the default flag.
            /// </summary>
            [DebuggerHidden]
            public static string parmReportName(LACCRMEntityReport instance, string arg0, bool _useDefaultReportName)
            {
                if ((instance._executionStackparmReportName != null))
                {
                    Stack<int> executionStack = instance._executionStackparmReportName;
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameList.Count))
                        {
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameTypeList[Index])));
                            Index++)
                            {
                            }
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameList.Count))
                            {
                                LACCRMEntityReport.DGparmReportName executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.parmReportNameList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                string _iArgument1 = arg0;
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                return executionDelegate(thisArgument, _iArgument1);
                            }
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // The base body returns the report name stored on the current entity report
                // record.
                return instance.dg_parmReportName(arg0, _useDefaultReportName);
            }

            /// <summary>
            /// Handler chain for the form's init, whose delegates return nothing.
            /// </summary>
            public static List<LACCRMEntityReport.DGinit> initList = new List<LACCRMEntityReport.DGinit>();
            public static List<Type> initTypeList = new List<Type>();

            /// <summary>
            /// Void variant of the same dispatch: the chosen handler runs and the method returns,
            /// otherwise dg_init runs.
            /// </summary>
            [DebuggerHidden]
            public static void init(LACCRMEntityReport instance)
            {
                if ((instance._executionStackinit != null))
                {
                    Stack<int> executionStack = instance._executionStackinit;
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.initList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.initList.Count))
                        {
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.initTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.initTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.initTypeList[Index])));
                            Index++)
                            {
                            }
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.initList.Count))
                            {
                                LACCRMEntityReport.DGinit executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.initList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                // The result is discarded; the explicit return keeps the base init
                                // from also running after a handler.
                                executionDelegate(thisArgument);
                                return;
                            }
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // dg_init builds extension design, calls the platform init and registers the
                // expression fields, so it must run once per chain when no handler takes over.
                instance.dg_init();
            }

            /// <summary>
            /// Handler chain for updateDesign, paired by index with updateDesignTypeList.
            /// </summary>
            public static List<LACCRMEntityReport.DGupdateDesign> updateDesignList = new List<LACCRMEntityReport.DGupdateDesign>();
            public static List<Type> updateDesignTypeList = new List<Type>();

            /// <summary>
            /// Void dispatch for updateDesign. Data source activation and several field and button
            /// events call the instance method, so this path runs often during editing.
            /// </summary>
            [DebuggerHidden]
            public static void updateDesign(LACCRMEntityReport instance)
            {
                if ((instance._executionStackupdateDesign != null))
                {
                    Stack<int> executionStack = instance._executionStackupdateDesign;
                    if ((LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignList != null)
                                && (executionStack.Count != 0))
                    {
                        int Index;
                        if (((Index = executionStack.Peek()) < LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignList.Count))
                        {
                            for (
                            ; (Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignTypeList.Count)
                                        && (instance.GetType() != LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignTypeList[Index]
                                        && !(instance.GetType().IsSubclassOf(LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignTypeList[Index])));
                            Index++)
                            {
                            }
                            if ((Index < LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignList.Count))
                            {
                                LACCRMEntityReport.DGupdateDesign executionDelegate = LACCRMEntityReport.LACCRMEntityReportCoCHelper.updateDesignList[Index];
                                LACCRMEntityReport thisArgument = instance;
                                executionStack.Pop();
                                executionStack.Push(Index + 1);
                                // Returning right after the handler keeps dg_updateDesign from
                                // running a second time in this step.
                                executionDelegate(thisArgument);
                                return;
                            }
                            executionStack.Pop();
                            executionStack.Push(Index);
                        }
                    }
                }
                // The base body refreshes the query preview and enables controls from the record's
                // recording, e-mail registration and active flags.
                instance.dg_updateDesign();
            }
        }
    }
}
