/*
 * Supplies the Hive correlation-matrix query, which takes all its query building from the Hive
 * base and only rewrites the parent query when it is constructed.
 */
using STATISTICA;
using System;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class CorrelationMatrixHiveQuery : HiveQueryBase, ICorrelationMatrixQuery, IDataValidationQuery, IIBase
    {

        public CorrelationMatrixHiveQuery(InputDescriptor pInputData, IInDBViewModelParameter pParameters)
            : base(pInputData, pParameters)
        {
            // The weight variable is passed as a one-element extra array only when it is set and
            // not already a continuous variable; otherwise null is passed.
            base.ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                Parameters.WeightVariableName != null ? 
                !(Parameters.getContVarNamesUsingMeasureTypes().Contains(
                        Parameters.WeightVariableName)) ? new string[] { Parameters.WeightVariableName } : null : null); 
        }
    }
}
