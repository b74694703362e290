/*
 * Serves as the sink object given to a COM connection point's Advise call. It implements
 * GraphEvents, so the event source calls its methods directly. Each method checks its own delegate
 * field: if the field is null the event is ignored, otherwise the arguments go on to that
 * delegate. A helper that has only some delegates set therefore handles only those events and
 * quietly drops the rest. Parameters passed by ref or out carry the handler's assigned values back
 * to the COM caller, and m_dwCookie records the advisement so that it can later be undone.
 */
using System;
using System.Runtime.InteropServices;

namespace SolteNor
{
    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM sees the helper
    /// only through GraphEvents. FHidden marks the type as hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class GraphEvents_SinkHelper : GraphEvents
    {
        /// <summary>
        /// There is one delegate field per event. They are public so the code that creates the
        /// helper can assign the handler it wants forwarded.
        /// </summary>
        public GraphEvents_OpenEventHandler m_OpenDelegate;
        public GraphEvents_ActivateEventHandler m_ActivateDelegate;
        public GraphEvents_DeactivateEventHandler m_DeactivateDelegate;
        public GraphEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public GraphEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public GraphEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public GraphEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public GraphEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public GraphEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public GraphEvents_OnCloseEventHandler m_OnCloseDelegate;
        public GraphEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;
        public GraphEvents_OnEODragSelectEventHandler m_OnEODragSelectDelegate;
        public GraphEvents_OnEODragEventHandler m_OnEODragDelegate;
        public GraphEvents_OnEODragEndEventHandler m_OnEODragEndDelegate;
        public GraphEvents_CaseStatesChangeEventHandler m_CaseStatesChangeDelegate;
        public GraphEvents_OnToolTipDisplayEventHandler m_OnToolTipDisplayDelegate;
        public GraphEvents_OnPointSelectEventHandler m_OnPointSelectDelegate;
        public GraphEvents_OnScaleChangeEventHandler m_OnScaleChangeDelegate;
        public GraphEvents_OnCalculateFit2DEventHandler m_OnCalculateFit2DDelegate;
        public GraphEvents_OnCalculateFit3DEventHandler m_OnCalculateFit3DDelegate;
        public GraphEvents_OnLegendSelectEventHandler m_OnLegendSelectDelegate;
        public GraphEvents_OnGroupingSelectEventHandler m_OnGroupingSelectDelegate;
        public GraphEvents_OnReferenceLineMovedEventHandler m_OnReferenceLineMovedDelegate;

        /// <summary>
        /// Holds the cookie returned by Advise, which Unadvise needs in order to disconnect this
        /// helper. It stays 0 until it is assigned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// When m_OpenDelegate is null the event is simply ignored. The same null check guards
        /// every method below.
        /// </summary>
        public void Open()
        {
            if (m_OpenDelegate == null)
            {
                return;
            }

            m_OpenDelegate();
        }

        public void Activate()
        {
            if (m_ActivateDelegate == null)
            {
                return;
            }

            m_ActivateDelegate();
        }

        public void Deactivate()
        {
            if (m_DeactivateDelegate == null)
            {
                return;
            }

            m_DeactivateDelegate();
        }

        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate == null)
            {
                return;
            }

