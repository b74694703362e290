using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// A business object with undo and redo. The derived class says what a state is (SaveState);
    /// CopyState makes a state the current one and keeps the one before it for undo, UndoChanges
    /// and RedoChanges step back and forth and hand back the state to go to. The stacks are not
    /// serialized.
    /// </summary>
    [ComVisible(false)]
    public abstract class UndoableObject : BusinessBase
    {
        private Stack m_UndoStack = new Stack();
        private Stack m_RedoStack = new Stack();
        private object m_CurrentState = null;
        private int m_LastStep = 0;
        /// <summary>
        /// Set by the derived class before UndoChanges (1) or RedoChanges (2).
        /// </summary>
        protected int flagUndoRedo = 0;

        public UndoableObject() : base()
        {
        }

        [XmlIgnore]
        public Stack UndoStack
        {
            get { return m_UndoStack; }
            set { m_UndoStack = value; }
        }

        [XmlIgnore]
        public Stack RedoStack
        {
            get { return m_RedoStack; }
            set { m_RedoStack = value; }
        }

        [XmlIgnore]
        public object CurrentState
        {
            get { return m_CurrentState; }
            set { m_CurrentState = value; }
        }

        /// <summary>
        /// 1 after an undo, 2 after a redo, 0 once a new state has been taken.
        /// </summary>
        [XmlIgnore]
        public int LastStep
        {
            get { return m_LastStep; }
            set { m_LastStep = value; }
        }

        /// <summary>
        /// The object's state as it is now, for undo.
        /// </summary>
        protected virtual object SaveState()
        {
            return null;
        }

        /// <summary>
        /// Makes state the current one; the state before it goes on the undo stack and the redo
        /// states are dropped. A null state changes nothing.
        /// </summary>
        protected void CopyState(object state)
        {
            if (state == null) return;
            if (m_CurrentState != null) m_UndoStack.Push(m_CurrentState);
            m_CurrentState = state;
            ClearStack(ref m_RedoStack);
        }

        /// <summary>
        /// Steps back: state is the state before the current one, or null when there is none.
        /// </summary>
        protected void UndoChanges(ref object state)
        {
            state = null;
            if (m_UndoStack == null || m_UndoStack.Count == 0) return;
            if (m_CurrentState != null) m_RedoStack.Push(m_CurrentState);
            m_CurrentState = m_UndoStack.Pop();
            state = m_CurrentState;
            m_LastStep = flagUndoRedo;
        }

        /// <summary>
        /// Steps forward again: state is the state undone last, or null when there is none.
        /// </summary>
        protected void RedoChanges(ref object state)
        {
            state = null;
            if (m_RedoStack == null || m_RedoStack.Count == 0) return;
            if (m_CurrentState != null) m_UndoStack.Push(m_CurrentState);
            m_CurrentState = m_RedoStack.Pop();
            state = m_CurrentState;
            m_LastStep = flagUndoRedo;
        }

        /// <summary>
        /// Takes newstate as the current state (as CopyState does).
        /// </summary>
        protected void AcceptChanges(ref object newstate)
        {
            CopyState(newstate);
        }

        /// <summary>
        /// A change made after an undo or a redo: the changed object becomes the current state.
        /// </summary>
        protected virtual void CallWhenMarkingNew()
        {
            CopyState(SaveState());
        }

        protected virtual void ClearStack(ref Stack stack)
        {
            if (stack != null) stack.Clear();
        }
    }
}
