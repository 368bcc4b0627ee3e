using System.Web;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// Runs the Lasernet report set up for a CRM entity on the CRM record a deep link names (its query string:
    /// "typename=quote&amp;id=...&amp;..."), and writes how it went to the infolog.
    /// </summary>
    public class LACCRMReportExecute : XppObjectBase
    {
        /// <summary>
        /// A null query string is treated as empty, so it stops at the same error as an empty one.
        /// </summary>
        public static void executeReport(string _queryString)
        {
            string query = _queryString ?? "";
            object[] parameters;
            object[] parameter;
            string typeName = "";
            string recordId = "";
            LACCRMEntityReport entityReport;
            LACReport report;
            LACReportRun reportRun;
            int i;

            if (string.IsNullOrEmpty(query))
            {
                Global.error("No data received from CRM!");
                return;
            }

            parameters = LACCRMReportExecute.parseParameters(query);
            // Names arrive lower-cased, so "ID" or "TypeName" match too. If a name repeats, its
            // last occurrence wins.
            for (i = 1; i <= PredefinedFunctions.qlen(parameters); i++)
            {
                parameter = (object[])PredefinedFunctions.qpeek(parameters, i);
                if (EqualHelper.Equal(PredefinedFunctions.qpeek(parameter, 1), "id"))
                {
                    recordId = CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 2));
                }
                else if (EqualHelper.Equal(PredefinedFunctions.qpeek(parameter, 1), "typename"))
                {
                    typeName = CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 2));
                }
            }

            if (string.IsNullOrEmpty(recordId) || string.IsNullOrEmpty(typeName))
            {
                Global.error("CRM did not send the record's id and type name!");
                return;
            }

            // When no row is found the buffer's RecId is 0, which is what the check below tests.
            entityReport = LACCRMReportExecute.findActive(typeName);
            if (entityReport.RecId == 0)
            {
                Global.error(PredefinedFunctions.strfmt("No active Lasernet report is set up for the CRM entity %1.", typeName));
                return;
            }

            report = entityReport.LACReport();
            if (report.RecId == 0)
            {
                Global.error(PredefinedFunctions.strfmt("The Lasernet report %1 of the CRM entity %2 does not exist.", entityReport.ReportName, typeName));
                return;
            }

            if (entityReport.Recording == NoYes.Yes)
            {
                // This replaces the stored parameters on every call, with all pairs, id and
                // typename included.
                LACCRMReportExecute.recordParameters(entityReport, parameters);
            }

            reportRun = LACReportRun.construct(report);
            // Every pair goes to the report in the order of the query string, including id and
            // typename.
            for (i = 1; i <= PredefinedFunctions.qlen(parameters); i++)
            {
                parameter = (object[])PredefinedFunctions.qpeek(parameters, i);
                reportRun.addParameter(CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 1)), CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 2)));
            }
            // An empty destination container means no print settings are set on the run.
            if (PredefinedFunctions.qlen(entityReport.PredefinedDestination) > 0)
            {
                reportRun.parmPrintSettings(new SrsPrintDestinationSettings(entityReport.PredefinedDestination));
            }
            reportRun.run();

            Global.info(PredefinedFunctions.strfmt("The Lasernet report %1 has been run for %2 %3.", report.ReportName, typeName, recordId));
        }

        // The query's name=value pairs, each a container [name, value] decoded and in lower case; what is not such a pair is left out.
        private static object[] parseParameters(string _query)
        {
            object[] queryArgs = Global.str2con(_query, "&");
            System.Collections.Generic.List<object> parameters = new System.Collections.Generic.List<object>();
            object[] queryArg;

            for (int i = 1; i <= PredefinedFunctions.qlen(queryArgs); i++)
            {
                queryArg = Global.str2con(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArgs, i)), "=");
                // The string is split before it is decoded, so an encoded "&" or "=" stays inside
                // its value. "typename=quote&id=A%26B&x" gives
                // [["typename","quote"],["id","a&b"]]. "x" has no "=" and is dropped, and so is
                // "a=b=c".
                if (PredefinedFunctions.qlen(queryArg) == 2)
                {
                    // Values are lower-cased as well as names, so the record id and the type name
                    // reach the lookup and the report in lower case.
                    parameters.Add(new object[]
                    {
                        PredefinedFunctions.Strlwr(HttpUtility.UrlDecode(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 1)))),
                        PredefinedFunctions.Strlwr(HttpUtility.UrlDecode(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 2))))
                    });
                }
            }
            return parameters.ToArray();
        }

        // The active entity report of the CRM entity: select firstonly where EntityName == _entityName && Active.
        private static LACCRMEntityReport findActive(string _entityName)
        {
            LACCRMEntityReport entityReport = new LACCRMEntityReport();

            entityReport.Find(entityReport.__tablehandle());
            // If several active rows share the entity name, only one of them is taken.
            entityReport.FirstOnly();
            PredefinedFunctions.Where(
                PredefinedFunctions.newBinNode(
                    PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(entityReport, LACCRMEntityReport.__k_EntityName_ID), new valueNode(_entityName), binNode.Equal),
                    PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(entityReport, LACCRMEntityReport.__k_Active_ID), new valueNode(NoYes.Yes), binNode.Equal),
                    binNode.And),
                entityReport);
            entityReport.EndFind();

            return entityReport;
        }

        // The parameters CRM sent replace those recorded before for the entity report.
        private static void recordParameters(LACCRMEntityReport _entityReport, object[] _parameters)
        {
            LACCRMEntityReportParms parms = new LACCRMEntityReportParms();
            object[] parameter;

            parms.Find(parms.__tablehandle());
            PredefinedFunctions.Where(PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(parms, LACCRMEntityReportParms.__k_EntityReportRecId_ID), new valueNode(_entityReport.RecId), binNode.Equal), parms);
            // The old rows are deleted first, so the stored set is exactly this call's parameters
            // and never a merge.
            parms.DeleteAll();

            for (int i = 1; i <= PredefinedFunctions.qlen(_parameters); i++)
            {
                parameter = (object[])PredefinedFunctions.qpeek(_parameters, i);
                // Clearing makes each insert start from an empty buffer rather than from the row
                // inserted before it.
                parms.Clear();
                parms.EntityReportRecId = _entityReport.RecId;
                parms.Name = CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 1));
                parms.Value = CastHelper.ObjectToString(PredefinedFunctions.qpeek(parameter, 2));
                parms.insert();
            }
        }
    }
}
