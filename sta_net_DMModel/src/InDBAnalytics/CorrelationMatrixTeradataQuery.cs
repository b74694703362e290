/*
 * Supplies Teradata correlation-matrix queries. Query text comes from the Teradata base, and only
 * the parent query is rewritten when the object is constructed.
 */
using STATISTICA;
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixTeradataQuery : TeradataQueryBase, ICorrelationMatrixQuery, IDataValidationQuery, IIBase
    {
        public CorrelationMatrixTeradataQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters) 
            : base(pInputData, pParameters)
        {
            // The weight variable joins the cast list only when it is set and not already a
            // continuous variable; otherwise null is passed.
            base.ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null ?
                !(Parameters.getContVarNamesUsingMeasureTypes().Contains(
                        Parameters.WeightVariableName)) ? new string[] { Parameters.WeightVariableName } : null : null);  }

    }
}
