using System;
using System.Xml.Serialization;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Attribute names and values that AddAttributeToNode writes into serialized XML for macro
    /// recording; changing them changes the recorded XML.
    /// </summary>
    class XMLSerializationDefinitions
    {
        /// <summary>
        /// key for xml attribute.
        /// </summary>
        internal const string xml_array_type_key = "arrayType";
        /// <summary>
        /// value for key for xml attribute.
        /// </summary>
        internal const string xml_array_type_value_1 = "Array";

        /// <summary>
        /// key for xml attribute
        /// </summary>
        internal const string xml_array_itemcount_key = "count";

        /// <summary>
        /// key for xml attribute
        /// </summary>
        internal const string xml_array_postfix_index_number = "arrayindexpostfix";

        /// <summary>
        /// This is for DataMinerNodes which are generated from DataMinerNodeWizard and have another attribute provided.
        /// </summary>
        internal const string xml_node_macro_name_key = "macroName";

        internal const string xml_node_typeofclassforobject = "typeofclass";

        internal const string xml_node_createnewobject = "createnewobject";
    }
}
