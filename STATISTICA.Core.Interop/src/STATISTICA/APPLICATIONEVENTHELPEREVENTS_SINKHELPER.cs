/*
 * Receives three callbacks from the COM event source and forwards each to a .NET delegate held in
 * a public field, doing nothing when that field is null. The ref argument of each callback is
 * passed to the delegate as out, so a handler must assign it and that value goes back to the
 * caller. m_dwCookie holds a connection cookie and is 0 until set.
 */
namespace STATISTICA
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]    

    public sealed class ApplicationEventHelperEvents_SinkHelper :  ApplicationEventHelperEvents       
    {                
        public ApplicationEventHelperEvents_OnActiveDataSetEventHandler m_OnActiveDataSetDelegate;            
        public ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler m_AnalysisBeforeOutputDelegate;            
        public ApplicationEventHelperEvents_OnFileOutputEventHandler m_OnFileOutputDelegate;     
        
        /// <summary>
        /// Stays 0 until the owner stores the cookie of this sink's connection.
        /// </summary>
        public int m_dwCookie;


        public void OnActiveDataSet(_Application A_1, ref _Spreadsheet A_2)
        {
            // With no handler set, A_2 keeps whatever value the caller passed in.
            if (m_OnActiveDataSetDelegate != null)
            {
                 m_OnActiveDataSetDelegate(A_1,out A_2);
            }
        }

        public void AnalysisBeforeOutput(Analysis A_1, Object A_2, ref AnalysisOutputResponse A_3)
        {
            if (m_AnalysisBeforeOutputDelegate != null)
            {
                 m_AnalysisBeforeOutputDelegate(A_1,A_2,out A_3);
            }
        }

        public void OnFileOutput(String A_1, String A_2, ref Boolean A_3)
        {
            if (m_OnFileOutputDelegate != null)
            {
                 m_OnFileOutputDelegate(A_1,A_2,out A_3);
            }
        }

       
        
        internal ApplicationEventHelperEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActiveDataSetDelegate = null;
            m_AnalysisBeforeOutputDelegate = null;
            m_OnFileOutputDelegate = null;                    
        }
    }
}
