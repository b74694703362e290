/*
 * Adds nothing to System.Data.DataSet; only its base constructor runs.
 */
namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DataSet:System.Data.DataSet
    {
        public DataSet():base()
        {}
    }// end of class
}
