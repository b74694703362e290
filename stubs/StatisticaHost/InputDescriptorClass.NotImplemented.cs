// Stand-in for the STATISTICA host application: the InputDescriptorClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class InputDescriptorClass
    {
        object _InputDescriptor.get_Variables() { throw new NotImplementedException(); }
        void _InputDescriptor.set_Variables( object pVal) { throw new NotImplementedException(); }
        string _InputDescriptor.ContinuousDependentVariablesString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _InputDescriptor.CategoricalDependentVariablesString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _InputDescriptor.ContinuousPredictorsString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _InputDescriptor.CategoricalPredictorsString { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int _InputDescriptor.NumberOfContinuousDependentVariables { get { throw new NotImplementedException(); } }
        int _InputDescriptor.NumberOfCategoricalDependentVariables { get { throw new NotImplementedException(); } }
        int _InputDescriptor.NumberOfContinuousPredictors { get { throw new NotImplementedException(); } }
        int _InputDescriptor.NumberOfCategoricalPredictors { get { throw new NotImplementedException(); } }
        SelectionCondition _InputDescriptor.SelectionCondition { get { throw new NotImplementedException(); } }
        CaseWeight _InputDescriptor.CaseWeight { get { throw new NotImplementedException(); } }
        int _InputDescriptor.ID { get { throw new NotImplementedException(); } }
        string _InputDescriptor.CountsVariableName { get { throw new NotImplementedException(); } }
        string _InputDescriptor.LearningTestingVariableName { get { throw new NotImplementedException(); } }
        string _InputDescriptor.CensoringVariableName { get { throw new NotImplementedException(); } }
        string _InputDescriptor.PredictorCodesStringAll { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _InputDescriptor.DependentVariableCodesStringAll { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string _InputDescriptor.WeightVariableName { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool _InputDescriptor.ReturnVarNames { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
