/*
 * Holds the state behind a PMMLContainer: the parsed PMML, a display name, the source Flag and
 * save option, and three possible locations, which are an absolute file path, a workspace-relative
 * path and an enterprise path. UpdateFilePaths keeps the two file paths in step and sets
 * m_PathChanged when either one changes.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using System.IO;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[ComVisible(false)]
	public class PmmlContainerStructure
	{
		public PMMLParser m_Pmml = new PMMLParser();
		public String m_Name;
		public String m_FilePath;
		public String m_RelativeFilePath;
		public String m_EnterprisePath;
		[XmlIgnore]
		public bool m_PathChanged = false;

		private PMMLContainerFlag m_Flag = PMMLContainerFlag.File;

			public PMMLContainerFlag Flag
			{
				get
				{
					// A File source with no path is rewritten to PMML on read, so a fresh
					// instance, whose default is File with a null path, reports PMML.
					if (m_Flag == PMMLContainerFlag.File && m_FilePath==null)
					{
						m_Flag = PMMLContainerFlag.PMML;
					}
					return m_Flag;
				}
				set
				{
					m_Flag = value;
				}
			}
		
			private PMMLContainerSaveOptions m_PMMLSaveOption;

		public PMMLContainerSaveOptions SaveOption
		{
			get { return m_PMMLSaveOption; }
			set { m_PMMLSaveOption = value; }
		}

		public string ComputeRelativePath(string workspacePath)
			{
				if (m_FilePath == null || workspacePath == null)
				{
					return null;
				}
				// The trailing backslash makes Uri treat the workspace as a folder, so C:\Work and
				// C:\Work\models\a.xml give models\a.xml, with slashes turned back into
				// backslashes.
				if (!workspacePath.EndsWith("\\"))
					workspacePath += "\\";
				Uri WPath = new Uri(workspacePath);
				Uri FPath = new Uri(m_FilePath);
				return Uri.UnescapeDataString(WPath.MakeRelativeUri(FPath).ToString()).Replace("/", "\\");
			}
			public void UpdateFilePaths(string workspacePath)
			{
				if (workspacePath == null)
					return;
				m_PathChanged = false;
				if (m_FilePath != null && System.IO.File.Exists(m_FilePath))
				{
					string RELFilePath = ComputeRelativePath(workspacePath);
					if (RELFilePath != m_RelativeFilePath)
					{
						m_RelativeFilePath = RELFilePath;
						m_PathChanged = true;
					}
				}
				else if (m_RelativeFilePath != null)
				{
					// When the absolute path is missing, the saved relative path is tried against
					// the current workspace and adopted if that file exists.
					string TempFilePath = System.IO.Path.Combine(workspacePath, m_RelativeFilePath);
					if (System.IO.File.Exists(TempFilePath))
					{
						m_FilePath = TempFilePath;
						m_PathChanged = true;
					}
				}
			}
	}
}
