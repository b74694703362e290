/*
 * Carries the options for a duplicate-case search: whether case names are used and which variables
 * are compared. Equality compares both options by value, and Copy pulls them from another
 * instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Core;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// Container for findDuplicate parameters
    /// </summary>
    [Guid("96C79FC7-5597-451C-9B49-1AE79AD3782D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DuplicateCases
    {
        public DuplicateCases()
        {
        }

        public Boolean UseCaseNames
        {
            get { return m_bUseCaseNames; }
            set { m_bUseCaseNames = value; }
        }

        public ArrayList ListOfVariables
        {
            get { return m_ListOfVariables; }
            set { m_ListOfVariables = value; }
        }

        //variables
        private System.Boolean m_bUseCaseNames = false;
        private System.Collections.ArrayList m_ListOfVariables = null;

        public override bool Equals(object obj)
        {
            // Only exact DuplicateCases instances qualify, so an instance of a subclass is never
            // equal.
            if (obj == null || obj.GetType() != typeof(DuplicateCases))
                return false;
            DuplicateCases dc_obj = (DuplicateCases)obj;
            //check ListOfVariables and UseCaseNames for Equality
            if (CommonFunctions.IsArrayListEqual(this.ListOfVariables, dc_obj.ListOfVariables)
                && this.UseCaseNames == dc_obj.UseCaseNames)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public void Copy(DuplicateCases dcObj)
        {
            // A null source changes nothing. A source with a null variable list keeps this
            // instance's current list, while the case-name flag is always copied.
            if (dcObj != null)
            {
                //SORT
                if (dcObj.ListOfVariables != null)
                    m_ListOfVariables = CommonFunctions.Copy(dcObj.ListOfVariables);
                //BIN
                m_bUseCaseNames = dcObj.UseCaseNames;
            }
        }
    }
}