            m_SelectionChangeDelegate();
        }

        /// <summary>
        /// A_2 is passed by ref, so a value the handler writes goes back to the COM caller. With no
        /// handler, A_2 keeps the caller's value.
        /// </summary>
        public void BeforeDoubleClick(int A_1, ref bool A_2)
        {
            if (m_BeforeDoubleClickDelegate == null)
            {
                return;
            }

            m_BeforeDoubleClickDelegate(A_1, ref A_2);
        }

        public void BeforeRightClick(int A_1, ref bool A_2)
        {
            if (m_BeforeRightClickDelegate == null)
            {
                return;
            }

            m_BeforeRightClickDelegate(A_1, ref A_2);
        }

        /// <summary>
        /// A_1 is passed by ref, so a value the handler sets is returned to the caller. With no
        /// handler, the caller's value is left unchanged.
        /// </summary>
        public void BeforeClose(ref bool A_1)
        {
            if (m_BeforeCloseDelegate == null)
            {
                return;
            }

            m_BeforeCloseDelegate(ref A_1);
        }

        /// <summary>
        /// A_1 is passed by value, so only A_2 can carry a result back to the caller.
        /// </summary>
        public void BeforeSave(bool A_1, ref bool A_2)
        {
            if (m_BeforeSaveDelegate == null)
            {
                return;
            }

            m_BeforeSaveDelegate(A_1, ref A_2);
        }

        public void BeforePrint(ref bool A_1)
        {
            if (m_BeforePrintDelegate == null)
            {
                return;
            }

            m_BeforePrintDelegate(ref A_1);
        }

        public void OnClose()
        {
            if (m_OnCloseDelegate == null)
            {
                return;
            }

            m_OnCloseDelegate();
        }

        /// <summary>
        /// The int is passed by ref, so the handler can replace the caller's value before the call
        /// returns.
        /// </summary>
        public void BeforeAddToWorkbook(ref int A_1)
        {
            if (m_BeforeAddToWorkbookDelegate == null)
            {
                return;
            }

            m_BeforeAddToWorkbookDelegate(ref A_1);
        }

        /// <summary>
        /// A_4 arrives by ref but is passed on as out. The handler therefore cannot read the
        /// incoming value and must assign one, and that value flows back to the caller.
        /// </summary>
        public void OnEODragSelect(
          GraphicsObject A_1,
          DragData A_2,
          ExtraObjectHandleType A_3,
          ref bool A_4)
        {
            if (m_OnEODragSelectDelegate == null)
            {
                return;
            }

            m_OnEODragSelectDelegate(A_1, A_2, A_3, out A_4);
        }

        /// <summary>
        /// Unlike OnEODragSelect, A_4 is passed on by ref here, so the handler sees the caller's
        /// incoming value and may keep it.
        /// </summary>
        public void OnEODrag(
          GraphicsObject A_1,
          DragData A_2,
          ExtraObjectHandleType A_3,
          ref bool A_4)
        {
            if (m_OnEODragDelegate == null)
            {
                return;
            }

            m_OnEODragDelegate(A_1, A_2, A_3, ref A_4);
        }

        /// <summary>
        /// There is no ref parameter, so nothing flows back to the caller from this event.
        /// </summary>
        public void OnEODragEnd(
          GraphicsObject A_1,
          DragData A_2,
          ExtraObjectHandleType A_3)
        {
            if (m_OnEODragEndDelegate == null)
            {
                return;
            }

            m_OnEODragEndDelegate(A_1, A_2, A_3);
        }

        /// <summary>
        /// Both arrays are passed by ref, so the handler may swap in new arrays that the caller
        /// then receives.
        /// </summary>
        public void CaseStatesChange(
          int A_1,
          int A_2,
          object A_3,
          ref Array A_4,
          ref Array A_5)
        {
            if (m_CaseStatesChangeDelegate == null)
            {
                return;
            }

            m_CaseStatesChangeDelegate(A_1, A_2, A_3, ref A_4, ref A_5);
        }

        /// <summary>
        /// A_2, A_5 and A_6 are passed by ref, so the handler can replace the arrays or the string,
        /// and the caller sees the new values.
        /// </summary>
        public void OnToolTipDisplay(
          bool A_1,
          ref Array A_2,
          object A_3,
          int A_4,
          ref Array A_5,
          ref string A_6)
        {
            if (m_OnToolTipDisplayDelegate == null)
            {
                return;
            }

            m_OnToolTipDisplayDelegate(A_1, ref A_2, A_3, A_4, ref A_5, ref A_6);
        }

        /// <summary>
        /// A_2 is passed on as out, so any handler must assign it, and it cannot read the caller's
        /// value first.
        /// </summary>
        public void OnPointSelect(PointCollection A_1, ref bool A_2)
        {
            if (m_OnPointSelectDelegate == null)
            {
                return;
            }

            m_OnPointSelectDelegate(A_1, out A_2);
        }

        /// <summary>
        /// A single argument is passed by value, so nothing flows back to the caller.
        /// </summary>
        public void OnScaleChange(Axis A_1)
        {
            if (m_OnScaleChangeDelegate == null)
            {
                return;
            }

            m_OnScaleChangeDelegate(A_1);
        }

        /// <summary>
        /// A_8, A_9, A_10 and A_12 are passed on by ref, but A_11 goes as out, so the handler must
        /// assign A_11. With no handler, all of them stay as the caller passed them.
        /// </summary>
        public void OnCalculateFit2D(
          UserFitMode A_1,
          int A_2,
          int A_3,
          double A_4,
          double A_5,
          int A_6,
          int A_7,
          ref Array A_8,
          ref Array A_9,
          ref int A_10,
          ref Array A_11,
          ref string A_12)
        {
            if (m_OnCalculateFit2DDelegate == null)
            {
                return;
            }

            m_OnCalculateFit2DDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, ref A_8, ref A_9, ref A_10, out A_11, ref A_12);
        }

        /// <summary>
        /// This follows the same pattern as OnCalculateFit2D: A_11 to A_14 and A_16 are passed by
        /// ref, and A_15 is passed as out, so the handler must assign it.
        /// </summary>
        public void OnCalculateFit3D(
          UserFitMode A_1,
          int A_2,
          int A_3,
          double A_4,
          double A_5,
          int A_6,
          double A_7,
          double A_8,
          int A_9,
          int A_10,
          ref Array A_11,
          ref Array A_12,
          ref Array A_13,
          ref int A_14,
          ref Array A_15,
          ref string A_16)
        {
            if (m_OnCalculateFit3DDelegate == null)
            {
                return;
            }

            m_OnCalculateFit3DDelegate(A_1, A_2, A_3, A_4, A_5, A_6, A_7, A_8, A_9, A_10, ref A_11, ref A_12, ref A_13, ref A_14, out A_15, ref A_16);
        }

        /// <summary>
        /// A_4 is passed on as out, so the handler must set it and the caller receives that value.
        /// </summary>
        public void OnLegendSelect(
          LegendElement A_1,
          object A_2,
          object A_3,
          ref bool A_4)
        {
            if (m_OnLegendSelectDelegate == null)
            {
                return;
            }

            m_OnLegendSelectDelegate(A_1, A_2, A_3, out A_4);
        }

        /// <summary>
        /// A_6 is passed on as out, so the handler must set it and cannot read the caller's
        /// incoming value.
        /// </summary>
        public void OnGroupingSelect(
          object A_1,
          object A_2,
          object A_3,
          object A_4,
          object A_5,
          ref bool A_6)
        {
            if (m_OnGroupingSelectDelegate == null)
            {
                return;
            }

            m_OnGroupingSelectDelegate(A_1, A_2, A_3, A_4, A_5, out A_6);
        }

        /// <summary>
        /// All arguments are passed by value, so nothing flows back to the caller.
        /// </summary>
        public void OnReferenceLineMoved(int A_1, double A_2, double A_3, object A_4)
        {
            if (m_OnReferenceLineMovedDelegate == null)
            {
                return;
            }

            m_OnReferenceLineMovedDelegate(A_1, A_2, A_3, A_4);
        }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly creates helpers. The
        /// explicit nulls match the default field values, so a new helper forwards nothing until a
        /// delegate is assigned.
        /// </summary>
        internal GraphEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OpenDelegate = null;
            m_ActivateDelegate = null;
            m_DeactivateDelegate = null;
            m_SelectionChangeDelegate = null;
            m_BeforeDoubleClickDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_BeforeCloseDelegate = null;
            m_BeforeSaveDelegate = null;
            m_BeforePrintDelegate = null;
            m_OnCloseDelegate = null;
            m_BeforeAddToWorkbookDelegate = null;
            m_OnEODragSelectDelegate = null;
            m_OnEODragDelegate = null;
            m_OnEODragEndDelegate = null;
            m_CaseStatesChangeDelegate = null;
            m_OnToolTipDisplayDelegate = null;
            m_OnPointSelectDelegate = null;
            m_OnScaleChangeDelegate = null;
            m_OnCalculateFit2DDelegate = null;
            m_OnCalculateFit3DDelegate = null;
            m_OnLegendSelectDelegate = null;
            m_OnGroupingSelectDelegate = null;
            m_OnReferenceLineMovedDelegate = null;
        }
    }
}
