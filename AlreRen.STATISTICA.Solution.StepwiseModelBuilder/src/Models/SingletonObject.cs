/*
 * Holds one process-wide instance, created by its static field initializer. Its TemporaryDirectory
 * is where serialized graphs and spreadsheets place their .tmp files, so SetTempDirectory has to
 * run before those paths are first built; until then the directory is null.
 */
using System.IO.Compression;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
  public class SingletonObject
  {
    private static SingletonObject m_SingletonObject = new SingletonObject();
        private string m_TemporaryDirectory;
    private SingletonObject()
    {
        }


        public static SingletonObject SingletonObjectInstance
        {
        get
      { 
        return m_SingletonObject;
      }

    }
    

        public string TemporaryDirectory {
            get
            { 
                return m_TemporaryDirectory ;
      }
        }

        public void SetTempDirectory(string directorypath)
        {
            m_TemporaryDirectory = directorypath;
        }
    }




}
