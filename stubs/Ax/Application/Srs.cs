// Stand-in for the SSRS print destinations of Dynamics 365 Finance and Operations (SRSPrintMediumType,
// SrsPrintDestinationSettings, SrsReportRunUtil's print settings dialog) and for the compiler's container of
// extensible-enum extension values (ExtensibleEnumValues), which the installed models fill (partial parts).
using System;
using System.Collections.Generic;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    // Extensible: models add values through ExtensibleEnumValues.
    public enum SRSPrintMediumType { Screen = 0, Printer = 1, File = 2, Email = 3 }

    public static partial class ExtensibleEnumValues { }

    // Where a report goes. Class extensions add their own settings and destinations (partial parts).
    public partial class SrsPrintDestinationSettings : XppObjectBase
    {
        private SRSPrintMediumType mediumType = SRSPrintMediumType.Screen;

        public SrsPrintDestinationSettings() { }

        // From pack(): [medium]; an empty container gives the default settings.
        public SrsPrintDestinationSettings(object[] packed)
        {
            if (packed != null && packed.Length > 0) mediumType = (SRSPrintMediumType)CastHelper.ObjectToInt(packed[0]);
        }

        public SRSPrintMediumType printMediumType() => mediumType;
        public SRSPrintMediumType printMediumType(SRSPrintMediumType value) => mediumType = value;
        public object[] pack() => new object[] { (int)mediumType };

        // The destinations the settings dialog offers, by name.
        internal Dictionary<SRSPrintMediumType, string> Destinations()
        {
            var destinations = Enum.GetValues<SRSPrintMediumType>().ToDictionary(m => m, DestinationName);
            extendDestinations(destinations);
            return destinations;
        }

        partial void extendDestinations(Dictionary<SRSPrintMediumType, string> destinations);

        // The name of a destination, the models' destinations included, whichever destinations a dialog offers.
        internal static string DestinationName(SRSPrintMediumType medium)
        {
            var names = Enum.GetValues<SRSPrintMediumType>().ToDictionary(m => m, m => m.ToString());
            nameDestinations(names);
            return names.TryGetValue(medium, out var name) ? name : ((int)medium).ToString();
        }

        static partial void nameDestinations(Dictionary<SRSPrintMediumType, string> names);
    }

    public class SrsReportRunUtil : XppObjectBase
    {
        // The print settings dialog: the user picks one of the offered destinations, or cancels (false).
        public static bool showSettingsDialog(SrsPrintDestinationSettings settings)
        {
            var destinations = settings.Destinations();
            var answer = Session.Current.Driver.Ask($"Print destination (now: {SrsPrintDestinationSettings.DestinationName(settings.printMediumType())})", destinations.Values.Append("Cancel").ToList());
            var chosen = destinations.FirstOrDefault(d => string.Equals(d.Value, answer, StringComparison.OrdinalIgnoreCase));
            if (chosen.Value == null) return false;
            settings.printMediumType(chosen.Key);
            return true;
        }
    }
}
