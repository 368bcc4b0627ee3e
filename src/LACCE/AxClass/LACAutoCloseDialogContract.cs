using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// What the auto-close dialog (form LACAutoCloseDialog) shows, handed to it as Args.parmObject():
    /// header, text, the kind of message (its icon) and whether and when it closes by itself.
    /// </summary>
    public class LACAutoCloseDialogContract : XppObjectBase
    {
        private string header = "";
        private string text = "";
        private DialogBoxType dialogBoxType = DialogBoxType.InfoBox;
        private int autoCloseAfter = 5;
        private bool autoCloseEnabled = true;

        public string parmHeader() => header;
        public string parmHeader(string _header) => header = _header;

        public string parmText() => text;
        public string parmText(string _text) => text = _text;

        public DialogBoxType parmDialogBoxType() => dialogBoxType;
        public DialogBoxType parmDialogBoxType(DialogBoxType _dialogBoxType) => dialogBoxType = _dialogBoxType;

        public int parmAutoCloseAfter() => autoCloseAfter;
        public int parmAutoCloseAfter(int _autoCloseAfter) => autoCloseAfter = _autoCloseAfter;

        public bool parmAutoCloseEnabled() => autoCloseEnabled;
        public bool parmAutoCloseEnabled(bool _autoCloseEnabled) => autoCloseEnabled = _autoCloseEnabled;
    }
}
