// Stand-in for standard application classes and tables of Dynamics 365 Finance and Operations that the forms and
// the model's classes call: Browser, File::SendFileToUser, SysLookup::lookupList, SysResource and resourceNode
// (the model's AxResource folder), the session context, and the table SysAADClientTable (Azure AD applications
// allowed to call this environment).
using System;
using System.IO;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// navigate ignores newWindow and showExitWarning in this stub; in Dynamics 365 newWindow opens
    /// the address in a new browser tab.
    /// </summary>
    public class Browser : XppObjectBase
    {
        // The user's browser goes to the address (the client prints it).
        public void navigate(string url, bool newWindow = false, bool showExitWarning = true) => Session.Current.Driver.Navigate(url);
    }

    public class File : XppObjectBase
    {
        // The file goes to the user: into the client's download folder.
        public static void SendFileToUser(Stream stream, string fileName)
        {
            Directory.CreateDirectory(Session.Current.DownloadFolder);
            var path = Path.Combine(Session.Current.DownloadFolder, Path.GetFileName(fileName));
            var position = stream.CanSeek ? stream.Position : 0;
            if (stream.CanSeek) stream.Position = 0;
            using (var target = System.IO.File.Create(path)) stream.CopyTo(target);
            if (stream.CanSeek) stream.Position = position;
            Info.Current.add(Info.InfoType, $"The file {Path.GetFileName(fileName)} has been downloaded.");
        }
    }

    public static class SysLookup
    {
        // A lookup that offers the list's values; the picked one is typed into the control.
        public static void lookupList(FormStringControl control, List values, string caption = "")
        {
            var options = Global.list2Con(values).Select(CastHelper.ObjectToString).ToList();
            var answer = Session.Current.Driver.Ask(string.IsNullOrEmpty(caption) ? $"Select a value for {control.name()}" : caption, options);
            if (options.Contains(answer)) control.Set(answer);
        }
    }

    public class resourceNode : XppObjectBase
    {
        internal readonly string Path;
        internal resourceNode(string path) { Path = path; }
        public string filename() => System.IO.Path.GetFileName(Path);
        public string name() => System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Path));
    }

    // AOT resources: the folder AxResource/<Name>/ of the model holds the resource's one file.
    public static class SysResource
    {
        public static resourceNode getResourceNode(string name)
        {
            var folder = Metadata.Path("AxResource", name);
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault() : null;
            return file == null ? null : new resourceNode(file);
        }

        public static bool checkIfResourceExists(string name) => getResourceNode(name) != null;

        // The resource's data: its text as element 1 of the container.
        public static object[] getResourceNodeData(resourceNode node) =>
            node == null ? ContainerHelper.connull : new object[] { System.IO.File.ReadAllText(node.Path) };
    }

    public class SysAADClientTable : Common
    {
        public static readonly int __k_SysAADClientTableId = 2390;
        public static readonly int __k_AADClientId_ID = 1;
        public static readonly int __k_Name_ID = 2;
        public static readonly int __k_UserId_ID = 3;

        public string AADClientId = "";
        public string Name = "";
        public string UserId = "";

        public static SysAADClientTable find(string clientId) =>
            FindFirst<SysAADClientTable>(r => string.Equals(r.AADClientId, clientId, StringComparison.OrdinalIgnoreCase));
    }
}

namespace Microsoft.Dynamics.Client.ServerForm.Contexts
{
    public class SessionContext
    {
        public static SessionContext Current => new SessionContext();
        // The address the user's browser opened this session with.
        public Uri RequestUrl => new Uri(Session.Current.RequestUrl ?? Session.Current.BaseUrl);
    }
}
