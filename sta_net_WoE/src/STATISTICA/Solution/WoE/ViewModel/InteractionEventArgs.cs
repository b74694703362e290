/*
 * Event data passed as public fields: an interaction term, an action, an optional object and a
 * return status value.
 */
using System;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class InteractionEventArgs : EventArgs
    {
        public InteractionTerm m_InteractionTerm;
        public InteractionActions m_Action;
        public object m_Object;
        public object m_ReturnStatus;
    }
}
