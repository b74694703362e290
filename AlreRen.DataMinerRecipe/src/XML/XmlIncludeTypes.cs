/*
 * Resolves a fixed list of assembly-qualified model class names into Type objects at run time,
 * giving the extra types that XmlSerializer needs for the project's model classes.
 */
using System;
using System.Collections;

namespace AlreRen.DataMinerRecipe.XML
{

    [System.Runtime.InteropServices.ComVisible(false)]
    public class XmlIncludeTypes
    {

        public XmlIncludeTypes()
        {
        
        }

        public static Type[] XmlIncludeList()
        {
            // Each entry has the form "Namespace.Type,Assembly". There are 17 names, and their
            // order is kept in the result.
            string[] classNames = new string[] { 
                                               "AlreRen.DataMinerRecipe.Model.ProjectFileState,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.DataCleaning,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.DataDefinition,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.DataRedundancy,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.TargetVariable,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.Target,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.DimensionReduction,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.ModelBuilding,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.Simulation,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.SingleOptimization,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.FeatureSelectionAndRootCauseAnalysis,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.Evaluation,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.Deployment,AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.SingleModel,AlreRen.DataMinerRecipe"
                                               ,"AlreRen.DataMinerRecipe.Model.MissclassificationCosts, AlreRen.DataMinerRecipe"
                                               ,"AlreRen.DataMinerRecipe.Model.WebSTATISTICAJobDescription, AlreRen.DataMinerRecipe"
                                               , "AlreRen.DataMinerRecipe.Model.MultipleDeployment, AlreRen.DataMinerRecipe"
                                               };
            
            // Resolved types are collected first, because the final array length depends on how
            // many names resolve.
            ArrayList types = new ArrayList();

            foreach (string strTypeName in classNames)
            {
                // Load types
                Type type = null;
                try
                {
                    // Type.GetType returns null for a type it cannot find, and such names are
                    // skipped without error.
                    type = Type.GetType(strTypeName);
                }
                catch
                {
                    // Other load failures are replaced by a generic exception that does not carry
                    // the original error.
                    throw new Exception("Type not valid.");
                }
                
                // Add type to types array.
                if( type != null )
                    types.Add(type);
            }

            // convert arraylist to type array.
            Type[] typeArray = new Type[types.Count];
            // Copies into an array sized to the resolved count, so its length is between 0 and 17.
            types.CopyTo(typeArray);
            
            // return type arry.
            return typeArray;
        }

    }
}
