// Stand-in for the host's rules service (STATISTICA.Rules, the external service c9e2802f-...): it
// reads a rule set (RulesObject XML) and names the documents, models and rule sets it references
// (ReferencedDocuments/Document, ReferencedModels/Model, ReferencedRules/Rules). It runs no rules.
using System;
using System.Linq;
using System.Xml;
using STATISTICA;

namespace StatisticaHost
{
    public partial class RulesServiceClass : STATISTICA.Rules
    {
        private XmlDocument doc = new XmlDocument();

        public string Rules
        {
            get { return doc.OuterXml; }
            set { doc = new XmlDocument(); doc.LoadXml(value); }
        }

        public object ReferencedDocuments => Referenced("//ReferencedDocuments/Document");

        public object ReferencedModels => Referenced("//ReferencedModels/Model");

        public object ReferencedRules => Referenced("//ReferencedRules/Rules");

        public object DataSource { get; set; }

        private string[] Referenced(string xpath)
        {
            return doc.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText.Trim()).ToArray();
        }

        public object Run() { throw new NotImplementedException("The stand-in runs no rules"); }
        public bool Edit(int hwndParent = 0, string source_path = "", int source_sdms_ver = 0) { throw new NotImplementedException(); }
        public void Parse() { }
        public void PreloadCacheableData() { }
        public string GenerateCode(Language lang, string bstrFunctionName, out object ReferencesArray) { throw new NotImplementedException(); }
        public string GetDependencyReport(bool IncludeNestedDependencies) { throw new NotImplementedException(); }
    }
}
