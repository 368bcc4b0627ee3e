// Stand-in for the kernel classes xArgs and Args of Dynamics 365 Finance and Operations: what a caller hands to a form.
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class xArgs : XppObjectBase
    {
        private string nameValue = "";
        private object objectValue;
        private XppObjectBase parmObjectValue;
        private object callerValue;
        private Common recordValue;
        private int enumTypeValue;
        private object enumValue;
        private string parmValue = "";
        private string menuItemNameValue = "";

        public string name() => nameValue;
        public string name(string value) => nameValue = value;
        public object @object() => objectValue;
        public object @object(object value) => objectValue = value;
        public XppObjectBase parmObject() => parmObjectValue;
        public XppObjectBase parmObject(XppObjectBase value) => parmObjectValue = value;
        public object caller() => callerValue;
        public object caller(object value) => callerValue = value;
        public Common record() => recordValue;
        public Common record(Common value) => recordValue = value;
        public int parmEnumType() => enumTypeValue;
        public int parmEnumType(int value) => enumTypeValue = value;
        public object parmEnum() => enumValue;
        public object parmEnum(object value) => enumValue = value;
        public string parm() => parmValue;
        public string parm(string value) => parmValue = value ?? "";
        public string menuItemName() => menuItemNameValue;
        public string menuItemName(string value) => menuItemNameValue = value ?? "";
    }

    public class Args : xArgs
    {
        public Args() { }
        public Args(string name) { this.name(name); }
    }
}
