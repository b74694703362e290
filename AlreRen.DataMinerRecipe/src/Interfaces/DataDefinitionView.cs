/*
 * Exposes the data-definition step of a recipe to COM clients by forwarding each property to one
 * of three places: the step's tab controls, the advanced tab's checkboxes, or the DataDefinition
 * model's DataFile. The tab, the model and the advanced tab are looked up again from the inherited
 * m_StepTabBase on every access, so nothing is cached. A cleared or wrong-typed base reference
 * shows up as a NullReferenceException at the first member access. Set-only properties wrap their
 * value in EventArgsDerived and call the tab's click handlers directly with a null sender, so
 * those actions run as soon as the value is assigned.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   /// <summary>
   /// AutoDual publishes a class interface covering the public members to COM, and the fixed Guid
   /// keeps the class identity the same for registered clients.
   /// </summary>
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("5542783E-F62C-4F2F-9105-BB67FE0A2F04")]
   public class DataDefinitionView : StepView
   {
      public DataDefinitionView(AlreRen.DataMinerRecipe.View.StepTabBase stb)
         : base(stb)
      {
      }

      private AlreRen.DataMinerRecipe.View.DataDefinition Tab
      {
         get
         {
            // The as cast yields null when the wrapped tab is some other view type, so callers
            // fail on first use rather than here.
            return m_StepTabBase as AlreRen.DataMinerRecipe.View.DataDefinition;
         }
      }

      private AlreRen.DataMinerRecipe.Model.DataDefinition ModelDD
      {
         get
         {
            return Tab.StepModel as AlreRen.DataMinerRecipe.Model.DataDefinition;
         }
      }

      private AlreRen.DataMinerRecipe.View.DataDefinitionAdvance1 TabAdvance
      {
         get
         {
            // A fresh list is built on every read and filled by the tab through the ref parameter.
            // Only element 0 is used, and if that element is some other type the cast returns
            // null.
            ArrayList aAdvanceTabObjects = new ArrayList();
            Tab.ListOfAdvanceTabObjects(ref aAdvanceTabObjects);
            if (aAdvanceTabObjects.Count > 0)
            {
               return aAdvanceTabObjects[0] as AlreRen.DataMinerRecipe.View.DataDefinitionAdvance1;
            }
            // An empty list ends in a plain Exception with no message, so ApplyMissingData,
            // RemoveOutlier and ApplyValidRange all throw when the tab reports no advanced
            // objects.
            throw new Exception();
         }
      }

      public object DataFile
      {
         set
         {
            if (value == null)
               throw new Exception();

            // The file object travels in m_Object, while the string setters below use m_String on
            // the same args type.
            EventArgsDerived args = new EventArgsDerived();
            args.m_Object = value;
            Tab.buttonOpenQuickDataDefinition_Click(null, args);
         }
      }
      public string Variables
      {
         set
         {
            if (value == null)
               throw new Exception();

            EventArgsDerived args = new EventArgsDerived();
            args.m_String = value;
            Tab.buttonDataDefinitionQuickSelectVariablesAll_Click(null, args);
         }
      }

      public string LabelVariables
      {
         set
         {
            if (value == null)
               throw new Exception();

            EventArgsDerived args = new EventArgsDerived();
            args.m_String = value;
            Tab.buttonDataDefintionQuickLabels_Click(null, args);
         }
      }

      public string TransformationFunction
      {
         set
         {
            if (value == null)
               throw new Exception();

            EventArgsDerived args = new EventArgsDerived();
            args.m_String = value;
            Tab.buttonDataDefinitonQuickApplyDataTransformation_Click(null, args);
         }
      }

      public AlreRen.DataMinerRecipe.Model.SamplingCasesForModeling Sampling
      {
         get
         {
            // This reaches the same model as ModelDD through an inline cast; sampling lives on the
            // model's DataFile, not on a tab control.
            return (Tab.StepModel as AlreRen.DataMinerRecipe.Model.DataDefinition).DataFile.Sampling;
         }
         set
         {
            (Tab.StepModel as AlreRen.DataMinerRecipe.Model.DataDefinition).DataFile.Sampling = value;
         }
      }

      public bool IsSubSampleUsed
      {
         get
         {
            return Tab.checkBoxDataDefinitionUseSamples.Checked;
         }
         set
         {
            Tab.checkBoxDataDefinitionUseSamples.Checked = value;
         }
      }

      public bool RemoveDuplicateCases
      {
         get
         {
            return Tab.checkBoxDataDefinitionRemoveDuplicateRecords.Checked;
         }
         set
         {
            Tab.checkBoxDataDefinitionRemoveDuplicateRecords.Checked = value;
         }
      }


      public AlreRen.DataMinerRecipe.Model.DuplicateCases DuplicateCasesDefinition
      {
         get
         {
            return ModelDD.DataFile.DuplicateCasesDefinition;
         }
         set
         {
            ModelDD.DataFile.DuplicateCasesDefinition = value;
         }
      }


      public AlreRen.DataMinerRecipe.Model.Outlier Outliers
      {
         get
         {
            return ModelDD.DataFile.Outliers;
         }
         set
         {
            ModelDD.DataFile.Outliers = value;
         }
      }

      public AlreRen.DataMinerRecipe.Model.MissingDataDefinition MissingData
      {
         get
         {
            return ModelDD.DataFile.MissingData;
         }
         set
         {
            ModelDD.DataFile.MissingData = value;
         }
      }

      public bool ApplyMissingData
      {
         get
         {
            return TabAdvance.checkBoxMissingDataDefinition.Checked;
         }
         set
         {
            TabAdvance.checkBoxMissingDataDefinition.Checked = value;
         }
      }

      public bool RemoveOutlier
      {
         get
         {
            return TabAdvance.checkBoxRemoveOutlier.Checked;
         }
         set
         {
            TabAdvance.checkBoxRemoveOutlier.Checked = value;
         }
      }

      public bool ApplyValidRange
      {
         get
         {
            return TabAdvance.checkBoxValidDataRange.Checked;
         }
         set
         {
            TabAdvance.checkBoxValidDataRange.Checked = value;
         }
      }
   }
}
