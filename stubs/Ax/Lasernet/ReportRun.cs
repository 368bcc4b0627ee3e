// Stand-in for the Lasernet Connector base model's report run and for the Lasernet server that renders it: a run of
// a Lasernet report with its parameters and print destination is recorded as a job (LACReportJob), and its output,
// a text document with the report, the destination and the parameters, goes to the user's download folder.
using System.IO;
using System.Linq;
using System.Text;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class LACReportJob : Common
    {
        public const int __k_LACReportJobId = 60605;
        public const int __k_ReportName_ID = 1, __k_Destination_ID = 2, __k_Parameters_ID = 3, __k_OutputFile_ID = 4;

        public string ReportName = "";
        public string Destination = "";
        public string Parameters = "";
        public string OutputFile = "";
    }

    public class LACReportRun : XppObjectBase
    {
        private readonly LACReport report;
        private readonly Map parameters = new Map(Types.String, Types.String);
        private SrsPrintDestinationSettings printSettings = new SrsPrintDestinationSettings();

        private LACReportRun(LACReport report) { this.report = report; }

        public static LACReportRun construct(LACReport _report) => new LACReportRun(_report);

        public void addParameter(string _name, string _value) => parameters.insert(_name, _value ?? "");
        public SrsPrintDestinationSettings parmPrintSettings(SrsPrintDestinationSettings _settings) => printSettings = _settings ?? printSettings;

        // Renders the report: the job is recorded and the output written; the job's output file is returned.
        public string run()
        {
            var job = new LACReportJob
            {
                ReportName = report.ReportName,
                Destination = SrsPrintDestinationSettings.DestinationName(printSettings.printMediumType()),
                Parameters = string.Join("&", parameters.Items.Select(p => $"{p.Key}={p.Value}"))
            };
            job.insert();
            Directory.CreateDirectory(Session.Current.DownloadFolder);
            job.OutputFile = Path.Combine(Session.Current.DownloadFolder, $"{report.ReportName}_{job.RecId}.txt");
            var text = new StringBuilder().AppendLine($"Lasernet report {job.ReportName}").AppendLine($"Destination: {job.Destination}");
            foreach (var p in parameters.Items) text.AppendLine($"{p.Key} = {p.Value}");
            System.IO.File.WriteAllText(job.OutputFile, text.ToString());
            job.update();
            return job.OutputFile;
        }
    }
}
