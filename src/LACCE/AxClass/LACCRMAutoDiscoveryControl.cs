using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Dynamics.Client.ServerForm.Contexts;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// Build class of the CRM auto-discovery control: the buttons the form's design gives it.
    /// </summary>
    public class LACBuildCRMAutoDiscoverCtrl : FormBuildControl
    {
        private List buttons;

        public List parmButtons() => buttons;
        public List parmButtons(List _buttons) => buttons = _buttons;
    }

    /// <summary>
    /// CRM auto-discovery control: one button per data contract. A button signs the user in at the authority
    /// instance URL + tenant with the Azure AD client id, for the resource APIAuthURL, then calls APIURL with
    /// that token and hands the answer to ReceivedJSON, or what went wrong to ReceivedError.
    /// </summary>
    [FormControlAttribute("LACCRMAutoDiscoveryControl", "", "LACBuildCRMAutoDiscoverCtrl")]
    public class LACCRMAutoDiscoveryControl : FormTemplateControl
    {
        // Tokens already had and when they expire, per user and sign-in (authority, tenant, client id, resource), as each
        // user's browser keeps them; the users of this server share the dictionary, so it is used under its lock.
        private static readonly Dictionary<string, (string token, DateTime expires)> tokenCache = new Dictionary<string, (string token, DateTime expires)>();
        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        // The sign-in answers with a redirect to the reply address; it is read, not followed.
        private static readonly HttpClient signInHttp = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(30) };

        private List buttons;

        public LACCRMAutoDiscoveryControl()
        {
        }

        public LACCRMAutoDiscoveryControl(FormBuildControl _build, FormRun _formRun) : base(_build, _formRun)
        {
        }

        public override void applyBuild()
        {
            LACBuildCRMAutoDiscoverCtrl build = this.build() as LACBuildCRMAutoDiscoverCtrl;

            if (build != null)
            {
                buttons = build.parmButtons();
            }
        }

        public override void init()
        {
            if (buttons == null)
            {
                return;
            }

            ListEnumerator enumerator = buttons.getEnumerator();
            while (enumerator.Movenext())
            {
                string controlName = ((LACCRMAutoDiscoveryDataContract)enumerator.Current()).parmControlName();
                this.addCommandButton(controlName, "Fetch CRM instances", () => this.run(controlName));
            }
        }

        public List parmButtons() => buttons;
        public List parmButtons(List _buttons) => buttons = _buttons;

        public virtual void ReceivedJSON(string _clientId, string _apiUrl, string _json)
        {
        }

        public virtual void ReceivedError(string _clientId, string _apiUrl, string _error, string _errorHeader)
        {
            Global.error(PredefinedFunctions.strfmt("%1: %2", _errorHeader, _error));
        }

        /// <summary>
        /// The button of that name was clicked: sign in, then call the API (or hand on the token alone).
        /// </summary>
        public void run(string _controlName)
        {
            LACCRMAutoDiscoveryDataContract contract = this.findContract(_controlName);
            if (contract == null)
            {
                return;
            }

            string clientId = contract.parmAADClientId();
            string apiUrl = contract.parmAPIURL();
            string token;

            try
            {
                token = this.signIn(contract);
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is UriFormatException || e is TaskCanceledException)
            {
                this.ReceivedError(clientId, apiUrl, e.Message, "Sign-in failed");
                return;
            }

            if (contract.parmOnlyReturnToken())
            {
                this.ReceivedJSON(clientId, apiUrl, token);
                return;
            }

            try
            {
                using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, apiUrl);
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                using HttpResponseMessage response = http.Send(request);
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (response.IsSuccessStatusCode)
                {
                    this.ReceivedJSON(clientId, apiUrl, body);
                }
                else
                {
                    this.ReceivedError(clientId, apiUrl, body, PredefinedFunctions.strfmt("The CRM discovery service refused the request (%1 %2)", (int)response.StatusCode, response.ReasonPhrase));
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is UriFormatException || e is TaskCanceledException)
            {
                this.ReceivedError(clientId, apiUrl, e.Message, "The CRM discovery service could not be reached");
            }
        }

        private LACCRMAutoDiscoveryDataContract findContract(string _controlName)
        {
            ListEnumerator enumerator = buttons.getEnumerator();
            while (enumerator.Movenext())
            {
                LACCRMAutoDiscoveryDataContract contract = (LACCRMAutoDiscoveryDataContract)enumerator.Current();
                if (contract.parmControlName() == _controlName)
                {
                    return contract;
                }
            }
            return null;
        }

        // The user's sign-in at <authority instance URL>/<tenant> for the resource (implicit grant): the authority sends
        // the user back to this Finance and Operations address with the token in the fragment; no password is asked here.
        private string signIn(LACCRMAutoDiscoveryDataContract _contract)
        {
            string authority = _contract.parmAuthorityInstanceURL().TrimEnd('/') + "/" + _contract.parmTenant();
            string cacheKey = PredefinedFunctions.curuserid() + "|" + authority + "|" + _contract.parmAADClientId() + "|" + _contract.parmAPIAuthURL();

            lock (tokenCache)
            {
                if (_contract.parmClearCacheFirst())
                {
                    tokenCache.Remove(cacheKey);
                }
                if (tokenCache.TryGetValue(cacheKey, out var cached) && cached.expires > DateTime.UtcNow)
                {
                    return cached.token;
                }
            }

            string query = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["response_type"] = "token",
                ["client_id"] = _contract.parmAADClientId(),
                ["resource"] = _contract.parmAPIAuthURL(),
                ["redirect_uri"] = SessionContext.Current.RequestUrl.GetLeftPart(UriPartial.Authority) + "/"
            }).ReadAsStringAsync().GetAwaiter().GetResult();
            using HttpResponseMessage response = signInHttp.GetAsync(authority + "/oauth2/authorize?" + query).GetAwaiter().GetResult();
            string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            Uri replyUrl = response.Headers.Location;
            NameValueCollection answer = HttpUtility.ParseQueryString(replyUrl != null && replyUrl.IsAbsoluteUri ? replyUrl.Fragment.TrimStart('#') : "");
            string token = answer["access_token"];
            if (token == null)
            {
                throw new InvalidOperationException(PredefinedFunctions.strfmt("%1 %2", (int)response.StatusCode, replyUrl?.ToString() ?? body));
            }

            lock (tokenCache)
            {
                tokenCache[cacheKey] = (token, DateTime.UtcNow.AddSeconds(int.TryParse(answer["expires_in"], out int seconds) ? seconds : 0));
            }
            return token;
        }
    }
}
