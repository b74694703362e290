/*
 * Carries a read-only structure tag string that the type descriptor attaches to properties from
 * resource entries.
 */
using System;

namespace RBMD
{
    public class StructureAttribute : Attribute
    {
        private string m_sStructureTag;
        public StructureAttribute(string sStructureTag)
        {
            m_sStructureTag = sStructureTag;
        }

        public string StructureTag
        {
            get { return m_sStructureTag; }
        }
    }
}
