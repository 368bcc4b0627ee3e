namespace Dynamics.AX.Application
{
    /// <summary>
    /// What a deep link from CRM asks for: nothing in particular (None, also called Undefined), or a report run
    /// whose result is shown as information or as a warning.
    /// </summary>
    public enum LACDeepLinkAction
    {
        None = 0,
        Undefined = 0,
        Info = 1,
        Warning = 2
    }
}
