/*
 * Builds Hive SQL text for in-database logistic regression training; nothing here runs a query,
 * the caller executes the returned strings. The constructor rewrites ParentNodeQuery through
 * CastSelectedColumnsToFloat before any query is built. CreateLogisticRegressionTable returns, in
 * order, a drop, a create and an insert that fill a working table with a 0/1 target, continuous
 * predictors, +1/-1/0 coded categorical levels and zeroed bookkeeping columns. Predict returns an
 * UPDATE that writes the linear predictor for each row from a coefficient array, and DropTable
 * returns the statement that removes the table.
 */
using System.Text;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    public class LogisticRegressionHiveQuery : HiveQueryBase, ILogisticRegressionQuery
    {
        #region Constructor

        /// <summary>
        /// The weight column is passed as an extra column only when it is not already among the
        /// continuous names, so it is not listed twice; otherwise null is passed to MergeArrays.
        /// </summary>
        public LogisticRegressionHiveQuery(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters) : 
            base(pInputData, pParameters)
        {
            // cast required columns to float. 
            // it will avoid errors during calculations with SQL function
            // skip weight variable if it's continuous as it is already among the cont vars. 
            string[] weightColumn = (Parameters.WeightVariableName != null &&
                !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName))
                ? new string[] { Parameters.WeightVariableName } : null;

            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                QueryBase.MergeArrays<string>(weightColumn, Parameters.getCatVarNamesUsingMeasureTypes()));
        }
        #endregion

        #region Public Methods        

        /// <summary>
        /// Preconditions: FirstVariableList has at least one name, Targetvarlevels has a cell at
        /// (1,1), and SelectedPredictorsCodes holds one code array per categorical predictor in the
        /// same order as SecondVariableList.
        /// </summary>
        public List<string> CreateLogisticRegressionTable(global::STATISTICA.Spreadsheet InputSSOneCase, global::STATISTICA.Spreadsheet Targetvarlevels, global::STATISTICA.Spreadsheet DesignMatrixss, string[] ZeroVarianceContPreds, string[] SelectedDependentCodes, List<string[]> SelectedPredictorsCodes)
        {
            //Stores the sequence of Queries to be executed
            List<string> retVal = new List<string>();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbColNames = new StringBuilder();
            StringBuilder sbColParSel = new StringBuilder();
            StringBuilder sbcolCombineCatContPreds = new StringBuilder();
            StringBuilder sbconditionParent = new StringBuilder();
            StringBuilder sbconditionFilter = new StringBuilder();
            StringBuilder sbColumnDef = new StringBuilder();
            int iPred = 0;            

            // Categorical Predictor Variables
            string[] s_CatPreds = Parameters.SecondVariableList;

            // queryColumnNames contains all Continous predictors which could be selected by the user.
            string[] queryColumnNames = Parameters.ThirdVariableList;            

            // Exclude constants from the columns that could possibly be selected by the user.            
            if (ZeroVarianceContPreds != null)
                foreach (string sConstantContPred in ZeroVarianceContPreds)
                    queryColumnNames = queryColumnNames.Where(w => w != sConstantContPred).ToArray();            

            // Count of continuous predictors left after dropping constants; categorical level
            // columns are numbered after them. Example: 3 continuous predictors with 1 constant
            // gives 2, so four design matrix rows become X3 to X6.
            long longNumModelID = 0;
            
            //Find the number of columns used from the "columnNamesList"
            if (queryColumnNames != null && queryColumnNames.Length > 0)
                longNumModelID = queryColumnNames.Length;

            // Analyse the dependent variable and look for categorical or continuous
            global::STATISTICA.VariableType colDepType = InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(Parameters.FirstVariableList[0])).ColumnType; 

            // Each design matrix row is one coded column: column 1 names the variable, the level
            // in column 2 maps to 1, the level in column 3 maps to -1, and any other value maps to
            // 0.
            for (int iPredLevel = 1; iPredLevel <= DesignMatrixss.NumberOfCases; iPredLevel++)
            {
                string sVarName = "X" + (longNumModelID +iPredLevel);
                sbColumnDef.Append(sVarName + " DOUBLE" + ",");
                sbcolCombineCatContPreds.Append("CASE `" + DesignMatrixss.get_Text(iPredLevel, 1).Trim(this.LDelimiter) + "` WHEN ");

                if (s_CatPreds.Contains(DesignMatrixss.get_Text(iPredLevel, 1).Trim(this.LDelimiter)))
                {                                                                                 
                    // String columns get quoted literals with single quotes doubled; other column
                    // types put the level text into the query unquoted.
                    if (InputSSOneCase.get_Variable(InputSSOneCase.VariableNumber(DesignMatrixss.get_Text(iPredLevel, 1).Trim(this.LDelimiter))).ColumnType == global::STATISTICA.VariableType.kString)
                    {
                        sbcolCombineCatContPreds.Append(" '" + DesignMatrixss.get_Text(iPredLevel, 2).Replace("'", "''") + "' THEN 1 WHEN '" + DesignMatrixss.get_Text(iPredLevel, 3).Replace("'","''")+ "' THEN -1 ELSE 0 END AS "+sVarName);
                    }
                    else
                    {
                        sbcolCombineCatContPreds.Append(" " + DesignMatrixss.get_Text(iPredLevel, 2)  + " THEN 1 WHEN " +DesignMatrixss.get_Text(iPredLevel, 3) + " THEN -1 ELSE 0 END AS "+sVarName);
                    }
                }                                

                // A comma goes between CASE expressions but not after the last, so the list can be
                // appended directly to the SELECT.
                if (iPredLevel < DesignMatrixss.NumberOfCases)
                    sbcolCombineCatContPreds.Append(",");
            }

            // The drop comes first so a rerun starts from an empty table instead of failing on
            // create.
            retVal.Add(this.DropTableIfExists());
            sb.Append(this.CreateTable() + this.YAsContDepName + " DOUBLE,");

            // The target becomes 1 when it equals the first level in Targetvarlevels and 0 for
            // every other value.
            if (colDepType == global::STATISTICA.VariableType.kString)
            {
                sbColParSel.Append("CASE `" + Parameters.FirstVariableList[0].Trim(this.LDelimiter) + "` when '"
                    + Targetvarlevels.get_Text(1, 1).Replace("'", "''") + "' THEN 1 ELSE 0 end AS " + this.YAsContDepName + ", ");
            }
            else
            {
                sbColParSel.Append("CASE `" + Parameters.FirstVariableList[0].Trim(this.LDelimiter) + "` when " 
                    + Targetvarlevels.get_Text(1, 1) + " THEN 1 ELSE 0 END AS " + this.YAsContDepName + ", ");
            }

            // Continuous predictors are aliased X1 to Xn in the order of queryColumnNames, which
            // matches the column order of the create statement.
            if (queryColumnNames != null && queryColumnNames.Length > 0)
            {
                iPred = 1;
                for (; iPred <= queryColumnNames.Length; iPred++)
                {                    
                    sb.Append("X" + iPred +" DOUBLE" + ",");                 
                    sbColNames.Append("`" + queryColumnNames[iPred - 1] + "` AS X" + iPred);

                    if (iPred < queryColumnNames.Length)
                        sbColNames.Append(",");
                }
            }

            // Hive allows UPDATE only on transactional ORC tables, and Predict issues an UPDATE
            // against this table, so these table properties are needed.
            sb.Append(sbColumnDef.ToString() + this.YPred +" DOUBLE," + this.YWt +" DOUBLE, "
                +"score1 DOUBLE, derivative1 DOUBLE, dSep DOUBLE, dProb DOUBLE, n BIGINT, m_iCSep BIGINT, m_iQSep BIGINT) "
                + "CLUSTERED BY (Y) INTO 2 BUCKETS STORED AS ORC TBLPROPERTIES ('transactional'='true')");

            retVal.Add(sb.ToString());

            sb = new StringBuilder();
            // The insert has no column list, so these literals must line up with the trailing
            // columns of the create statement in both order and count.
            string sCustomCols = ", 0 AS " + this.YPred + ", 0 AS " + this.YWt + ", 0 AS score1, 0 AS derivative1, 0 AS dSep, 0 AS dProb, 0 AS n, 0 AS m_iCSep, 0 AS m_iQSep";            

            sb.Append( this.m_InsertInto + this.TableName + " " );

            sb.Append(QueryBuildingBlocks.m_Select);

            sb.Append( sbColParSel.ToString());

            // The three branches cover continuous only, categorical only, or both; when neither
            // list has entries, only the target and the zeroed columns are selected.
            if (queryColumnNames != null && queryColumnNames.Length > 0 && s_CatPreds != null && s_CatPreds.Length > 0)
            {
                sb.Append(sbColNames.ToString());
                if (sbcolCombineCatContPreds.Length > 0)
                    sb.Append("," + sbcolCombineCatContPreds.ToString());
            }
            else if (queryColumnNames != null && queryColumnNames.Length > 0 && s_CatPreds != null && s_CatPreds.Length == 0)
                sb.Append(sbColNames.ToString());
            else if (queryColumnNames != null && queryColumnNames.Length == 0 && s_CatPreds != null && s_CatPreds.Length > 0)
                sb.Append(sbcolCombineCatContPreds.ToString());            

            sb.Append(sCustomCols + " ");            

            sb.Append(string.Format(QueryBuildingBlocks.m_From,this.GetParentNodeQuery(), QueryBase.TempTableName()));            

            // Rows with a null target or a null continuous predictor are excluded from training.
            sbconditionParent.Append(" WHERE (`" + Parameters.FirstVariableList[0].Trim(this.LDelimiter) + "` IS NOT NULL) ");
            if (queryColumnNames != null && queryColumnNames.Length > 0)
            {
                iPred = 1;
                for (; iPred <= queryColumnNames.Length; iPred++)
                {
                    sbconditionParent.Append(" AND (`" + queryColumnNames[iPred - 1] + "` IS NOT NULL) ");
                }
            }

            // Restricts rows to the two selected target codes; the codes are always written as
            // quoted strings.
            if (SelectedDependentCodes != null && SelectedDependentCodes.Length == 2)
            {
                sbconditionFilter.Append(" AND (`" + Parameters.FirstVariableList[0].Trim(this.LDelimiter) + "` IN (");
                for (int c = 0; c < 2; c++)
                    sbconditionFilter.Append("'" + SelectedDependentCodes[c].Replace("'","''")+ "',");

                if (sbconditionFilter.ToString().EndsWith(","))
                    sbconditionFilter.Length -= 1;
                sbconditionFilter.Append("))");
            }           

            if (s_CatPreds != null && s_CatPreds.Length > 0)
            {
                iPred = 1;
                for (; iPred <= s_CatPreds.Length; iPred++)
                {
                    sbconditionParent.Append(" AND (`" + s_CatPreds[iPred - 1] + "` IS NOT NULL) ");
                    sbconditionFilter.Append(" AND (`" + s_CatPreds[iPred - 1] + "` IN (");

                    // Adds an IN filter for this categorical predictor, listing its selected
                    // codes, which are indexed in step with s_CatPreds.
                    for (int j = 0; j < SelectedPredictorsCodes[iPred - 1].Length; j++)
                        sbconditionFilter.Append("'" + SelectedPredictorsCodes[iPred - 1][j].Replace("'","''") + "',");
                    if (sbconditionFilter.ToString().EndsWith(","))
                        sbconditionFilter.Length -= 1;

                    sbconditionFilter.Append("))");
                }
            }

            // All not-null conditions come before the IN filters, and all of them are joined with
            // AND after the parent query.
            sb.Append(sbconditionParent.Append(sbconditionFilter.ToString()).ToString()); 

            retVal.Add(sb.ToString());

            return retVal;
        }

        /// <summary>
        /// Sets up the query that stores the linear prediction of the model for each row
        /// of the training table.
        /// </summary>
        /// <param name="PredNamesCombined"> The coded variable names for those variables (including their categories) selected by the user for training </param>
        /// <param name="coeffArray"> The array of predictors that will be used in the linear prediction, where 0 is the constant value </param>
        /// <returns> The built query to execute </returns>
        public string Predict(string[,] PredNamesCombined, Array coeffArray)
        {
            // Coefficient 0 is the intercept and coefficient k multiplies the column named in
            // PredNamesCombined[k-1, 1]. Example: coefficients {0.5, 2, -1} with names a and b
            // give SET YPred=(0.5+(2)*"a"+(-1)*"b").
            StringBuilder sb = new StringBuilder();

            string sPred = string.Empty;

            // Update cell where Yprediction is stored.
            sb = new StringBuilder("UPDATE " + TableName + " SET " + YPred + "=(");

            // Fill in Intercept value. The intercept is the first coefficient.
            sPred = ((double)coeffArray.GetValue(0)).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            sb.Append(sPred);

            // Add columns to model: add coefficient times variable
            for (int pred = 2; pred <= coeffArray.GetUpperBound(0) + 1; pred++)
            {
                // Invariant culture keeps the decimal separator a dot whatever the machine locale
                // is.
                sPred = "+(" + ((double)coeffArray.GetValue(pred-1)).ToString(CultureInfo.InvariantCulture.NumberFormat) + @")*""" + PredNamesCombined[pred-2, 1] + @"""";

                sb.Append(sPred);
            }
            sb.Append(")");

            return (sb.ToString());
        }

        /// <summary>
        /// Returns the query to delete the training table
        /// </summary>
        /// <returns> Query to drop the generated temporary table </returns>
        public string DropTable()
        {
            String sDropStoreQ;
            // With no table name the method returns null rather than a query string.
            if (TableName == null)
                return TableName;

            sDropStoreQ = "DROP TABLE " + TableName;

            return (sDropStoreQ);
        }
        #endregion
    }
}
