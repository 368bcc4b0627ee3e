using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// Azure Active Directory tasks of a CRM connection: the app registrations in the Azure portal, the
    /// administrator's consent for an app, and the registration of an app in AX so that it may call AX.
    /// </summary>
    public class LACAADHandler : XppObjectBase
    {
        public const string AppRegistrationsUrl = "https://portal.azure.com/#view/Microsoft_AAD_RegisteredApps/ApplicationsListBlade";

        public void OpenAppReg()
        {
            new Browser().navigate(LACAADHandler.AppRegistrationsUrl, true, false);
        }

        /// <summary>
        /// Sends the administrator to Azure AD to consent for the app of this client id in this tenant.
        /// </summary>
        public void StartConsent(string _clientId)
        {
            new Browser().navigate(PredefinedFunctions.strfmt("https://login.microsoftonline.com/%1/adminconsent?client_id=%2",
                PredefinedFunctions.getcurrenttenant(), System.Uri.EscapeDataString(_clientId)), true, false);
        }

        /// <summary>
        /// Registers the app of this client id in AX (Azure Active Directory applications), once.
        /// </summary>
        public void RegClientIdInAX(string _clientId, string _name = "")
        {
            SysAADClientTable aadClient;

            if (this.IsClientIdRegInAX(_clientId))
            {
                Global.info(PredefinedFunctions.strfmt("The client id %1 is already registered in AX.", _clientId));
                return;
            }

            aadClient = new SysAADClientTable();
            aadClient.AADClientId = _clientId;
            aadClient.Name = _name == "" ? PredefinedFunctions.strfmt("LAC CRM %1", _clientId) : _name;
            aadClient.UserId = "Admin";
            aadClient.insert();

            Global.info(PredefinedFunctions.strfmt("The client id %1 has been registered in AX.", _clientId));
        }

        public bool IsClientIdRegInAX(string _clientId)
        {
            return SysAADClientTable.find(_clientId).RecId != 0;
        }
    }
}
