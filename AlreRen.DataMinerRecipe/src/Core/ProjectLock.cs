using AlreRen.DataMinerRecipe.Model;

namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProjectLock
    {
        private FileProperty m_Project = new FileProperty();
        private FileProperty m_WorkBook = new FileProperty();

        public ProjectLock()
        {

        }

        public void LockProject(ProjectFileState file)
        {
            if (m_Project != null)
            {
                if (file != null)
                {
                    if (file.ProjectFileName != null)
                    {
                        // The workbook is locked only when the project file name is set. OpenFile
                        // returns false for a missing file.
                        m_Project.OpenFile(file.ProjectFileName);
                        m_WorkBook.OpenFile(file.ProjectWorkbookName);
                    }// end of if file.ProjectFileName
                }// end of is file null
            }// end of if m_project
        }// end of method

        public void UnlockProject()
        {
            // Because IsLock is never cleared on close, this check stays true after the first
            // lock.
            if (this.IsProjectLocked)
            {
                m_Project.CloseFile();
                m_WorkBook.CloseFile();
            }// end of IsProjectLocked
        }// end of method 

        public bool IsProjectLocked
        {
            get
            {
                return m_Project.IsLock;
            }
        }

    }// end of class
}
