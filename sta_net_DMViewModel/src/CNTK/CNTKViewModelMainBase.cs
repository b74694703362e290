/*
 * Supplies the shared base for the classification and regression view models. It hides case and
 * weight selection, exposes dependent and predictor lists from QuickSpecifications, and passes
 * validation on to the specifications. Its own QuickSpecifications is null and its copy and save
 * methods throw NotSupportedException, so a subclass must override all three for these members to
 * work.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(false)]
    public class CNTKViewModelMainBase : DataMiningViewModelMainBase, ICNTKDefinitions, ICNTKDefinitionBase
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return null; }
        }


        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return false; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return false; }
        }

        #region Limited Declaration Support

        protected override object CreateCopyViewModel()
        {
            throw new NotSupportedException();
        }
        
        protected override string SaveXMLViewModel()
        {
            throw new NotSupportedException();
        }

        [XmlIgnore]
        public string[] DependentVariables
        {
            // Throws while QuickSpecifications is null; the two predictor and dependent lists
            // depend on the subclass override.
            get { return QuickSpecifications.FirstVariableList; }
        }

        [XmlIgnore]
        public string[] PredictorVariables
        {
            get { return QuickSpecifications.ThirdVariableList; }
        }
        /// <summary>
        /// The codes come from the model, not the specifications. ModelInterface is cast to
        /// ICNTKCallsIntoCNTKModel and is given this view model wrapped in event args; a model
        /// without that interface makes the cast null, and the call throws.
        /// </summary>
        [XmlIgnore]
        public string[] DependentVariableCodes =>
           (ModelInterface as ICNTKCallsIntoCNTKModel).DependentVariableCodes(null,
                new ViewModelEventArgs(this));

        public virtual bool ValidateSpecifications(out string errormessage)
        {
            // The cast works because both subclasses return a CNTKSpecifications subclass. The
            // null QuickSpecifications of this class would throw here.
            return (QuickSpecifications as CNTKSpecifications).ValidateSpecifications(out errormessage);
        }

        public override bool ShouldSerializeOutputDocumentTypeString()
        {
            return false;
        }

        /// <summary>
        /// The base check runs first, but the value returned is the specification check's result. A
        /// failed check throws ValidateOnOKException carrying the first failing message, so this
        /// method returns true whenever it returns.
        /// </summary>
        public override bool Validate()
        {
            base.Validate();
            string errormessage;
            var valid = ValidateSpecifications( out errormessage);
            if (!valid)
               throw new ValidateOnOKException(errormessage);         
            return valid;
        }
        #endregion
    }
}
