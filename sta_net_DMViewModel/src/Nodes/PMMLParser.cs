/*
 * Extracts model metadata from an XML model string: target and predictor field names, whether the
 * response is categorical, component numbers, time codes, batch and time variables, continuous
 * predictors, and which analysis tag appears. Setting Pmml clears every cached result. The name
 * lists and the categorical flag are then filled together by one Parse pass on first read, while
 * components, time codes, batch, time and continuous predictors each load the string again through
 * their own helper. Parse tries a DataDictionary layout, then a deployment model deserialized by
 * its root element name, then ResponseList and PredictorList elements; a deployment model also
 * switches the node title and hides the text display. CurrentNode is recomputed from the markup on
 * every read, and MacroString turns the markup into concatenated string literals.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Text;
    using System.Collections.Generic;
    using System.Reflection;
    using System.IO;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Reads target and predictor names, categorical flag, components, time codes and analysis type
    /// from model markup, each parsed lazily on first read and cached until Pmml is set again.
    /// </summary>
    [ComVisible(false)]
    public class PMMLParser
    {
        /// <summary>
        /// Raw markup that every lazy read parses; it is assigned only through the Pmml setter,
        /// which resets all caches at the same time.
        /// </summary>
        private string m_Pmml;
        /// <summary>
        /// Held independently of Pmml: setting it clears no cached results and changes nothing that
        /// the getters below return.
        /// </summary>
        private string m_Pmml4_2;
        /// <summary>
        /// Indexed by the AnalysisNodes values, so both must keep the same order; each entry is
        /// also the element tag searched for.
        /// </summary>
        private static string[] AnalysisNodeNames = new[] { "None", "BMPLS", "TMPLS", "TMPCA", "PCA", "PLS" };
        /// <summary>
        /// GetCurrentNode casts values 1 to 5 to int to look up their tag names; it never returns 6
        /// or 7.
        /// </summary>
        public enum AnalysisNodes { None = 0, BMPLS = 1, TMPLS = 2, TMPCA = 3, PCA = 4, PLS = 5,
            // names used by sta_net_DMModel; values not confirmed
            MBPCAAnalysis = 6, MPCAAnalysis = 7 };
        /// <summary>
        /// Filled together by Parse. Null means either not parsed yet or nothing found, and in both
        /// cases the getter parses again.
        /// </summary>
        private List<string> m_DependentVariable;
        private List<string> m_Predictors;
        /// <summary>
        /// Null when no response was found; otherwise true or false, taken from the target's optype
        /// or from the noNominals count.
        /// </summary>
        private bool? m_IsResponseCategorical;
        /// <summary>
        /// Both arrays are cached only once a helper returns non-null; the setters can replace them
        /// until Pmml is next set.
        /// </summary>
        private string[] m_Components;
        private string[] m_TimeCodes;
        /// <summary>
        /// Names of the DataField whose optype is exactly time or batch, looked up separately by
        /// GetVariable.
        /// </summary>
        string m_sTimeVariable;
        string m_sBatchVariable;
        /// <summary>
        /// Names of predictor fields without a category count, filled by GetContPredictors.
        /// </summary>
        private List<string> m_ContPredictors;
        /// <summary>
        /// Resource title shown for the node; Parse switches it to the model title when the markup
        /// deserializes as a deployment model.
        /// </summary>
        private string m_PMMLNodeName;
        /// <summary>
        /// Starts true and is cleared only by the deployment model path in Parse; setting Pmml
        /// turns it back on.
        /// </summary>
        private bool m_ShowPMMLText = true;

        public string Pmml
        {
            get { return m_Pmml; }
            set
            {
                // Clearing the cached results forces the next read to parse again; components,
                // time codes, batch, time and continuous predictors are cleared as well, and the
                // node title and text display return to those of a plain PMML model.
                m_DependentVariable = null;
                m_Predictors = null;
                m_IsResponseCategorical = null;
                m_Components = null;
                m_TimeCodes = null;
                m_sBatchVariable = null;
                m_sTimeVariable = null;
                m_ContPredictors = null;
                m_PMMLNodeName = Support.Resource.ID_PMML_MODEL_PMML_NODE_TITLE;
                m_ShowPMMLText = true;
                m_Pmml = value;
            }
        }

        public string Pmml4_2
        {
            get { return m_Pmml4_2; }
            set { m_Pmml4_2 = value; }
        }

        /// <summary>
        /// Not cached: every read loads and scans the whole markup again, and malformed markup
        /// raises XmlException from GetCurrentNode.
        /// </summary>
        public AnalysisNodes CurrentNode
        {
            get
            {
                AnalysisNodes analysisNode = AnalysisNodes.None;
                analysisNode = GetCurrentNode();
                return analysisNode;
            }
        }

        /// <summary>
        /// One Parse pass fills this list, Predictors and IsResponseCategorical together, so
        /// reading any of them populates the others.
        /// </summary>
        [XmlIgnore]
        public List<string> DependentVariable
        {
            get
            {
                if (m_DependentVariable == null)
                {
                    Parse();
                }
                return m_DependentVariable;
            }
        }

        /// <summary>
        /// A parse triggered here also refills the dependent variable list and the categorical flag
        /// from the same document.
        /// </summary>
        [XmlIgnore]
        public List<string> Predictors
        {
            get
            {
                if (m_Predictors == null)
                {
                    Parse();
                }
                return m_Predictors;
            }
        }

        /// <summary>
        /// Each name is wrapped in single quotes and followed by a space, then the end is trimmed,
        /// e.g. Y1 and Y2 give 'Y1' 'Y2'; an empty list gives an empty string and a null list gives
        /// null.
        /// </summary>
        [XmlIgnore]
        public string DependentVariableNames
        {
            get
            {
                if (DependentVariable != null)
                {
                    string vars = "";
                    foreach (var depVar in DependentVariable)
                    {
                        vars += "'" + depVar + "' ";
                    }
                    return vars.Trim();
                }
                return null;
            }
        }

        /// <summary>
        /// Same quoting as DependentVariableNames, e.g. predictors a, b, c give 'a' 'b' 'c'.
        /// </summary>
        [XmlIgnore]
        public string PredictorVariableNames
        {
            get
            {
                if (Predictors != null)
                {
                    string vars = "";
                    foreach (var pred in Predictors)
                    {
                        vars += "'" + pred + "' ";
                    }
                    return vars.Trim();
                }
                return null;
            }
        }

        /// <summary>
        /// Set only by the DataDictionary and ResponseList paths; the deployment model path leaves
        /// it null, so for such markup every read parses again.
        /// </summary>
        [XmlIgnore]
        public bool? IsResponseCategorical
        {
            get
            {
                if (m_IsResponseCategorical == null)
                {
                    Parse();
                }
                return m_IsResponseCategorical;
            }
        }

        [XmlIgnore]
        public bool CanBeDeployedWithRapidDeployment
        {
            get
            {
                // A model counts as deployable whenever parsing set a categorical flag, true or
                // false; null means no response was found.
                return (IsResponseCategorical != null);
            }
        }

        /// <summary>
        /// The setter's value is kept until Pmml is set again; a null value makes the next read
        /// scan the markup.
        /// </summary>
        [XmlIgnore]
        public string[] Components
        {
            get
            {
                if (m_Components == null)
                {
                    // GetComponents returns null unless there is exactly one Components element,
                    // which leaves the cache empty so later reads scan again.
                    m_Components = GetComponents();
                }
                return m_Components;
            }
            set { m_Components = value; }
        }

        [XmlIgnore]
        public string BatchVariable
        {
            get
            {
                // A null result from GetVariable leaves the cache empty, so a document without a
                // matching field is parsed again on every read.
                if (m_sBatchVariable == null)
                
                    m_sBatchVariable = GetVariable("batch");
                
                return m_sBatchVariable;
            }

            // A value set here stays until Pmml is set again; setting null makes the next read
            // look it up in the markup.
            set
            {
                m_sBatchVariable = value;
            }
        }

        /// <summary>
        /// Same lookup as BatchVariable, but for the field whose optype is exactly time; a missing
        /// field is looked up again on every read.
        /// </summary>
        [XmlIgnore]
        public string TimeVariable
        {
            get
            {
                if (m_sTimeVariable == null)
                    m_sTimeVariable = GetVariable("time");
                return m_sTimeVariable;
            }

            set
            {
                m_sTimeVariable = value;
            }
        }

        /// <summary>
        /// GetTimeCodes gives null when the markup has no Code elements, so such markup is
        /// rescanned on every read.
        /// </summary>
        [XmlIgnore]
        public string[] TimeCodes
        {
            get
            {
                if (m_TimeCodes == null)
                {
                    m_TimeCodes = GetTimeCodes();
                }
                return m_TimeCodes;
            }
            set { m_TimeCodes = value; }
        }

        /// <summary>
        /// GetContPredictors returns a list even when nothing matches, so after one read the cache
        /// holds until Pmml or this setter changes it.
        /// </summary>
        [XmlIgnore]
        public List<string> ContPredictors
        {
            get
            {
                if (m_ContPredictors == null)
                {
                    m_ContPredictors = GetContPredictors();
                }
                return m_ContPredictors;
            }
            set { m_ContPredictors = value; }
        }

        /// <summary>
        /// Read-only here; changed only by the Pmml setter, the constructor and the deployment
        /// model path in Parse.
        /// </summary>
        [XmlIgnore]
        public string PMMLNodeName
        {
            get
            {
                return m_PMMLNodeName;
            }

        }

        /// <summary>
        /// False only after Parse has recognised a deployment model, which also happens as a side
        /// effect of reading the name lists.
        /// </summary>
        [XmlIgnore]
        public bool ShowPMMLText
        {
            get
            {
                return m_ShowPMMLText;
            }
        }

        /// <summary>
        /// Sets the plain title directly, because the Pmml setter does not run when no markup is
        /// passed.
        /// </summary>
        public PMMLParser()
        {
            m_PMMLNodeName = Support.Resource.ID_PMML_MODEL_PMML_NODE_TITLE;
        }

        /// <summary>
        /// Assigning through the property leaves every cache empty, so no parsing happens until a
        /// value is first read.
        /// </summary>
        public PMMLParser(string pmml)
            : this()
        {
            this.Pmml = pmml;
        }

        /// <summary>
        /// Encodes the string as UTF-8 bytes and lets XmlSerializer read them; markup that does not
        /// fit the type raises InvalidOperationException from Deserialize.
        /// </summary>
        public static object DeserializeObject(string xml, System.Type type)
        {
            if (type == null) return null;
            XmlSerializer serializer = new XmlSerializer(type);
            MemoryStream stream = new MemoryStream(Serialization.StringToUTF8ByteArray(xml));
            return serializer.Deserialize(stream);
        }

        /// <summary>
        /// Public form that loads Pmml itself; a malformed string raises XmlException to the
        /// caller.
        /// </summary>
        public bool IsGenericDeploymentKModel(out IDeploymentModelBase model)
        {
            return IsGenericDeploymentKModel(null, out model);
        }
        /// <summary>
        /// Parse passes in its own loaded document, but only for the root name lookup;
        /// deserialization still reads the raw Pmml string.
        /// </summary>
        internal bool IsGenericDeploymentKModel(XmlDocument xmldom, out IDeploymentModelBase model)
        {
            if (xmldom == null)
            {
                xmldom = new XmlDocument();
                xmldom.LoadXml(Pmml);
            }
            // The root element name picks a type in the view-model namespace; an unknown name
            // gives a null type, so DeserializeObject returns null and this reports false.
            var value = DeserializeObject(Pmml, System.Type.GetType(string.Format("AlreRen.DataMinerNodes.ViewModel.{0}", xmldom.DocumentElement.Name)));
            // The deserialized object must also implement IDeploymentModelBase; an object of a
            // matching type that does not still gives false and a null model.
            if (value != null && value is IDeploymentModelBase)
            {
                model = value as IDeploymentModelBase;
                return true;
            }
            else
            {
                model = null;
                return false;
            }
        }

        /// <summary>
        /// Three layouts are tried: a DataDictionary with MiningSchema, then a deployment model
        /// recognised by its root element, then ResponseList and PredictorList elements. Malformed
        /// markup is ignored and leaves the fields null.
        /// </summary>
        private void Parse()
        {
            // With no markup every field stays null, so each read of the lazy properties calls
            // Parse again and returns null.
            if (Pmml == null)
                return;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Pmml);
                // Only the first DataDictionary and the first MiningSchema are used; any later
                // ones are ignored.
                XmlNodeList list = doc.GetElementsByTagName("DataDictionary");
                if (list != null && list.Count > 0)
                {
                    // Stays 0 when no target is named, so the first dictionary field becomes the
                    // dependent variable.
                    int index = 0;
                    string dependentVariableName = string.Empty;
                    XmlNodeList miningSchemaList = doc.GetElementsByTagName("MiningSchema");
                    if (miningSchemaList != null && miningSchemaList.Count > 0)
                    {
                        // Example: schema fields x with usageType active and y with usageType
                        // target give dependentVariableName y.
                        foreach (XmlNode node in miningSchemaList[0].ChildNodes)
                        {
                            foreach (XmlAttribute attribute in node.Attributes)
                            {
                                if (attribute.Name == "usageType")
                                {
                                    if (attribute.Value == "target" ||
                                        attribute.Value == "predicted")
                                    {
                                        dependentVariableName = node.Attributes["name"].Value;
                                        // Breaks only the attribute loop; later schema fields are
                                        // still scanned, so the last target or predicted field
                                        // wins.
                                        break;
                                    }
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(dependentVariableName))
                        {
                            // Finds the target's position by a culture-sensitive name comparison,
                            // e.g. dictionary fields a, b, y with target y give index 2.
                            foreach (XmlNode node in list[0].ChildNodes)
                            {
                                if (node.Attributes["name"].Value.CompareTo(dependentVariableName) == 0)
                                    break;
                                // If the name is not found, index ends equal to the child count
                                // and is reset to 0 below, as when no target is named.
                                index++;
                            }
                            if (index >= list[0].ChildNodes.Count)
                                index = 0;
                        }
                    }
                    // Non-null here because the list count was checked above; the child check
                    // guards against an empty dictionary.
                    XmlNode dataDictionary = list[0];
                    if (dataDictionary != null && dataDictionary.ChildNodes != null && dataDictionary.ChildNodes.Count > 0)
                    {
                        if (m_DependentVariable == null)
                            m_DependentVariable = new List<string>();
                        m_DependentVariable.Clear();
                        m_DependentVariable.Add(dataDictionary.ChildNodes[index].Attributes["name"].Value);
                        // Only the optype text categorical, in any case, counts; any other optype,
                        // such as continuous, gives false.
                        m_IsResponseCategorical = dataDictionary.ChildNodes[index].Attributes["optype"].Value
                            .Equals("categorical", StringComparison.InvariantCultureIgnoreCase);

                        // With one field there are no predictors and m_Predictors stays null, so
                        // each Predictors read triggers a fresh parse.
                        if (dataDictionary.ChildNodes.Count > 1)
                        {
                            if (m_Predictors == null)
                                m_Predictors = new List<string>();
                            m_Predictors.Clear();
                            // Keeps dictionary order and skips only the target, e.g. fields a, y,
                            // b with target y give predictors a and b.
                            for (int i = 0; i < dataDictionary.ChildNodes.Count; i++)
                            {
                                if (i != index)
                                    m_Predictors.Add(dataDictionary.ChildNodes[i].Attributes["name"].Value);
                            }
                        }
                    }
                }
                else // try RapidDeployment models, then ResponseList/PredictorList nodes
                {
                    IDeploymentModelBase deploymentModel = null;
                    if (IsGenericDeploymentKModel(doc, out deploymentModel))
                    {
                        // Marks the markup as a deployment model: the title switches and the raw
                        // text is hidden until Pmml is set again.
                        m_PMMLNodeName = Support.Resource.ID_PMML_MODEL_PMML_NODE_MODEL;
                        m_ShowPMMLText = false;
                        try
                        {
                            // Read by reflection so any deployment model exposing these properties
                            // works; a missing property leaves the list unset rather than failing.
                            m_DependentVariable = new List<string>(deploymentModel.GetType().GetProperty("DependentVariables").GetValue(deploymentModel) as IEnumerable<string>);
                        }
                        catch { }
                        try
                        {
                            m_Predictors = new List<string>(deploymentModel.GetType().GetProperty("PredictorVariables").GetValue(deploymentModel) as IEnumerable<string>);
                        }
                        catch { }
                    }
                    else
                    {
                        // Reached only when there is no DataDictionary and the document does not
                        // deserialize as a deployment model.
                        XmlNodeList responseList = doc.GetElementsByTagName("ResponseList");
                        if (responseList != null && responseList.Count > 0 && responseList[0].ChildNodes != null && responseList[0].ChildNodes.Count > 0)
                        {
                            int noNominals = 0;
                            m_DependentVariable = new List<string>();
                            foreach (XmlNode childNode in responseList[0].ChildNodes)
                            {
                                m_DependentVariable.Add(childNode.Attributes["name"].Value);
                                try
                                {
                                    // Overwritten on each response, so only the last response that
                                    // carries a parsable count decides whether the response is
                                    // categorical.
                                    noNominals = int.Parse(childNode.Attributes["noNominals"].Value);
                                }
                                catch { }
                            }
                            // Example: counts 3 then 0 give false, counts 0 then 3 give true, and
                            // 2 followed by a response without the attribute gives true.
                            m_IsResponseCategorical = noNominals > 0;
                        }

                        // Read independently of ResponseList, so a document can supply predictors
                        // without responses, or responses without predictors.
                        XmlNodeList predictorList = doc.GetElementsByTagName("PredictorList");
                        if (predictorList != null && predictorList.Count > 0 && predictorList[0].ChildNodes != null && predictorList[0].ChildNodes.Count > 0)
                        {
                            m_Predictors = new List<string>();
                            foreach (XmlNode childNode in predictorList[0].ChildNodes)
                            {
                                m_Predictors.Add(childNode.Attributes["name"].Value);
                            }
                        }
                    }
                }
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        /// Matches optype exactly and case-sensitively, e.g. batch matches optype batch but not
        /// Batch; no match returns null.
        /// </summary>
        private string GetVariable(string varType)
        {
            string var = null;
            try
            {
                if (Pmml != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Pmml);

                    XmlNodeList list = doc.GetElementsByTagName("DataField");
                    if (list != null)
                    {
                        int n = list.Count;
                        if (n >= 1)
                        {
                            // No break: when several fields share the type, the last one's name is
                            // returned.
                            for (int i = 0; i < n; i++)
                                if (list[i].Attributes["optype"].Value == varType)
                                    var = list[i].Attributes["name"].Value;
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                // Rethrowing this way resets the stack trace to this method.
                throw e;
            }
            finally
            {
                // Runs after every lookup, whether it succeeded or threw, forcing a full
                // collection and waiting for finalizers before returning.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            return var;
        }

        /// <summary>
        /// Collects the text attribute of every Code element anywhere in the markup, in document
        /// order; with no Code elements it returns null rather than an empty array.
        /// </summary>
        private string [] GetTimeCodes()
        {
            string[] timeCodes = null;
            try
            {
                if (Pmml != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Pmml);

                    XmlNodeList list = doc.GetElementsByTagName("Code");
                    if (list != null)
                    {
                        int n = list.Count;
                        if (n >= 1)
                        {
                            timeCodes = new string[n];
                            for (int i = 0; i < n; i++)
                                timeCodes[i] = list[i].Attributes["text"].Value;
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                throw e;
            }
            finally
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            return timeCodes;
        }

        /// <summary>
        /// Zero Components elements or more than one give null; the numbers depend only on the
        /// count of Component and XComponent children, not on their content.
        /// </summary>
        private string[] GetComponents()
        {
            string[] pieces = null;
            try
            {
                if (Pmml != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Pmml);

                    XmlNodeList list = doc.GetElementsByTagName("Components");
                    if (list != null && list.Count == 1)
                    {
                        XmlNode node = list[0];
                        // Sized for all children, so non-component children leave trailing null
                        // entries.
                        pieces = new string[node.ChildNodes.Count];
                        var enumerator = node.ChildNodes;
                        int i = 0;
                        // Example: children Component, Other, XComponent give "1", "2" and a
                        // trailing null.
                        foreach (XmlNode child in enumerator)
                        {
                            if (child.Name == "Component" || child.Name == "XComponent")
                            {
                                // Components are numbered from 1 in document order, e.g. three
                                // Component children give "1", "2", "3".
                                pieces[i] = (i + 1).ToString();
                                i++;
                            }
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                throw e;
            }
            finally
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            return pieces;
        }

        /// <summary>
        /// Checks optype against predictor ignoring case, unlike GetVariable, which matches
        /// case-sensitively.
        /// </summary>
        private List<string> GetContPredictors()
        {
            // Starts non-null so that the caller caches an empty list when no field matches.
            List<string> contPreds = new List<string>();
            try
            {
                if (Pmml != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Pmml);
                    XmlNodeList list = doc.GetElementsByTagName("DataField");
                    if (list != null && list.Count > 0)
                    {
                        foreach (XmlNode child in list)
                        {
                            var predictor = child.Attributes["optype"].Value.Equals("predictor", StringComparison.InvariantCultureIgnoreCase);
                            // A predictor with a numberOfCategories attribute is taken as
                            // categorical and left out.
                            var doNotHaveCat = child.Attributes["numberOfCategories"] == null;
                            if (predictor && doNotHaveCat)
                            {
                                contPreds.Add(child.Attributes["name"].Value);
                            }
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                throw e;
            }
            finally
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            return contPreds;
        }
        /// <summary>
        /// Looks for elements by tag name anywhere in the document; when none of the five tags
        /// occurs the result is None.
        /// </summary>
        private AnalysisNodes GetCurrentNode()
        {
            AnalysisNodes analysisNode = AnalysisNodes.None;
            try
            {
                if (Pmml != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Pmml);

                    // Checks run in enum order and each match overwrites the previous one, so when
                    // several tags occur the later entry wins, e.g. a document with both BMPLS and
                    // PLS reports PLS.
                    XmlNodeList list = doc.GetElementsByTagName(AnalysisNodeNames[(int)AnalysisNodes.BMPLS]);
                    if (list != null && list.Count > 0)
                    {
                        analysisNode = AnalysisNodes.BMPLS;
                    }

                    list = doc.GetElementsByTagName(AnalysisNodeNames[(int)AnalysisNodes.TMPLS]);
                    if (list != null && list.Count > 0)
                    {
                        analysisNode = AnalysisNodes.TMPLS;
                    }

                    list = doc.GetElementsByTagName(AnalysisNodeNames[(int)AnalysisNodes.TMPCA]);
                    if (list != null && list.Count > 0)
                    {
                        analysisNode = AnalysisNodes.TMPCA;
                    }

                    list = doc.GetElementsByTagName(AnalysisNodeNames[(int)AnalysisNodes.PCA]);
                    if (list != null && list.Count > 0)
                    {
                        analysisNode = AnalysisNodes.PCA;
                    }
                    // Tag names must match whole and case-sensitively, so a BMPLS element does not
                    // also count as PLS.
                    list = doc.GetElementsByTagName(AnalysisNodeNames[(int)AnalysisNodes.PLS]);
                    if (list != null && list.Count > 0)
                    {
                        analysisNode = AnalysisNodes.PLS;
                    }
                }
            }
            catch (XmlException e)
            {
                throw e;
            }
            finally
            {
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            return analysisNode;
        }

        internal string MacroString()
        {
            // Markup made only of line breaks gives an empty string, since every entry is dropped;
            // lines holding only spaces are kept.
            if (Pmml == null) return null;
            // Quotes are doubled and lines become string literals joined with line-break
            // continuations, so "a\nb" yields "a" & vbCrlf _ then & "b"; blank lines are dropped.
            string[] arr = Pmml.Replace("\"", "\"\"").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                // Every entry except the last ends with a continuation and a newline, so the next
                // one begins with the & operator; the last ends with a space.
                if (i < arr.Length - 1)
                    builder.Append(string.Format("\"{0}\" & vbCrlf _\n& ", arr[i]));
                else
                    builder.Append(string.Format("\"{0}\" ", arr[i]));
            }
            return builder.ToString();
        }
    }
}
