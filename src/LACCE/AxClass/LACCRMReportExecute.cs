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
        public static void executeReport(string _queryString)
        {
            string query = PredefinedFunctions.Strlwr(HttpUtility.UrlDecode(_queryString ?? ""));
            object[] queryArgs;
            object[] queryArg;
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

            queryArgs = Global.str2con(query, "&");
            for (i = 1; i <= PredefinedFunctions.qlen(queryArgs); i++)
            {
                queryArg = Global.str2con(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArgs, i)), "=");
                if (PredefinedFunctions.qlen(queryArg) != 2)
                {
                    continue;
                }
                if (EqualHelper.Equal(PredefinedFunctions.qpeek(queryArg, 1), "id"))
                {
                    recordId = CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 2));
                }
                else if (EqualHelper.Equal(PredefinedFunctions.qpeek(queryArg, 1), "typename"))
                {
                    typeName = CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 2));
                }
            }

            if (string.IsNullOrEmpty(recordId) || string.IsNullOrEmpty(typeName))
            {
                Global.error("CRM did not send the record's id and type name!");
                return;
            }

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
                LACCRMReportExecute.recordParameters(entityReport, queryArgs);
            }

            reportRun = LACReportRun.construct(report);
            for (i = 1; i <= PredefinedFunctions.qlen(queryArgs); i++)
            {
                queryArg = Global.str2con(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArgs, i)), "=");
                if (PredefinedFunctions.qlen(queryArg) == 2)
                {
                    reportRun.addParameter(CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 1)), CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 2)));
                }
            }
            if (PredefinedFunctions.qlen(entityReport.PredefinedDestination) > 0)
            {
                reportRun.parmPrintSettings(new SrsPrintDestinationSettings(entityReport.PredefinedDestination));
            }
            reportRun.run();

            Global.info(PredefinedFunctions.strfmt("The Lasernet report %1 has been run for %2 %3.", report.ReportName, typeName, recordId));
        }

        // The active entity report of the CRM entity: select firstonly where EntityName == _entityName && Active.
        private static LACCRMEntityReport findActive(string _entityName)
        {
            LACCRMEntityReport entityReport = new LACCRMEntityReport();

            entityReport.Find(entityReport.__tablehandle());
            entityReport.FirstOnly();
            PredefinedFunctions.Where(
                PredefinedFunctions.newBinNode(
                    PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(entityReport, LACCRMEntityReport.__k_EntityName_ID), new valueNode(_entityName), 18),
                    PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(entityReport, LACCRMEntityReport.__k_Active_ID), new valueNode(NoYes.Yes), 18),
                    13),
                entityReport);
            entityReport.EndFind();

            return entityReport;
        }

        // The parameters CRM sent replace those recorded before for the entity report.
        private static void recordParameters(LACCRMEntityReport _entityReport, object[] _queryArgs)
        {
            LACCRMEntityReportParms parms = new LACCRMEntityReportParms();
            object[] queryArg;

            parms.Find(parms.__tablehandle());
            PredefinedFunctions.Where(PredefinedFunctions.newBinNode(PredefinedFunctions.newFieldExpr(parms, LACCRMEntityReportParms.__k_EntityReportRecId_ID), new valueNode(_entityReport.RecId), 18), parms);
            parms.DeleteAll();

            for (int i = 1; i <= PredefinedFunctions.qlen(_queryArgs); i++)
            {
                queryArg = Global.str2con(CastHelper.ObjectToString(PredefinedFunctions.qpeek(_queryArgs, i)), "=");
                if (PredefinedFunctions.qlen(queryArg) == 2)
                {
                    parms.Clear();
                    parms.EntityReportRecId = _entityReport.RecId;
                    parms.Name = CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 1));
                    parms.Value = CastHelper.ObjectToString(PredefinedFunctions.qpeek(queryArg, 2));
                    parms.insert();
                }
            }
        }
    }
}
