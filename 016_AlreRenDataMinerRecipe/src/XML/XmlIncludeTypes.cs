using System;
using System.Collections;

namespace AlreRen.DataMinerRecipe.XML
{

    /// <summary>
    /// Supplies the extra types XmlSerializer needs to handle project step classes that appear in
    /// the object graph only through a base type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class XmlIncludeTypes
    {

        public XmlIncludeTypes()
        {
        
        }

        /// <summary>
        /// Each name has the form "Type, Assembly". A model class that is added or renamed must be
        /// added or renamed here as well, or it cannot be serialized.
        /// </summary>
        public static Type[] XmlIncludeList()
        {
            string[] classNames = new string[] { 
                                               "AlreRen.DataMinerRecipe.Model.ProjectFileState,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.DataCleaning,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.DataDefinition,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.DataRedundancy,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.TargetVariable,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.Target,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.DimensionReduction,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.ModelBuilding,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.Simulation,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.SingleOptimization,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.FeatureSelectionAndRootCauseAnalysis,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.Evaluation,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.Deployment,SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.SingleModel,SelraVan"
                                               ,"AlreRen.DataMinerRecipe.Model.MissclassificationCosts, SelraVan"
                                               ,"AlreRen.DataMinerRecipe.Model.WebSTATISTICAJobDescription, SelraVan"
                                               , "AlreRen.DataMinerRecipe.Model.MultipleDeployment, SelraVan"
                                               };
            
            // The result keeps the list order, but it can be shorter than classNames.
            ArrayList types = new ArrayList();

            foreach (string strTypeName in classNames)
            {
                // Load types
                Type type = null;
                try
                {
                    // Type.GetType returns null for a name it cannot find, so such a name is
                    // dropped silently. Other load failures are rethrown as a generic exception.
                    type = Type.GetType(strTypeName);
                }
                catch
                {
                    throw new Exception("Type not valid.");
                }
                
                // Add type to types array.
                if( type != null )
                    types.Add(type);
            }

            // convert arraylist to type array.
            Type[] typeArray = new Type[types.Count];
            types.CopyTo(typeArray);
            
            // return type arry.
            return typeArray;
        }

    }
}
