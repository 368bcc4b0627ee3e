// Stand-in for the Lasernet Connector base model's print destinations: its values of SRSPrintMediumType
// (Lasernet, Lasernet screen), its extension of SrsPrintDestinationSettings (LACSrsPrintDestinationSettings_Extension,
// LACDestinationSettings), which adds the Lasernet destinations to the settings dialog, and LACReportNameFinder,
// which fits destination settings to the Lasernet setup.
using System.Collections.Generic;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public static partial class ExtensibleEnumValues
    {
        public static class SRSPrintMediumType_LACExtension_Values
        {
            public static readonly SRSPrintMediumType LAC = (SRSPrintMediumType)100;
            public static readonly SRSPrintMediumType LACScreen = (SRSPrintMediumType)101;
        }
    }

    public class LACDestinationSettings : XppObjectBase
    {
        private NoYes isEnabled, onlyLaserNet;

        public NoYes enabled() => isEnabled;
        public NoYes enabled(NoYes value) => isEnabled = value;
        public NoYes onlyLaserNetDestinations() => onlyLaserNet;
        public NoYes onlyLaserNetDestinations(NoYes value) => onlyLaserNet = value;
    }

    public static class LACSrsPrintDestinationSettings_Extension
    {
        public static LACDestinationSettings lacDestinationSettings(SrsPrintDestinationSettings _settings) =>
            _settings.lacSettings ??= new LACDestinationSettings();
    }

    // The class extension's part of the settings: its state, and the dialog's destinations.
    public partial class SrsPrintDestinationSettings
    {
        internal LACDestinationSettings lacSettings;

        partial void extendDestinations(Dictionary<SRSPrintMediumType, string> destinations)
        {
            if (lacSettings == null || lacSettings.enabled() == NoYes.No) return;
            if (lacSettings.onlyLaserNetDestinations() == NoYes.Yes) destinations.Clear();
            foreach (var medium in new[] { ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LAC, ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LACScreen })
                destinations[medium] = DestinationName(medium);
        }

        static partial void nameDestinations(Dictionary<SRSPrintMediumType, string> names)
        {
            names[ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LAC] = "Lasernet";
            names[ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LACScreen] = "Lasernet screen";
        }
    }

    public class LACReportNameFinder : XppObjectBase
    {
        // A Lasernet medium turns the Lasernet settings on.
        public static void updateDestinationSettings(SrsPrintDestinationSettings _settings)
        {
            var medium = _settings.printMediumType();
            if (medium == ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LAC || medium == ExtensibleEnumValues.SRSPrintMediumType_LACExtension_Values.LACScreen)
                LACSrsPrintDestinationSettings_Extension.lacDestinationSettings(_settings).enabled(NoYes.Yes);
        }

        // A report that is not set up in Lasernet allows no Lasernet destination.
        public static void updatePermissionsFromReport(LACDestinationSettings _lacSettings, LACReport _report)
        {
            if (_report.RecId == 0) _lacSettings.enabled(NoYes.No);
        }
    }
}
