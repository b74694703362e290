/*
 * Keeps three persistence flags, new, deleted and changed, for objects built on ModelBase. The
 * protected Mark methods move the flags together and call the inherited OnIsEditing after each
 * move, while the public property setters write one flag directly without that call.
 */
namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BusinessBase: Core.ModelBase
    {
        #region variables
        private bool m_isNew = true;
        private bool m_isDeleted = false;
        /// <summary>
        /// Starts true, so an object reads as changed until MarkNew or MarkOld clears it.
        /// </summary>
        private bool m_isChanged = true;
        #endregion
        
        public BusinessBase():base()
        {

        }

        public bool IsNew
        {
            get
            {
                return m_isNew;
            }
            set
            {
                m_isNew = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return m_isDeleted;
            }
            set
            {
                m_isDeleted = value;
            }
        }

        public virtual bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
            set
            {
                m_isChanged = value;
            }
        }

        #region meth
        /// <summary>
        /// Returns to the new state with IsChanged false, the opposite of the field default.
        /// </summary>
        internal virtual void MarkNew()
        {
            m_isNew = true;
            m_isDeleted = false;
            m_isChanged = false;
            OnIsEditing();
        }

        protected void MarkOld()
        {
            m_isNew = false;
            this.MarkClean();
        }

        protected void MarkDeleted()
        {
            this.m_isDeleted = true;
            // Going through MarkChanged also clears IsNew, so deletion leaves the object not new
            // and raises OnIsEditing once.
            this.MarkChanged();
        }

        protected virtual void MarkChanged()
        {
            this.m_isChanged = true;
            this.m_isNew = false;
            OnIsEditing();
        }

        private void MarkClean()
        {
            m_isChanged = false;
            OnIsEditing();
        }

        /// <summary>
        /// The three edit hooks do nothing here; subclasses override them.
        /// </summary>
        public virtual void BeginEdit()
        {
            // empty by design.
        }

        public virtual void CancelEdit()
        {
            // empty by design.
        }

        public virtual void ApplyEdit()
        {
        }
        #endregion
    }// end of class
}
