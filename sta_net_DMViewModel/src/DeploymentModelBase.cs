using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// A base class for storing the basic information
    /// about a deployment model
    /// </summary>
    [ComVisible(true), Guid("c9e2a51e-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class DeploymentModelBase : IDeploymentModelBase
    {
        /// <summary>
        /// Where to find the deployment code (SVB or Python)
        /// </summary>
        public virtual string SVBDeploymentCodeOrFile { get; set; }

        /// <summary>
        /// The label of the dependent variable of the model
        /// </summary>
        public virtual string[] DependentVariables { get; set; }

        /// <summary>
        /// The codes of the predictor variables of the model
        /// </summary>
        public virtual string[] PredictorVariables { get; set; }

        /// <summary>
        /// The codes of the dependent variable of the model
        /// </summary>
        public virtual string[] DependentVariableCodes { get; set; }


        /// <summary>
        /// A protected model type
        /// </summary>
        protected string m_Type = "All";

        /// <summary>
        /// Whether to show the model text in the UI
        /// </summary>
        [XmlIgnore]
        public virtual bool ShowModelText { get { return false; } }

        /// <summary>
        /// The model itself
        /// </summary>
        public virtual string Model { get; set; }
        /// <summary>
        /// The type of the model. By default this is All = the model is a general purpose model
        /// that can be applied to any data to generate predictions without issues.
        /// The model can also be of a specialized type where additional steps need to be taken
        /// when applying the model to new data. 
        /// </summary>
        public virtual string Type { get { return m_Type; } set { m_Type = value; } }


        /// <summary>
        /// A utility function for reading a file and converting to base64.
        /// </summary>
        /// <param name="path">the path of the file to convert</param>
        public static string ReadFileToBase64(string path)
        {
            // Returns null when the file does not exist. Read errors are not caught here and
            // propagate to the caller.
            if (System.IO.File.Exists(path))
            {
                // create a string with the binary contents of the file
                return System.Convert.ToBase64String(System.IO.File.ReadAllBytes(path));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A utility function for creating a binary file out of a base64 string
        /// </summary>
        /// <param name="path">the path of the output file</param>
        /// <param name="value">the file content encoded as base64</param>
        /// <param name="bowerwrite">whether to strive to overwrite already existing file(overwrite not guaranteed)</param>
        public static bool SaveStringToFile(string path, string value, bool bowerwrite = true)
        {
            // Any failure, including invalid base64, an I/O error or a null value, is swallowed
            // and reported as false. The existing file is deleted before decoding, so a bad value
            // can leave no file at all.
            try
            {
                if (System.IO.File.Exists(path))
                {
                    if (bowerwrite)
                    {
                        System.IO.File.Delete(path);
                    }
                    else
                    {
                        // we are not allowed to override an existing file
                        return false;
                    }
                }

                System.IO.File.WriteAllBytes(path, System.Convert.FromBase64String(value));
                return true;

            }
            catch { }
            return false;
        }

        /// <summary>
        /// A copy constructor, but implemented as a function
        /// </summary>
        /// <param name="model"></param>
        public virtual void ShallowCopy(DeploymentModelBase model)
        {
            // Array references are shared with the source, not duplicated. SVBDeploymentCodeOrFile
            // is not copied.
            this.Model = model.Model;
            this.Type = model.Type;
            this.DependentVariables = model.DependentVariables;
            this.PredictorVariables = model.PredictorVariables;
            this.DependentVariableCodes = model.DependentVariableCodes;
        }

        /// <summary>
        /// Format as XML string
        /// </summary>
        public virtual string XML()
        {
            // Serialized as the base type, so the XML carries only the members declared here.
            return Serialization.SerializeObject<DeploymentModelBase>(this);
        }

        public virtual object CreateObjectStatic(string value)
        {
            return CreateObject(value);
        }

        public static DeploymentModelBase CreateObject(string value)
        {
            return Serialization.DeserializeObject<DeploymentModelBase>(value);
        }
    }
}
