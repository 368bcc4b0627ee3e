// Stand-in for what Dynamics 365 Finance and Operations gives the deep-link forms: the URL generator of deep links,
// the session tables SysServerSessions and SysClientSessions (this session on this machine), the X++ XML classes
// (XmlDocument, XmlNodeList, xMLNodeListIterator, XmlNode, XmlNamedNodeMap, XmlAttribute, over System.Xml), the
// Brazilian e-invoice QR code class EFDocQRCode_BR (drawn with QRCoder), and the kernel classes Image and Binary.
using System;
using System.IO;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public enum MenuItemType { Display = 0, Output = 1, Action = 2 }

    public class SysServerSessions : Common
    {
        public static readonly int __k_SysServerSessionsId = 2303;
        public static readonly int __k_ServerId_ID = 1;
        public static readonly int __k_AOSId_ID = 2;

        public int ServerId;
        public string AOSId = "";
    }

    public class SysClientSessions : Common
    {
        public static readonly int __k_SysClientSessionsId = 2304;
        public static readonly int __k_SessionId_ID = 1;
        public static readonly int __k_ServerId_ID = 2;

        public int SessionId;
        public int ServerId;
    }

    public class XmlNode : XppObjectBase
    {
        internal readonly System.Xml.XmlNode Node;
        internal XmlNode(System.Xml.XmlNode node) { Node = node; }
        internal static XmlNode Wrap(System.Xml.XmlNode node) => node == null ? null : node is System.Xml.XmlAttribute a ? new XmlAttribute(a) : new XmlNode(node);

        public XmlNamedNodeMap attributes() => Node.Attributes == null ? null : new XmlNamedNodeMap(Node.Attributes);
        public string innerText() => Node.InnerText;
        public string innerText(string value) => Node.InnerText = value ?? "";
        public string name() => Node.Name;
    }

    public class XmlAttribute : XmlNode
    {
        internal XmlAttribute(System.Xml.XmlAttribute attribute) : base(attribute) { }
        public string value() => Node.Value;
        public string value(string v) => Node.Value = v ?? "";
    }

    public class XmlNamedNodeMap : XppObjectBase
    {
        private readonly System.Xml.XmlAttributeCollection attributes;
        internal XmlNamedNodeMap(System.Xml.XmlAttributeCollection attributes) { this.attributes = attributes; }
        public XmlNode getNamedItem(string name) => XmlNode.Wrap(attributes.GetNamedItem(name));
    }

    public class XmlNodeList : XppObjectBase
    {
        internal readonly System.Xml.XmlNodeList Nodes;
        internal XmlNodeList(System.Xml.XmlNodeList nodes) { Nodes = nodes; }
        public int length() => Nodes.Count;
        public XmlNode item(int index) => XmlNode.Wrap(Nodes[index]);
    }

    public class xMLNodeListIterator : XppObjectBase
    {
        private readonly XmlNodeList list;
        private int position;
        public xMLNodeListIterator(XmlNodeList list) { this.list = list; }
        public bool moreValues() => position < list.length();
        public XmlNode value() => moreValues() ? list.item(position) : null;
        public void next() => position++;
    }

    public class XmlDocument : XmlNode
    {
        private readonly System.Xml.XmlDocument document;
        private XmlDocument(System.Xml.XmlDocument document) : base(document) { this.document = document; }

        public static XmlDocument newXml(string xml)
        {
            var document = new System.Xml.XmlDocument { PreserveWhitespace = true };
            document.LoadXml(xml);
            return new XmlDocument(document);
        }

        public XmlNodeList selectNodes(string xpath) => new XmlNodeList(document.SelectNodes(xpath));
        public string xml() => document.OuterXml;
    }

    // Brazilian e-invoice QR codes: the image of the QR code of a text, as PNG data in a container.
    public class EFDocQRCode_BR : XppObjectBase
    {
        public object[] generateQRCode(string text)
        {
            using var generator = new QRCoder.QRCodeGenerator();
            using var data = generator.CreateQrCode(text ?? "", QRCoder.QRCodeGenerator.ECCLevel.M);
            return new object[] { new QRCoder.PngByteQRCode(data).GetGraphic(10) };
        }
    }

    public class Image : XppObjectBase
    {
        private object[] data = ContainerHelper.connull;
        public void setData(object[] value) => data = value ?? ContainerHelper.connull;
        public object getData() => data;
    }
}

namespace Microsoft.Dynamics.Ax.Xpp
{
    public class Binary : XppObjectBase
    {
        private readonly byte[] bytes;
        private Binary(byte[] bytes) { this.bytes = bytes; }

        // The bytes held in a container (as Image.getData() gives them).
        public static Binary constructFromContainer(object[] container) =>
            new Binary(container.SelectMany(v => v as byte[] ?? new byte[0]).ToArray());

        public Stream Getmemorystream() => new MemoryStream(bytes, false);
    }
}

namespace Microsoft.Dynamics.AX.Framework.Utilities.UrlHelper
{
    using global::Dynamics.AX.Application;

    // Deep links to a menu item of this environment: <host>?cmp=<company>&prt=<partition>&mi=<menu item>.
    public class UrlGenerator
    {
        public string HostUrl { get; set; }
        public string Company { get; set; }
        public string Partition { get; set; }
        public string MenuItemName { get; set; }
        public MenuItemType MenuItemType { get; set; }
        /// <summary>
        /// The flag is ignored in this stub, so the query is always written in plain text, whereas
        /// the platform's generator encrypts the request query when it is set.
        /// </summary>
        public bool EncryptRequestQuery { get; set; }

        public Uri GenerateFullUrl()
        {
            var item = MenuItemType == MenuItemType.Display ? MenuItemName : MenuItemType.ToString().ToLowerInvariant() + ":" + MenuItemName;
            var query = $"cmp={Uri.EscapeDataString(Company ?? "")}&prt={Uri.EscapeDataString(Partition ?? "")}&mi={Uri.EscapeDataString(item ?? "")}";
            return new Uri(HostUrl + "?" + query);
        }
    }
}
