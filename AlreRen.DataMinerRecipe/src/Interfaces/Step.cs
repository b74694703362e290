/*
 * StepView is the COM base for the step wrappers: it holds the tab it wraps, and AppropriateObject
 * picks the wrapper subclass that matches a tab's exact runtime type. EventArgsDerived carries a
 * single boolean, string or object value from a wrapper into a tab's click handler.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Interfaces;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("26B03CF4-120B-4BC3-B5EA-81D14F4DDC83")]
   public class StepView
   {
      /// <summary>
      /// internal or direct individual object
      /// </summary>
      internal AlreRen.DataMinerRecipe.View.StepTabBase m_StepTabBase = null;

      public StepView(AlreRen.DataMinerRecipe.View.StepTabBase tb)
      {
         m_StepTabBase = tb;
      }
      // forget view reference...
      public void Dispose()
      {
         // Only drops the tab reference; afterwards every wrapper member that reaches the tab
         // throws NullReferenceException.
         m_StepTabBase = null;
      }
      internal static StepView AppropriateObject(AlreRen.DataMinerRecipe.View.StepTabBase tb)
      {
         StepView sv = null;
         // This is an exact type comparison, so a subclass of a listed tab type does not match and
         // any unlisted type returns null. A null tb throws on GetType.
         if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.ModelBuilding))
         {
            sv = new ModelBuildingView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.DataRedundancy))
         {
            sv = new DataRedundancyView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.FeatureSelection))
         {
            sv = new FeatureSelectionView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.EvaluationView))
         {
            sv = new EvaluationView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.DataDefinition))
         {
            sv = new DataDefinitionView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.DataCleaning))
         {
            sv = new DataForAnalysisView(tb);
         }
         else if (tb.GetType() == typeof(AlreRen.DataMinerRecipe.View.DeploymentView))
         {
            sv = new DeploymentView(tb);
         }
         return sv;
      }
   }

   internal class EventArgsDerived : System.EventArgs
   {
      /// <summary>
      /// Each wrapper sets just the field it needs, and the others keep these defaults.
      /// </summary>
      internal bool m_Boolean = false;
      internal string m_String = null;

      internal Object m_Object = null;

      public EventArgsDerived() : base()
      {
      }
   }
}
