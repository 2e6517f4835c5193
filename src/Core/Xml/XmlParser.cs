using System.Xml.Linq;

namespace SCSI.Core.Xml
{
    public static class XmlParser
    {
        // A script runs hidden when its root element has hidden="true", in any case.
        public static bool IsHidden(string path)
        {
            return XDocument.Load(path).Root.Attribute("hidden")?.Value.ToLower() == "true";
        }
    }
}
