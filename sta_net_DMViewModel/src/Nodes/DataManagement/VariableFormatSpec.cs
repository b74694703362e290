using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class VariableFormatSpec : ViewModelBase 
    {

        #region Properties 

        //internally used property, simulates VariableSpecsMap, not serialized
        [XmlIgnore]
        protected Dictionary<string, VariableSpecs> m_specs;

        #endregion

        public VariableFormatSpec()
        {

            // The map starts empty so Specs returns an empty array for a new node.
            m_specs = new Dictionary<string, VariableSpecs>();
        }

        #region Additional properties not mapped from API stucture to the Node's source
        [XmlIgnore]
        public Dictionary<string, VariableSpecs> SpecsMap
        {
            get
            {
                return m_specs;
            }
        }

        #endregion


        protected IVariableFormatModel Model
        {
            get
            {
                if (ParametersObject != null && (ParametersObject as ViewModelMainBase) != null
                    && ((ParametersObject as ViewModelMainBase).ModelInterface != null))
                {
                    return (ParametersObject as ViewModelMainBase).ModelInterface as IVariableFormatModel;
                }
                return null;
            }
        }
        public void WireCommands(object pMainParametersObject)
        {
            ParametersObject = pMainParametersObject;
            EditSpecsCommand = new RelayCommand(EditSpecs);
            ClearAllCommand = new RelayCommand(ClearAll);
        }

        #region Special UI Command

        [XmlIgnore]
        public RelayCommand EditSpecsCommand { get; private set; }
        
        [XmlIgnore]
        public RelayCommand ClearAllCommand { get; private set; }


        /// <summary>
        /// Invokes Model.EditVariableSpecs
        /// </summary>
        public void EditSpecs(object val)
        {
            if (Model != null) Model.EditVariableSpecs(val, new ViewModelEventArgs(this));
        }

        /// <summary>
        /// Invokes Model.ClearAll
        /// </summary>
        public void ClearAll(object val)
        {
            if (Model != null) Model.ClearAll(val, new ViewModelEventArgs(this));
        }

        #endregion

        /// <summary>
        /// Gets or sets an array of VariableSpecs structure that contain updated properties of variables.
        /// </summary>
        public VariableSpecs[] Specs
        {
            get
            {
                // Order of the returned array follows the dictionary's enumeration, not
                // necessarily the order last assigned.
                return m_specs.Values.ToArray<VariableSpecs>();
            }
            set
            {
                // The new map replaces the old one only after every element was added, so a
                // failing assignment leaves the previous specs in place.
                int i = 0;
                Dictionary<string, VariableSpecs> variableSpecsMap = new Dictionary<string, VariableSpecs>();
                // The InputName property serves as a key for accessing the elements of VariableSpecsMap.
                // Duplicate values in element's InputName properties will raise the exception
                // and will be returned to the caller through the call stack.
                try
                {
                    for (i = 0; i < value.Length; i++)
                    {
                        // InputName is the key, so a null InputName or a duplicate throws
                        // ArgumentException here.
                        variableSpecsMap.Add(value[i].InputName, value[i]);
                    }
                    m_specs = variableSpecsMap;
                }
                catch (System.ArgumentException e)
                {
                    // 1) If there are more than 1 values in list, 
                    // 2) index within the list is positive
                    // and lower than the value of list elements.
                    if (i > 0 && i < value.Length)
                    {
                        string sameKey = value[i].InputName;
                        if (variableSpecsMap.ContainsKey(sameKey)) throw new System.ArgumentException("Duplicate variable name", sameKey);
                    }
                    // Rethrowing with throw e resets the stack trace to this line.
                    throw e; // some other exception
                }
            }
        }

        /// <summary>
        /// Indicates if specified formatting is also to be automatically applied to other variables in the spreadsheet.
        /// </summary>
        public bool Autofit { get; set; }

    }

}
