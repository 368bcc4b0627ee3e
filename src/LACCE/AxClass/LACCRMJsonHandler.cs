using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// JSON helper of the CRM instance lookup; the lookup only creates it.
    /// </summary>
    public class LACCRMJsonHandler : XppObjectBase
    {
    }
}
