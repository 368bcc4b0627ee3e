// Stand-in for the demo company's data of a Dynamics 365 Finance and Operations environment: the records that the
// installed models' setup holds before anybody works in it (DemoData.xml files of the stand-ins, built in as
// resources; one element a record, named after its table, one attribute a field). Sessions with DemoData start with them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Dynamics.Ax.Xpp;

namespace LACCE.Stubs.Ax
{
    internal static class DemoRecords
    {
        internal static void Fill(Session session, Type table, List<Common> records)
        {
            var assembly = typeof(DemoRecords).Assembly;
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => n.EndsWith("DemoData.xml", StringComparison.Ordinal)))
            {
                using var stream = assembly.GetManifestResourceStream(resource);
                foreach (var element in XDocument.Load(stream).Root.Elements(table.Name))
                {
                    var record = (Common)Activator.CreateInstance(table);
                    foreach (var attribute in element.Attributes()) record.SetFieldValue(attribute.Name.LocalName, attribute.Value);
                    record.RecId = session.NextRecId();
                    records.Add(record);
                }
            }
        }
    }
}
