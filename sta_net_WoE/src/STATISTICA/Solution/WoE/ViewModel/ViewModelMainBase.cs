/*
 * Abstract base for main view models. Subclasses implement copying, XML save and load, and
 * module-default handling. WireCommands is the only route that sets ModelInterface here.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    [ComVisible(false)]
    public abstract class ViewModelMainBase : ViewModelBase
    {
        [XmlIgnore]
        public virtual int HelpId { set; get; }

        public abstract object CreateCopy();

        public abstract string SaveXML(XMLSerializationIdentifiers flag);

        public abstract void SaveXMLToFilePath(XMLSerializationIdentifiers flag, string filename);

        public abstract void LoadXML(string xml);

        public abstract void LoadDefaultForModule(string xml);

        public abstract string SaveDefaultForModule(XMLSerializationIdentifiers flag);

        private void Initialize(IWoEEvents IModel)
        {
            ModelInterface = IModel;
        }

        /// <summary>
        /// Overrides should call this base method, because it is the only route to the private
        /// Initialize that sets ModelInterface.
        /// </summary>
        public virtual void WireCommands(IWoEEvents IModel)
        {
            Initialize(IModel);
        }
    }
}
