using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    /// <summary>
    /// Builds the Teradata statements for in-database lasso linear regression: design matrix codes,
    /// a training work table, standardisation sums and per-model prediction selects.
    /// </summary>
    public class LassoRegressionTeradataQuery : TeradataQueryBase, ILassoRegressionQuery
    {
        public LassoRegressionTeradataQuery(global::STATISTICA.InputDescriptor pInputData, IInDBViewModelParameter pParameters):
            base(pInputData, pParameters)
        {
            // Set up the table name that will be used by all subsequent queries.
            TableName = QueryBase.TempTableName();

            // cast required columns to float. 
            // it will avoid errors during calculations with SQL function
            // skip weight variable if it's continuous as it is already among the cont vars. 
            string[] weightColumn = (Parameters.WeightVariableName != null && 
                !Parameters.getContVarNamesUsingMeasureTypes().Contains(Parameters.WeightVariableName))
                ? new string[] { Parameters.WeightVariableName } : null;

            // The weight column is cast along with the categorical columns only when it is not
            // already a continuous variable, so no column is cast twice.
            ParentNodeQuery = CastSelectedColumnsToFloat(ParentNodeQuery, Parameters.getContVarNamesUsingMeasureTypes(),
                QueryBase.MergeArrays<string>(weightColumn, Parameters.getCatVarNamesUsingMeasureTypes()));
        }

        public string DropTableQuery()
        {
            return "DROP TABLE " + TableName;
        }

        public List<String> DesignMatrixQuery(int MaxTextVarLen)
        {
            List<string> sb = new List<string>();
            // {0} is used both as a quoted column identifier and as a string literal, so each
            // output row pairs a distinct level with the name of its variable.
            string QueryToGenerateCatCodes = @"SELECT DISTINCT CAST(""{0}"" AS VARCHAR({1})) AS ColCode, CAST('{0}' AS VARCHAR({1})) AS ColName {2}";
            StringBuilder sbFinalCatQueryTogenerateCatCodes = new StringBuilder();
            string UNIONALL = Environment.NewLine + "UNION ALL" + Environment.NewLine;

            int qName = 1;
            foreach (var sCatVar in Parameters.getCatVarNamesUsingMeasureTypes())
            {
                // Names containing a space lose their surrounding double quotes here, because the
                // template adds its own quotes and the same name is also used inside a literal.
                string sCatVarParsed = (sCatVar.Contains(" ")) ? sCatVar.Trim('\"') : sCatVar;

                // Only the first branch goes without the UNION ALL separator, so N categorical
                // variables give one statement with N-1 separators. With no categorical variables
                // the statement is an empty string.
                if (1 == qName)
                {
                    // Each branch gets its own derived-table alias (T1, T2, ...), and NULL levels
                    // are left out so they never become a code.
                    sbFinalCatQueryTogenerateCatCodes.Append(string.Format(QueryToGenerateCatCodes, sCatVarParsed, MaxTextVarLen,
                        string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "T" + qName.ToString() + @" WHERE """ + sCatVarParsed + @""" IS NOT NULL")));
                }
                else
                {
                    sbFinalCatQueryTogenerateCatCodes.Append(UNIONALL + string.Format(QueryToGenerateCatCodes, sCatVarParsed, MaxTextVarLen,
                        string.Format(QueryBuildingBlocks.m_From, m_ParentNodeQuery, "T" + qName.ToString() + @" WHERE """ + sCatVarParsed + @""" IS NOT NULL")));
                }
                qName = qName + 1;
            }

            // The whole union is one element; callers receive a list holding a single query.
            sb.Add(sbFinalCatQueryTogenerateCatCodes.ToString());
            return sb;
        }

        /// <summary>
        /// The generated design matrix will be stored in a temporary database table by executing the generated query.
        /// </summary>
        /// <param name="ssDesignMatrix"> 
        /// Spreadsheet with Design matrix of predictors and theri codes which stores mapping between continuous variable name and coded variable name. 
        /// </param>
        /// <param name="ContPredNames"> Coded predictor names </param>
        /// <param name="sDepCodes"> Dependent variable codes can be empty for continuous dep variable </param>
        /// <param name="SelectedPredictorsCodes"> Array of selected predictor codes</param>
        /// <returns> Sql Query </returns>
        public List<string> WriteDesignMatrixtoTempTableQuery(global::STATISTICA.Spreadsheet ssDesignMatrix, string[,] ContPredNames, string[] sDepCodes, List<string[]> SelectedPredictorsCodes)
        {
            // Continuous predictor variables.
            string[] sContPreds = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim('\"')).ToArray();
            
            // Categorical predictor variables.
            string[] sCatPreds = Parameters.Specifications.SecondVariableList.Select(sVar => sVar.Trim('\"')).ToArray();
            
            // Dependent Variable name
            string sDependent = Parameters.Specifications.FirstVariableList[0].Trim('\"');
            
            // Stores the sequence of executed queries.
            List<string> retVal = new List<string>();
            // The identity column numbers the inserted rows from 1 and is also the unique primary
            // index set up below.
            StringBuilder sb = new StringBuilder(string.Format("CREATE TABLE {0} (\"id\" bigint GENERATED ALWAYS AS IDENTITY (START WITH 1 INCREMENT BY 1 MINVALUE 1 NO CYCLE), Y float NULL,", this.TableName)); 
            StringBuilder sbColumnNames = new StringBuilder();
            StringBuilder sbColumnParentQuery = new StringBuilder();
            StringBuilder tableColumnsSbFinal = new StringBuilder();
            StringBuilder tableColumnsSbFinalCols = new StringBuilder();
            StringBuilder caseSB = new StringBuilder();

            // Create the table query.
            // Add the Dependent variable part of the query, If dependent measure type is catgorical.
            string YDepQuery = "Y,";
            // For a categorical dependent, Y becomes 1 for the first selected code and 0 for every
            // other level. For a continuous dependent, the raw column is copied.
            string depEncodeQuery = (Parameters.FirstVariableMeasureType == global::STATISTICA.MeasurementType.Categorical) ? string.Format("Case \"{0}\" WHEN '{1}' THEN 1 ELSE 0 END,", sDependent, sDepCodes[0].Replace("'", "''")) : string.Format("\"{0}\", ", sDependent);

            // Add the categorical predictor, "case" part of the query to create the table, and the "Select" query.
            if (sCatPreds != null && sCatPreds.Length > 0)
            {
                // Design matrix rows are 1-based while ContPredNames is 0-based, so row iPred maps
                // to ContPredNames[iPred - 1, 1].
                for (int iPred = 1; iPred <= ssDesignMatrix.NumberOfCases; iPred++)
                {
                    tableColumnsSbFinal.Append(ContPredNames[iPred - 1, 1] + " float NULL,");
                    tableColumnsSbFinalCols.Append(ContPredNames[iPred - 1, 1]);
                    
                    //Encode categorical variable, either to 1 or 0
                    //NOTE WELL the encode is "to 1" rather than to 2 (as we do in the normal pipeline).
                    //the difference comes from the mechanism needed to turn the query into a single execution
                    //i.e. we undo the thing where we remove parent variables by adding the as statement
                    //in Lasso we want to calculate all the things the same way and use one case statement instead
                    caseSB.Append("CASE \"" + ssDesignMatrix.get_Text(iPred, 1).Trim('\"') + "\" ");

                    // The WHEN clause is added only when the row's variable is one of the
                    // categorical predictors. Otherwise the CASE is left without a WHEN.
                    if (sCatPreds.Contains(ssDesignMatrix.get_Text(iPred, 1).Trim('\"')))
                    {
                        caseSB.Append("WHEN '" + ssDesignMatrix.get_Text(iPred, 2).Replace("'", "''") + "' THEN 1 ELSE 0 END");
                    }
                    
                    // A comma is added after every entry but the last, so the lists can be joined
                    // directly into the column and select lists.
                    if (iPred < ssDesignMatrix.NumberOfCases)
                    {
                        tableColumnsSbFinalCols.Append(",");
                        caseSB.Append(",");
                    }
                }
            }
            
            // Add the columns of the continuous independent variable to the table query, and the select query.
            if(sContPreds != null && sContPreds.Length > 0)
            {
                // Continuous predictors get positional columns X1..Xn in the same order as
                // ThirdVariableList, and later queries refer to X{i} by that position.
                for (int iPred = 1; iPred <= sContPreds.Length; iPred++)
                {
                    // Create table
                    sb.Append("X" + iPred + " float NULL,");

                    // Select
                    sbColumnNames.Append("X" + iPred);
                    sbColumnParentQuery.Append("\"" + sContPreds[iPred - 1] + "\"");
                    if (iPred < sContPreds.Length)
                    {
                        sbColumnNames.Append(",");
                        sbColumnParentQuery.Append(",");
                    }
                }
            }

            // Y_w defaults to 1, giving unit weight. The extra Y_r, Y_v and Y_q columns exist only
            // when the dependent is categorical.
            sb.Append(tableColumnsSbFinal.ToString()
                + ((Parameters.FirstVariableMeasureType == global::STATISTICA.MeasurementType.Categorical) ? @"Y_w float default 1, Y_r float default 0, Y_v float default 0, Y_q float default 0)" 
                    : "Y_w float default 1)" ) 
                +"UNIQUE PRIMARY INDEX (id);" + Environment.NewLine);

            // The CREATE statement is the first element of the result and must run before the
            // INSERT, which is the second.
            retVal.Add(sb.ToString());
            sb.Clear();            

            // Insert the data into the table query.
            if (sContPreds != null && sContPreds.Length > 0 && sCatPreds != null && sCatPreds.Length > 0)
            {                
                // Column names and select expressions are built in matching order, so each
                // selected value lands in the column at the same position.
                sb.Append("INSERT INTO " + TableName + "(" + YDepQuery + sbColumnNames.ToString() 
                    + ((!string.IsNullOrEmpty(tableColumnsSbFinalCols.ToString())) ? ("," + tableColumnsSbFinalCols.ToString()) : tableColumnsSbFinalCols.ToString()) 
                    + ")" + Environment.NewLine);                        
                sb.Append("SELECT " + depEncodeQuery + sbColumnParentQuery.ToString() 
                    + ((!string.IsNullOrEmpty(caseSB.ToString())) ? ("," + caseSB.ToString()) : caseSB.ToString())
                    +" "+ string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));
            }
            else if (sContPreds != null && sContPreds.Length > 0 && sCatPreds != null && sCatPreds.Length == 0)
            {
                sb.Append("INSERT INTO " + TableName + "(" + YDepQuery + sbColumnNames.ToString()+ ")" + Environment.NewLine);
                sb.Append("SELECT " + depEncodeQuery + sbColumnParentQuery.ToString() +" "+ string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));                
            }
            else if (sContPreds != null && sContPreds.Length == 0 && sCatPreds != null && sCatPreds.Length > 0)
            {
                sb.Append("INSERT INTO " + TableName + "(" + YDepQuery + tableColumnsSbFinalCols.ToString()+ ")" + Environment.NewLine);
                sb.Append("SELECT " + depEncodeQuery + caseSB.ToString() + " " + string.Format("FROM ({0}){1}", ParentNodeQuery, QueryBase.TempTableName()));
            }

            // Select filtering rows with missing values in Dependent variable and Independent variables.
            StringBuilder sbSelectConditions = new StringBuilder();
            // A row enters the table only when the dependent and every continuous predictor are
            // non-null. Categorical predictors get the same check below.
            StringBuilder sbSelectAddConditions = new StringBuilder(" WHERE (\"" + sDependent + "\" is not null) ");

            if (sContPreds != null && sContPreds.Length > 0)            
                for (int col = 1; col <= sContPreds.Length; col++)                
                    sbSelectAddConditions.Append(" AND (\"" + sContPreds[col - 1] + "\" is not null) ");                

            // If dependent variable is categorical, select only those levels which are selected in spreadsheet.
            if (Parameters.FirstVariableMeasureType == global::STATISTICA.MeasurementType.Categorical && sDepCodes != null && sDepCodes.Length == 2)
            {
                // This filter is added only when the dependent is categorical and exactly two
                // codes are given, which keeps training binary.
                sbSelectConditions.Append(" AND (\"" + sDependent + "\" In (");
                for (int c = 0; c < 2; c++)
                    sbSelectConditions.Append("'" + sDepCodes[c].Replace("'", "''") + "',");

                // Removes the trailing comma left by the loop before the list is closed.
                sbSelectConditions.Length -= 1;
                sbSelectConditions.Append("))");                
            }            

            // For categorical independent variables, select only those levels which are selected in the Spreadsheet.
            if (sCatPreds != null && sCatPreds.Length > 0)            
                for (int col = 1; col <= sCatPreds.Length; col++)                
                    sbSelectAddConditions.Append(" AND (\"" + sCatPreds[col - 1] + "\" is not null) ");                                        

            // Merge all queries.
            retVal.Add(sb.Append(sbSelectAddConditions.ToString() + sbSelectConditions.ToString()).ToString());  

            return retVal;
        }

        /// <summary>
        /// Generates the queries to produce intermediate results that will be required when calculating the regression coefficients
        /// </summary>
        /// <param name="bIntercept"> Determines whether the intercept is calculated or not </param>
        /// <returns> List of queries that are executed by the node </returns>
        public List<string> MakeLassoLinearStandardizationQuery(bool bIntercept)
        {
            // Continuous predictor variables
            int iPreds = Parameters.Specifications.ThirdVariablesCount;

            // Dependent Variable name
            string s_DepName = Parameters.Specifications.FirstVariableString.Trim('\"');

            // Continuous predictor variables
            string[] sContPreds = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim('\"')).ToArray();

            // stores the sequence of queries that will be executed after the function terminates
            List<string> retVal = new List<string>();

            // Build a list of column constraints to apply to the query
            StringBuilder sCondition = new StringBuilder(m_ParentNodeQuery + ")" + QueryBase.TempTableName() + " WHERE (\"" + s_DepName + "\" is not null)");

            // This uses the same non-null filter as the work table, so the sums here cover the
            // same rows as the inserted data.
            if (sContPreds != null && sContPreds.Length > 0)
            {
                for (int col = 1; col <= iPreds; col++)
                {
                    sCondition.Append(" AND (\"" + sContPreds[col - 1] + "\" is not null) ");
                }
            }

            // The queries hold placeholders such as [nCases], [v0..vn] and [vv0..vvn]. The caller
            // fills these in from earlier results, so they must run in list order.
            if (bIntercept)
            {
                StringBuilder tmpFinalSB = new StringBuilder();
                // Produces the means of the predictor variables, NOTE WELL that it does
                // not ignore the pesky case where we have a continuous variable set to zero
                tmpFinalSB.Append("SELECT " + string.Format("SUM(([nCases])*\"{0}\"), ", s_DepName ));
                // The loop stops one short and the last predictor is added separately, so the
                // select list has no trailing comma. At least one continuous predictor is assumed,
                // since sContPreds[iPreds-1] is used.
                for (int i = 1; i < iPreds; i++)
                {
                    tmpFinalSB.Append(string.Format("SUM(([nCases])*\"{0}\"), ",sContPreds[i -1]));
                }
                tmpFinalSB.Append(string.Format("SUM(([nCases])*\"{0}\") FROM (",sContPreds[iPreds-1]) + sCondition.ToString());
                retVal.Add(tmpFinalSB.ToString());
                tmpFinalSB.Clear();

                // Calculates the squared norms of the variables for standardisation producing this
                // as a set of intermedia values in V... the variables (obvs) represent v0 (dependent),
                // v1 as independent variable 1 etc. to v{number_of_independent_variables}.
                //
                // NOTE WELL this query does not ignore variables (aside from the dependent) that are constant
                // throughout the training set
                tmpFinalSB.Append("SELECT SQRT(SUM(Y*Y)), ");
                // Output order is Y, then X1..Xn. Each result fills the matching [vv] placeholder
                // in the next query.
                for (int i = 1; i < iPreds; i++)
                {
                    tmpFinalSB.Append(string.Format("SQRT(SUM(X{0}*X{0})), ",i));
                }
                tmpFinalSB.Append(string.Format("SQRT(SUM(X{0}*X{0})) FROM ",iPreds));
                StringBuilder localSB = new StringBuilder();
                // Each value is centred on its [v] result and scaled by SQRT([nCases]). This
                // derived table is used again in the inner-product query below.
                localSB.Append(string.Format("(SELECT SQRT(([nCases]))*(\"{0}\"-([v0])) as Y, ",s_DepName ));
                for (int i = 1; i < iPreds; i++)
                {
                    localSB.Append(string.Format("SQRT(([nCases]))*(\"{0}\"-([v{1}])) as X{1}, ", sContPreds[i - 1], i));
                }
                localSB.Append(string.Format("SQRT(([nCases]))*(\"{0}\"-([v{1}])) as X{1} FROM (",sContPreds[iPreds-1],iPreds) + sCondition.ToString() + ")" + QueryBase.TempTableName() );

                retVal.Add(tmpFinalSB.ToString() + localSB.ToString());
                tmpFinalSB.Clear();

                // Calculate the inner product between the standardised(and scaled by number of instances) independent variables (x) and standardised dependent variable (y).
                // create a symmetric matrix to be stored in a tabached table as it is quite wide (#i.v.)x(#i.v).
                //
                //NOTE WELL again this query does not account for the existence of constants.
                tmpFinalSB.Append("SELECT ");

                // The first n columns are the x-y products. After them come the upper triangle of
                // x-x products, (i,j) with i<j. For n = 3 that is 3 + 3 = 6 sums.
                for (int i = 1; i < iPreds; i++)
                    tmpFinalSB.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ",i));

                tmpFinalSB.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", iPreds));

                for (int i = 1; i <= iPreds; i++)                
                    for (int j = i + 1; j <= iPreds; j++)                    
                        tmpFinalSB.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));
                // Drops the trailing comma left by the last appended sum.
                tmpFinalSB.Length -= 1;

                tmpFinalSB.Append(" FROM " + localSB.ToString());
                retVal.Add(tmpFinalSB.ToString());
                tmpFinalSB.Clear();
            }
            else
            {
                // Do the same as above but ignore the query that would produce the means of
                // each of the independent variables.

                //NOTE WELL again this query does not account for the existence of constants.
                StringBuilder localSB = new StringBuilder("(SELECT " + string.Format("SQRT([nCases])*\"{0}\" AS Y, ", s_DepName));
                // Without an intercept the values are scaled but not centred, so no means query is
                // produced. The result list holds two queries instead of three.
                for (int i = 1; i < iPreds; i++)
                {
                    localSB.Append(string.Format("SQRT([nCases])*\"{0}\" AS X{1}, ",sContPreds[i -1],i));
                }
                localSB.Append(string.Format("SQRT([nCases])*\"{0}\" AS X{1} FROM (",sContPreds[iPreds - 1 ],iPreds) + sCondition.ToString() + ")" + QueryBase.TempTableName());

                StringBuilder tmpFinalSB = new StringBuilder();
                // The select returns the squared sums for Y and X1..Xn first, then the sums of
                // squares in the same order, giving 2(n+1) columns.
                tmpFinalSB.Append("SELECT POWER(SUM(SQRT(([nCases]))*Y),2.0), ");

                for (int i = 1; i<= iPreds; i++)
                {
                    tmpFinalSB.Append(string.Format("POWER(SUM(SQRT(([nCases]))*X{0}),2.0), ",i));
                }

                tmpFinalSB.Append("SUM(Y*Y), ");
                for (int i = 1; i < iPreds; i++)
                {
                    tmpFinalSB.Append(string.Format("SUM(X{0}*X{0}), ",i));
                }
                tmpFinalSB.Append(string.Format("SUM(X{0}*X{0}) FROM ",iPreds) + localSB.ToString());
                retVal.Add(tmpFinalSB.ToString());
                tmpFinalSB.Clear();

                //NOTE WELL again this query does not account for the existence of constants.
                tmpFinalSB.Append("SELECT ");
                for (int i = 1; i < iPreds; i++)
                {
                    tmpFinalSB.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))), ",i));
                }

                tmpFinalSB.Append(string.Format("SUM((Y/([vv0]))*(X{0}/([vv{0}]))),", iPreds));

                // The column layout matches the intercept branch, so the caller can read the
                // products the same way in both cases.
                for (int i = 1; i <= iPreds; i++)
                {
                    for (int j = i + 1; j <= iPreds; j++)
                    {
                        tmpFinalSB.Append(string.Format("SUM((X{0}/[vv{0}])*(X{1}/[vv{1}])),", i, j));
                    }
                }
 
                tmpFinalSB.Length -= 1;

                tmpFinalSB.Append(" FROM " + localSB.ToString());
                retVal.Add(tmpFinalSB.ToString());
                tmpFinalSB.Clear();
            }
            
            return retVal;
        }

        /// <summary>
        /// Given a set of coefficients, intercepts, and models where each model uses a subset of the predictors
        /// write out a query that produces predictions for that subset.
        /// </summary>
        /// <param name="iModel"> Index of the subset of predictors to use </param>
        /// <param name="nVars"> The number of columns in the coefficient array </param>
        /// <param name="vVars"> How many predictors are included in each model </param>
        /// <param name="vPredictors"> The subset of independent variables used by each model </param>
        /// <param name="vIntercept"> The intercepts for each model </param>
        /// <param name="vCoefficients"> The predictor coefficients for each model </param>
        /// <returns></returns>
        public override string ModelPredictionsQueryLinear(int iModel,
                                          int nVars,
                                          List<int> vVars,
                                          int[,] vPredictors,
                                          List<double> vIntercept,
                                          double[,] vCoefficients)
        {
            // Continuous predictor variables.
            string[] sContPreds = Parameters.Specifications.ThirdVariableList.Select(sVar => sVar.Trim('\"')).ToArray();
            // Dependent Variable name
            string s_DepName = Parameters.Specifications.FirstVariableString.Trim('\"');   

            // Coefficients are formatted with the invariant culture so the decimal separator is
            // always '.' in the generated SQL.
            StringBuilder sb = new StringBuilder("select \"" + s_DepName + "\", " + vIntercept[iModel].ToString("G", System.Globalization.CultureInfo.InvariantCulture));

            // This is the same non-null row filter as training, so predictions cover only the rows
            // that were used for fitting.
            StringBuilder sCondition = new StringBuilder(m_ParentNodeQuery + ")" + QueryBase.TempTableName() + " WHERE (\"" + s_DepName + "\" is not null) ");

            // Add the condition to the temporary table query which creates the table on which the condition is applied.
            if (sContPreds != null && sContPreds.Length > 0)
            {
                for (int col = 1; col <= (sContPreds.Length); col++)                
                    sCondition.Append(" AND (\"" + sContPreds[col - 1] + "\" is not null) ");                                    
            }
            
            // if we have independent predictors....
            if (nVars != 0)
            {
                // For each predictor that we used in our model complete produce the query that
                // turns that predictor into a part of the prediction summation by multiplying its value in
                // each instance, by its position dependent weight as calculated by the solver.
                for (int i = 0; i < vVars[iModel]; i++)
                {
                    // vPredictors maps the i-th term of model iModel to an index in the continuous
                    // predictor list, and vCoefficients holds that term's weight.
                    sb.Append(" + \"" + sContPreds[vPredictors[iModel, i]] + "\"*(" + vCoefficients[iModel, i].ToString("G",System.Globalization.CultureInfo.InvariantCulture) + ")");
                }
            }

            sb.Append(" from (" + sCondition.ToString());
            return sb.ToString();
        }
    }
}
