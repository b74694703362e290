/*
 * A COM entry point, registered under its ProgId, that loads a recipe project and answers
 * deployment queries on it. A project is created from a file path, from an XML string, or from a
 * byte array holding that XML. Each route ends in Model.Project.CreateObject with a file path and
 * stores the result in m_Project. Every other member casts m_Project back to Model.Project and
 * forwards the call, so one of the Create methods must run first or those members throw
 * NullReferenceException.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel.Design;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerRecipe.Interfaces;

namespace AlreRen.DataMinerRecipe.Interfaces
{
   [ClassInterface(ClassInterfaceType.AutoDual), Guid("c9e2c395-3d45-11d4-9ff4-00c04fa0d540"), ProgId("AlreRen.DataMinerRecipe.Interfaces.Project")]
   [XmlRoot(Namespace = "AlreRen.DataMinerRecipe.Interfaces")]
   public class Project
   {
    /// <summary>
    /// Held as object and cast on each use; every Create call reassigns it, replacing any earlier
    /// project.
    /// </summary>
    private object m_Project = null;
    public void CreateProject(string sProjectFile)
    {
       // this is for entry point from client application
       m_Project = new AlreRen.DataMinerRecipe.Model.Project();
       m_Project = (m_Project as AlreRen.DataMinerRecipe.Model.Project).CreateObject(m_Project, sProjectFile);
    }
    public void CreateProjectFromByteArray(Object bytearrayProject)
    {
       // this is for entry point from client application
       // The incoming bytes are read as UTF-16 text.
       string xmlProject = Encoding.Unicode.GetString((byte[])bytearrayProject);
       CreateProjectFromXML(xmlProject);
    }
    public void CreateProjectFromXML(string sXMLProject)
    {
       // write it to temp file
       string sTempFile = Path.GetTempPath() + @"\" + Guid.NewGuid().ToString() + ".xml";
       // CreateObject takes a file path, so the XML is first written to a uniquely named temp
       // file.
       TextWriter tw = new StreamWriter(sTempFile);
       tw.Write(sXMLProject);
       tw.Close();

       m_Project = new AlreRen.DataMinerRecipe.Model.Project();
       m_Project = (m_Project as AlreRen.DataMinerRecipe.Model.Project).CreateObject(m_Project, sTempFile);

       try
       {
          // The temp file is removed after loading, and a failed delete is ignored so that loading
          // still succeeds.
          if (File.Exists(sTempFile))
             File.Delete(sTempFile);
       }
       catch { }
    }
    public string DeployedModelsForTarget(string sTargetVariableName)
    {
       return (m_Project as AlreRen.DataMinerRecipe.Model.Project).DeployedModelsForTarget(sTargetVariableName, 0);
    }
    public string DeployModels()
    {
       return (m_Project as AlreRen.DataMinerRecipe.Model.Project).DeployModels();
    }
    public string TransformationFunctions()
    {
       return (m_Project as AlreRen.DataMinerRecipe.Model.Project).TransformationFunctions();
    }
    public int ProjectIdentifier
    {
       get
       {
          return (m_Project as AlreRen.DataMinerRecipe.Model.Project).ProjectIdentifier;
       }
    }

    public string ProjectVersionName
    {
       get
       {
          return (m_Project as AlreRen.DataMinerRecipe.Model.Project).ProjectVersionName;
       }
    }

    public int ProjectVersionNumber
    {
       get
       {
          return (m_Project as AlreRen.DataMinerRecipe.Model.Project).ProjectVersionNumber;
       }
    }
    
    public int DeploymentType()
    {
       // Reads the same model value as NumberOfTargetVariable.
       return (m_Project as AlreRen.DataMinerRecipe.Model.Project).MultipleTargetVariableDeployment;
    }
    
    public string DeployedModelPMMLForTarget(string sTargetVariableName)
    {
       return (m_Project as AlreRen.DataMinerRecipe.Model.Project).DeployedModelPMML(sTargetVariableName);
    }

    /// <summary>
    /// Excluded from XML serialization of this wrapper, as is TargetVariablesList.
    /// </summary>
    [XmlIgnore()]
    public int NumberOfTargetVariable
    {
       get
       {
          return (m_Project as AlreRen.DataMinerRecipe.Model.Project).MultipleTargetVariableDeployment;
       }
    }

    [XmlIgnore()]
    public  string[] TargetVariablesList
    {
       get
       {
          return (m_Project as AlreRen.DataMinerRecipe.Model.Project).TargetVariablesArray();
       }
    }
   }
}
