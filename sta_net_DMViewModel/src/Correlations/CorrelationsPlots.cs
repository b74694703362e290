/*
 * Plain settings objects that hold the variable lists chosen for several correlation plot types.
 * Each class pairs public fields with properties that read and write those fields directly, with
 * no validation and no change notification. `_3DHistogramsVariables` and
 * `_CategorizedScatterPlotVariables` carry an XmlRoot namespace for System.Xml.Serialization, and
 * the other two use the serializer's default naming.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Correlations
{
    /// <summary>
    /// Keeps two pairs of lists, a plain pair and a pair with case names, plus one selection flag
    /// for each pair.
    /// </summary>
    public class _2DScatterPlotVariables
    {
        /// <summary>
        /// Every list starts as null, so any reader must handle null until a selection has been
        /// stored.
        /// </summary>
        public string[] m_FirstVariableList = (string[])null;
        public string[] m_SecondVariableList = (string[])null;
        public string[] m_FirstVariableListWithCaseNames = (string[])null;
        public string[] m_SecondVariableListWithCaseNames = (string[])null;
        /// <summary>
        /// These two flags have no property wrapper and are reached only through the public fields;
        /// both start false.
        /// </summary>
        public bool m_SelectionFromBothLists = false;
        public bool m_SelectionFromBothListsWithCaseNames = false;

        /// <summary>
        /// The getter returns the stored array itself, and the setter keeps the caller's array
        /// without copying it, so later edits to that array show through here.
        /// </summary>
        public string[] FirstVariableList
        {
            get
            {
                return this.m_FirstVariableList;
            }
            set
            {
                this.m_FirstVariableList = value;
            }
        }

        public string[] SecondVariableList
        {
            get
            {
                return this.m_SecondVariableList;
            }
            set
            {
                this.m_SecondVariableList = value;
            }
        }

        public string[] FirstVariableListWithCaseNames
        {
            get
            {
                return this.m_FirstVariableListWithCaseNames;
            }
            set
            {
                this.m_FirstVariableListWithCaseNames = value;
            }
        }

        public string[] SecondVariableListWithCaseNames
        {
            get
            {
                return this.m_SecondVariableListWithCaseNames;
            }
            set
            {
                this.m_SecondVariableListWithCaseNames = value;
            }
        }
    }

    /// <summary>
    /// When an instance is the root of an XML document, XmlRoot places the root element in this
    /// namespace.
    /// </summary>
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Correlations")]
    public class _3DHistogramsVariables
    {
        public string[] m_FirstVariableList = (string[])null;
        public string[] m_SecondVariableList = (string[])null;
        /// <summary>
        /// Unlike the scatter plot class, this flag has no property wrapper and is reached only
        /// through the field.
        /// </summary>
        public bool m_SelectionFromBothLists = false;

        public string[] FirstVariableList
        {
            get
            {
                return this.m_FirstVariableList;
            }
            set
            {
                this.m_FirstVariableList = value;
            }
        }

        public string[] SecondVariableList
        {
            get
            {
                return this.m_SecondVariableList;
            }
            set
            {
                this.m_SecondVariableList = value;
            }
        }
    }

    /// <summary>
    /// Holds only the two variable lists, with no flags and no XmlRoot attribute.
    /// </summary>
    public class _ScatterplotMatrixVariables
    {
        public string[] m_FirstVariableList = (string[])null;
        public string[] m_SecondVariableList = (string[])null;

        public string[] FirstVariableList
        {
            get
            {
                return this.m_FirstVariableList;
            }
            set
            {
                this.m_FirstVariableList = value;
            }
        }

        public string[] SecondVariableList
        {
            get
            {
                return this.m_SecondVariableList;
            }
            set
            {
                this.m_SecondVariableList = value;
            }
        }
    }

    /// <summary>
    /// Adds two categorization lists and one codes string to the two variable lists.
    /// </summary>
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Correlations")]
    public class _CategorizedScatterPlotVariables
    {
        public string[] m_FirstVariableList = (string[])null;
        public string[] m_SecondVariableList = (string[])null;
        /// <summary>
        /// The categorization variables are string arrays like the variable lists, even though
        /// their names are singular.
        /// </summary>
        public string[] m_FirstCategorizationVariable = (string[])null;
        public string[] m_SecondCategorizationVariable = (string[])null;
        /// <summary>
        /// This field has no initializer, so as a reference field it starts as null like the
        /// arrays.
        /// </summary>
        public string m_CodesForCategorizationVariables;

        public string[] FirstVariableList
        {
            get
            {
                return this.m_FirstVariableList;
            }
            set
            {
                this.m_FirstVariableList = value;
            }
        }

        public string[] SecondVariableList
        {
            get
            {
                return this.m_SecondVariableList;
            }
            set
            {
                this.m_SecondVariableList = value;
            }
        }

        public string[] FirstCategorizationVariable
        {
            get
            {
                return this.m_FirstCategorizationVariable;
            }
            set
            {
                this.m_FirstCategorizationVariable = value;
            }
        }

        public string[] SecondCategorizationVariable
        {
            get
            {
                return this.m_SecondCategorizationVariable;
            }
            set
            {
                this.m_SecondCategorizationVariable = value;
            }
        }

        public string CodesForCategorizationVariables
        {
            get
            {
                return this.m_CodesForCategorizationVariables;
            }
            set
            {
                this.m_CodesForCategorizationVariables = value;
            }
        }
    }

}
