// Stand-in for the standard application class ImageReference and enum ImageReferenceSymbol of Dynamics 365
// Finance and Operations: a reference to a symbol image or an AOT resource image, packed into a container.
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public enum ImageReferenceSymbol { None = 0, Checkbox, CheckboxWithBox, RedSquare, DarkGraySquare, Info, Warning, Error }

    public class ImageReference : XppObjectBase
    {
        private readonly string kind, name, tooltip;

        private ImageReference(string kind, string name, string tooltip) { this.kind = kind; this.name = name; this.tooltip = tooltip ?? ""; }

        public static ImageReference constructForSymbol(ImageReferenceSymbol symbol, string tooltip = "") => new ImageReference("Symbol", symbol.ToString(), tooltip);
        public static ImageReference constructForAotResource(string resource) => new ImageReference("AotResource", resource, "");

        public object[] pack() => new object[] { kind, name, tooltip };
        public static ImageReference unpack(object[] packed) =>
            new ImageReference(CastHelper.ObjectToString(packed[0]), CastHelper.ObjectToString(packed[1]), packed.Length > 2 ? CastHelper.ObjectToString(packed[2]) : "");

        public string Describe() => name + (tooltip.Length > 0 ? $" ({tooltip})" : "");
    }
}
