/*
 * Supplies Oracle correlation-matrix queries. All query text comes from the Oracle base, and only
 * the parent query is rewritten at construction.
 */
using STATISTICA;
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixOracleQuery : OracleQueryBase, ICorrelationMatrixQuery, IDataValidationQuery, IIBase
    {
        public CorrelationMatrixOracleQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // The weight variable is added as an extra cast column only when it is set and absent
            // from the continuous variables; otherwise null is passed.
            base.ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null ?
                !(Parameters.getContVarNamesUsingMeasureTypes().Contains(
                        Parameters.WeightVariableName)) ? new string[] { Parameters.WeightVariableName } : null : null); 
        }


    }
}
