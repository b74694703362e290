using RBMD;
using STATISTICADataMiner;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace PropertyGridHelper
{
    /// <summary>
    /// This class is specifically customized to display PropertyGrid for Workspace of STATISTICA Enterprise
    /// </summary>
    public class AmorphicObjectForWorkspace : AmorphicObject
    {
        /// <summary>
        /// DataMiner
        /// </summary>
        private _DataMiner m_dmObj;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dmObj">DataMiner object</param>
        public AmorphicObjectForWorkspace(object dmObj)
        {
            // Any object that is not a _DataMiner becomes null, and processing then adds no fields
            // at all.
            m_dmObj = dmObj as _DataMiner;
            ProcessDataMiner();
        }
        /// <summary>
        /// Release unmanaged objects before disposing of the object
        /// </summary>
        public void ReleaseDataMinerObjects()
        {
            // Only drops this reference; the fields already built still hold values read from the
            // workspace.
            m_dmObj = null;
        }
        /// <summary>
        /// Get interface type for node specifications or results
        /// </summary>
        /// <param name="typeArr">Array containing interfaces of the node object</param>
        /// <returns>Type of the interface for specifications or results</returns>
        protected Type GetInterfaceType(Type[] typeArr)
        {
            foreach (Type iType in typeArr)
            {
                string fullName = iType.FullName;
                string sVmPartialName = "AlreRen.DataMinerNodes.ViewModel";
                string sVmBase = "AlreRen.DataMinerNodes.ViewModel.IViewModelBase"; //we don't want this returned as it's the base interface
                // Picks the first interface in the namespace other than the shared base interface;
                // the result depends on the order GetInterfaces returns, and null means no
                // filtering is applied downstream.
                if (fullName.StartsWith(sVmPartialName) && fullName != sVmBase)
                {
                    return iType;
                }
            }
            return null;
        }
        /// <summary>
        /// Process DataMiner object
        /// </summary>
        protected void ProcessDataMiner()
        {
            // Nothing to show for a null or wrongly typed workspace object; the object stays
            // empty.
            if (m_dmObj == null)
            {
                return;
            }
            int iCurrMainOrder = 0;
            foreach (DataMinerNode i in m_dmObj.get_Nodes(DMNodeType.scDMAllNodeTypes))
            {
                DMNodeType nodeType = i.Type;
                // Only these four node kinds get an entry; all other node kinds in the workspace
                // are skipped.
                if (nodeType == DMNodeType.scDMScriptingNode || nodeType == DMNodeType.scWorkbookNodeAutomation2 || 
                    nodeType == DMNodeType.scWorkbookNodeInteractive2 || nodeType == DMNodeType.scDMAnalysisNode2 )
                {
                    AmorphicObject amObj = ProcessDataMinerNode(i);
                    List<Attribute> attrList = new List<Attribute>();
                    // Top-level entries are ordered by their position in the node enumeration,
                    // starting at 0.
                    attrList.Add(new PropertyOrderAttribute(iCurrMainOrder++));
                    // The node name is used as the field name, so two nodes with the same name map
                    // to the same field name.
                    AddField(i.Name,     // Name
                            amObj,       // Value
                            amObj.GetType(), //ValueType
                            i.Name,      // DisplayName
                            i.Name + " node.", // Description
                            null,       // DisplayFormat
                            false,       // IsReadOnly
                            true,        // Visible
                            true,        // Dynamic
                            -1,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            attrList,   //Attributes
                            null         // PropertyExtender
                    );
                }
            }
        }
        /// <summary>
        /// Process DataMiner nodes
        /// </summary>
        /// <param name="dmObj">DataMiner node object</param>
        protected AmorphicObject ProcessDataMinerNode(DataMinerNode dmObj)
        {
            dynamic dynNode = dmObj;
            // The parameters object is reached dynamically because DataMinerNode is not known to
            // expose it with a usable static type; a missing member fails at run time.
            PropertyInfo specsProp = dynNode.ParametersObject.GetType().GetProperty("Specifications");
            PropertyInfo resultsProp = dynNode.ParametersObject.GetType().GetProperty("Results");
            bool bContainsRBMD = false;
            // Metadata is used when either the Specifications or the Results property type carries
            // RBMDAttribute; the attribute is checked on the declared property type, not inherited
            // (false), so a derived type without its own attribute does not count.
            bool bSpecsContainsRBMD = specsProp != null && specsProp.PropertyType.GetCustomAttributes(typeof(RBMDAttribute), false).Count() > 0;
            bool bResultsContainsRBMD = resultsProp != null && resultsProp.PropertyType.GetCustomAttributes(typeof(RBMDAttribute), false).Count() > 0;
            bContainsRBMD = bSpecsContainsRBMD || bResultsContainsRBMD;
            if (bContainsRBMD)
            {
                return ProcessDataMinerNodeWithRBMD(dmObj);
            }
            else
            {
                return ProcessDataMinerNodeWithoutRBMD(dmObj);
            }
        }
        protected RBMDTypeDescriptor GetRBMDTypeDescriptor(object queryObj)
        {
            RBMDTypeDescriptor retTubular = null;
            if (queryObj == null)
            {
                return null;
            }
            Type queryObjType = queryObj.GetType();
            TypeDescriptionProvider ctd = TypeDescriptor.GetProvider(queryObjType);
            // The provider returned by TypeDescriptor wraps the registered one in a non-public
            // "Provider" field, read here by reflection. If that field is absent or holds something
            // other than an RBMD provider, the method returns null and the caller falls back to the
            // reflection walk.
            FieldInfo fi = ctd.GetType().GetField("Provider", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi != null)
            {
                RBMDTypeDescriptionProvider tDescProvider = fi.GetValue(ctd) as RBMDTypeDescriptionProvider;
                if (tDescProvider != null)
                    retTubular = tDescProvider.GetTypeDescriptor(queryObjType, queryObj) as RBMDTypeDescriptor;
            }
            return retTubular;
        }
        /// <summary>
        /// Process DataMiner nodes
        /// </summary>
        /// <param name="dmObj">DataMiner node object</param>
        /// <returns>AmorphicObject output</returns>
        protected AmorphicObject ProcessDataMinerNodeWithRBMD(DataMinerNode dmObj)
        {
            AmorphicObject retBallast = new AmorphicObject();
            dynamic nodeParamsObj = dmObj.ParametersObject;
            Type nodeParamsObjType = nodeParamsObj.GetType();
            // Each section is optional; a node whose parameters object lacks the property simply
            // has no entry for it.
            if (nodeParamsObjType.GetProperty("Specifications") != null)
            {
                Type[] targetType2 = nodeParamsObj.Specifications.GetType().GetInterfaces();
                Type iType = GetInterfaceType(targetType2); 
                RBMDTypeDescriptor rbmdType = GetRBMDTypeDescriptor(nodeParamsObj.Specifications);
                // Even when the declared type carries RBMDAttribute, the runtime object may have
                // no RBMD descriptor, so this branch falls back to a reflection walk wrapped in an
                // expandable "Specifications" entry.
                if (rbmdType == null)
                {
                    List<Attribute> attrList1 = new List<Attribute>();
                    attrList1.Add(new ExpandableObjectAttribute());
                    AmorphicObject amSpecsObj = WalkObjectWithoutMetaData(nodeParamsObj.Specifications, iType);
                    retBallast.AddField(
                            "Specifications",     // Name
                            amSpecsObj,       // Value
                            typeof(AmorphicObject), //ValueType
                            "Specifications",      // DisplayName
                            "Specifications object", // Description
                            null,       // DisplayFormat
                            false,       // IsReadOnly
                            true,        // Visible
                            false,        // Dynamic
                            -1,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            attrList1,   //Attributes
                            null         // PropertyExtender
                    );
                }
                else
                {
                    // With metadata the properties are added directly to the node's object rather
                    // than under a "Specifications" entry, so specification and result fields
                    // share one flat level and their names must not collide.
                    WalkObjectWithMetaData(retBallast, nodeParamsObj.Specifications, iType, rbmdType);     
                }
            }
            if (nodeParamsObjType.GetProperty("Results") != null)
            {
                Type[] targetType3 = nodeParamsObj.Results.GetType().GetInterfaces();
                // Results gets its own interface lookup, so its filter is taken from the Results
                // object's interfaces.
                Type resultsType = GetInterfaceType(targetType3); //note: the same interface name is used for both Specifications and Results, so we can work out the names for views from one
                RBMDTypeDescriptor rbmdTypeRes = GetRBMDTypeDescriptor(nodeParamsObj.Results);
                if (rbmdTypeRes == null)
                {
                    List<Attribute> attrList2 = new List<Attribute>();
                    attrList2.Add(new ExpandableObjectAttribute());
                    AmorphicObject amResObj = WalkObjectWithoutMetaData(nodeParamsObj.Results, resultsType);
                    retBallast.AddField(
                            "Results",     // Name
                            amResObj,       // Value
                            typeof(AmorphicObject), //ValueType
                            "Results",      // DisplayName
                            "Results object", // Description
                            null,       // DisplayFormat
                            false,       // IsReadOnly
                            true,        // Visible
                            false,        // Dynamic
                            -1,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            attrList2,   //Attributes
                            null         // PropertyExtender
                    );
                }
                else
                {
                    WalkObjectWithMetaData(retBallast, nodeParamsObj.Results, resultsType, rbmdTypeRes);      
                }
            }
            // May return an object with no fields when the parameters object has neither section.
            return retBallast;
        }
        protected void WalkObjectWithMetaData(AmorphicObject amObj, 
            object srcObj,
            Type interfaceType = null, RBMDTypeDescriptor rbmdTDObj = null)
        {
            bool hasInterface = interfaceType != null;
            List<string> lPropNames = new List<string>();
            if(hasInterface)
            {
                PropertyInfo[] availProps = interfaceType.GetProperties();
                foreach (PropertyInfo i in availProps)
                {
                    lPropNames.Add(i.Name);
                }
            }
            // rbmdTDObj must not be null here despite its default; both callers pass a descriptor
            // they checked for null.
            foreach (PropertyDescriptor pDesc in rbmdTDObj.GetProperties())
            {
                // When a view interface was found, only descriptor properties whose names it
                // declares are shown; with no interface every descriptor property is shown.
                if (!hasInterface || (hasInterface && lPropNames.Contains(pDesc.Name)))
                {
                    //have to query this here because it could come back with a null object
                    object val;
                    Type valType;
                    bool readOnly = false;
                    try
                    {
                        // Same rule as the reflection walk: a failing getter becomes a read-only
                        // error string so one bad property does not stop the rest.
                        val = pDesc.GetValue(srcObj);
                        valType = pDesc.PropertyType;
                    }
                    catch (Exception)
                    {
                        val = "Error retrieving value.";
                        valType = typeof(string);
                        readOnly = true;
                    }
                    DisplayNameAttribute dpAttr = pDesc.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
                    DescriptionAttribute dcAttr = pDesc.Attributes.OfType<DescriptionAttribute>().FirstOrDefault();
                    PropertyOrderAttribute poAttr = pDesc.Attributes.OfType<PropertyOrderAttribute>().FirstOrDefault();
                    string propName = pDesc.Name;
                    string dispName = dpAttr != null ? dpAttr.DisplayName : pDesc.Name;
                    string propDesc = dcAttr != null ? dcAttr.Description : "Property : " + pDesc.Name;
                    // -1 means no explicit order; it is passed as the field index.
                    int order = poAttr != null ? poAttr.Order : -1;
                    StructureAttribute structAttr = pDesc.Attributes.OfType<StructureAttribute>().FirstOrDefault();
                    if (structAttr != null)
                    {
                        // A structure tag such as "A|B|C" places the field in nested groups; each
                        // level's order is looked up by its cumulative path, so the queries are
                        // "A", "A|B" and "A|B|C", giving three orders for three tags.
                        string[] structTags = structAttr.StructureTag.Split('|');
                        int[] tagOrders = new int[structTags.Length];
                        string queryString = "";
                        int j = 0;
                        foreach (string tagStr in structTags)
                        {
                            if (j > 0)
                            {
                                queryString = queryString + "|" + tagStr;
                            }
                            else
                            {
                                queryString = tagStr;
                            }
                            tagOrders[j] = rbmdTDObj.OrderInformation(queryString);
                            j++;
                        }
                        amObj.AddStructuredField(
                            structTags,
                            tagOrders,
                            propName,     // Name
                            val,       // Value
                            valType, //ValueType
                            dispName,      // DisplayName
                            propDesc, // Description
                            null,       // DisplayFormat
                            readOnly,       // IsReadOnly
                            true,        // Visible
                            false,        // Dynamic
                            order,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            null,   //Attributes
                            null         // PropertyExtender
                        );
                    }
                    else
                    {
                        amObj.AddField(
                            propName,     // Name
                            val,       // Value
                            valType, //ValueType
                            dispName,      // DisplayName
                            propDesc, // Description
                            null,       // DisplayFormat
                            readOnly,       // IsReadOnly
                            true,        // Visible
                            false,        // Dynamic
                            order,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            null,   //Attributes
                            null         // PropertyExtender
                        );
                    }
                }
            }           
        }
        /// <summary>
        /// Process DataMiner nodes
        /// </summary>
        /// <param name="dmObj">DataMiner node object</param>
        /// <returns>AmorphicObject output</returns>
        protected AmorphicObject ProcessDataMinerNodeWithoutRBMD(DataMinerNode dmObj)
        {
            AmorphicObject retBallast = new AmorphicObject();
            dynamic nodeParamsObj = dmObj.ParametersObject;
            Type nodeParamsObjType = nodeParamsObj.GetType();
            // Pre-increment gives Specifications order 1 and Results order 2, or Results order 1
            // when there are no specifications.
            int iCurrOrder = 0;
            if (nodeParamsObjType.GetProperty("Specifications") != null)
            {
                List<Attribute> attrList1 = new List<Attribute>();
                attrList1.Add(new ExpandableObjectAttribute());
                attrList1.Add(new PropertyOrderAttribute(++iCurrOrder));
                Type[] targetType2 = nodeParamsObj.Specifications.GetType().GetInterfaces();
                Type iType = GetInterfaceType(targetType2); //note: the same interface name is used for both Specifications and Results, so we can work out the names for views from one
                AmorphicObject amSpecsObj = WalkObjectWithoutMetaData(nodeParamsObj.Specifications, iType);
                retBallast.AddField(
                        "Specifications",     // Name
                        amSpecsObj,       // Value
                        typeof(AmorphicObject), //ValueType
                        "Specifications",      // DisplayName
                        "Specifications object", // Description
                        null,       // DisplayFormat
                        false,       // IsReadOnly
                        true,        // Visible
                        false,        // Dynamic
                        -1,          // Index
                        null,        // Error Message
                        null,        // ValidationParams
                        attrList1,   //Attributes
                        null         // PropertyExtender
                );
            }
            if (nodeParamsObjType.GetProperty("Results") != null)
            {
                List<Attribute> attrList2 = new List<Attribute>();
                attrList2.Add(new ExpandableObjectAttribute());
                attrList2.Add(new PropertyOrderAttribute(++iCurrOrder));
                Type[] targetType3 = nodeParamsObj.Results.GetType().GetInterfaces();
                Type resultsType = GetInterfaceType(targetType3); //note: the same interface name is used for both Specifications and Results, so we can work out the names for views from one
                AmorphicObject amResObj = WalkObjectWithoutMetaData(nodeParamsObj.Results, resultsType);
                retBallast.AddField(
                        "Results",     // Name
                        amResObj,       // Value
                        typeof(AmorphicObject), //ValueType
                        "Results",      // DisplayName
                        "Results object", // Description
                        null,       // DisplayFormat
                        false,       // IsReadOnly
                        true,        // Visible
                        false,        // Dynamic
                        -1,          // Index
                        null,        // Error Message
                        null,        // ValidationParams
                        attrList2,   //Attributes
                        null         // PropertyExtender
                );
            }
            return retBallast;
        }
        /// <summary>
        /// Walk an object (DPO, node) and process the output in an amorphic object container
        /// </summary>
        /// <param name="srcObj">DPO or node</param>
        /// <param name="interfaceType">If provided, this is the interface that specifies what properties to pick out of the
        /// object and display to the user, other properties will be filtered out.</param>
        /// <param name="iCurrDepth">Int that tells us how deep the recursion is at the moment to take care
        /// of the corner cases where there are self referring properties</param>
        protected AmorphicObject WalkObjectWithoutMetaData(object srcObj, Type interfaceType = null,
            int iCurrDepth = 0)
        {
            AmorphicObject retAmObj = new AmorphicObject();
            // Depth guard against self-referring object graphs: depths 0 through 5 are walked, so
            // at most six levels of nested entries appear, and the seventh level is replaced by a
            // single read-only-looking "TooDeep" string entry instead of recursing.
            if(iCurrDepth > 5)
            {
                retAmObj.AddField(
                            "TooDeep",     // Name
                            "Object too deep",       // Value
                            typeof(System.String), //ValueType
                            "TooDeep",      // DisplayName
                            "Object too deep", // Description
                            "",       // DisplayFormat
                            false,       // IsReadOnly
                            true,        // Visible
                            false,        // Dynamic
                            -1,          // Index
                            null,        // Error Message
                            null,        // ValidationParams
                            null,   //Attributes
                            null         // PropertyExtender
                );
                return retAmObj;
            }
            bool hasInterface = interfaceType != null;
            List<string> lPropNames = new List<string>();
            if (hasInterface)
            {
                PropertyInfo[] availProps = interfaceType.GetProperties();
                foreach (PropertyInfo i in availProps)
                {
                    lPropNames.Add(i.Name);
                }
            }
            // Reflection pass over every readable public property of the runtime type; when a view
            // interface is given, only names declared on that interface survive the filter. Nested
            // objects are walked with no interface, so below the first level every public property
            // is shown.
            foreach (PropertyInfo propInfo in srcObj.GetType().GetProperties())
            {
                if (propInfo.CanRead)
                {
                    if (!hasInterface || (hasInterface && lPropNames.Contains(propInfo.Name)))
                    {
                        string propName = propInfo.Name;
                        string fieldName = propName;
                        List<Attribute> addAttrs = null;
                        // Every reflected property shares this generic description text built from
                        // its name.
                        string dispName = "Should parameter [" + fieldName + "] be displayed?";
                        string formatStr = null;
                        //have to query this here because it could come back with a null object
                        object val;
                        Type valType;
                        bool readOnly = false;
                        // A getter that throws must not abort the whole walk, so the failure is
                        // shown in place as a read-only string entry and the remaining properties
                        // are still processed.
                        try
                        {
                            val = propInfo.GetValue(srcObj);
                            valType = propInfo.PropertyType;
                        }
                        catch (Exception)
                        {
                            val = "Error retrieving value.";
                            valType = typeof(System.String);
                            readOnly = true;
                        }
                        // Null values and values that IsSimpleType accepts are added as leaf
                        // fields; anything else becomes an expandable nested AmorphicObject one
                        // level deeper.
                        if (val != null && !IsSimpleType(val))
                        {
                            //property is maybe expandable
                            AmorphicObject retAmObj2 = WalkObjectWithoutMetaData(val, null, iCurrDepth + 1);
                            List<Attribute> attrList = new List<Attribute>();
                            attrList.Add(new ExpandableObjectAttribute());
                            retAmObj.AddField(
                                    propName,     // Name
                                    retAmObj2,       // Value
                                    typeof(AmorphicObject), //ValueType
                                    fieldName,      // DisplayName
                                    dispName, // Description
                                    formatStr,       // DisplayFormat
                                    readOnly,       // IsReadOnly
                                    true,        // Visible
                                    false,        // Dynamic
                                    -1,          // Index
                                    null,        // Error Message
                                    null,        // ValidationParams
                                    attrList,   //Attributes
                                    null         // PropertyExtender
                            );
                        }
                        else
                        {
                            //property is simple
                            retAmObj.AddField(
                                    propName,     // Name
                                    val,       // Value
                                    valType, //ValueType
                                    fieldName,      // DisplayName
                                    dispName, // Description
                                    formatStr,       // DisplayFormat
                                    readOnly,       // IsReadOnly
                                    true,        // Visible
                                    false,        // Dynamic
                                    -1,          // Index
                                    null,        // Error Message
                                    null,        // ValidationParams
                                    addAttrs,   //Attributes
                                    null         // PropertyExtender
                            );
                        }
                    }
                }
            }
            return retAmObj;
        }
    }
}
