/*
 * Exposes the publish-models node to COM as a view model whose settings live in one
 * PublishModelsSpecifications object. The constructor creates that object and QuickSpecifications
 * hands it to the base class. Copies, saves and node defaults all go through XML serialization of
 * this whole object. Password encryption is delegated to the model when it implements
 * IPublishModelsMVM, and the OK handler asks the hosting window to store the password before the
 * base OK handling runs.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients see only the explicitly implemented interfaces,
    /// here IPublishModels, under this fixed class GUID.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a53a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PublishModels: DataMiningViewModelMainBase, IPublishModels
    {
        public PublishModelsSpecifications Specifications { get; set; }

        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get 
            { 
                return Specifications; 
            }
        }

        public PublishModels()
        {
            this.Specifications = new PublishModelsSpecifications();
        }

        public PublishModels(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override bool ShouldSerializeOutputDocumentTypeString() 
        { 
            return false; 
        }

        protected override object CreateCopyViewModel()
        {
            // Round-trips through XML to get an independent copy; only state the serializer writes
            // survives into it.
            return (PublishModels)AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<PublishModels>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<PublishModels>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other object's Specifications reference, so both view models then share
            // one settings instance.
            this.Specifications = ((PublishModels)obj).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            PublishModels publishModels = Serialization.DeserializeObject<PublishModels>(xml);
            this.Specifications = publishModels.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        public string EncryptPassword(string val)
        {
            // Returns null when ModelInterface is null or does not implement IPublishModelsMVM;
            // DecryptPassword below follows the same rule.
            IPublishModelsMVM publishModelsMvm = ModelInterface as IPublishModelsMVM;
            if (publishModelsMvm != null)
                return publishModelsMvm.EncryptPassword(val);
            return null;
        }

        public string DecryptPassword(string val)
        {
            IPublishModelsMVM publishModelsMvm = ModelInterface as IPublishModelsMVM;
            if (publishModelsMvm != null)
                return publishModelsMvm.DecryptPassword(val);
            return null;
        }

        public override void OKButtonClicked(object val)
        {
            System.Windows.Window win = AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase.FindParent<System.Windows.Window>((System.Windows.DependencyObject)(System.Windows.FrameworkElement)val);
            // Invokes the window's StorePassword method by name before the base handling; a window
            // type without such a method makes InvokeMember throw MissingMethodException.
            win.GetType().InvokeMember("StorePassword", System.Reflection.BindingFlags.InvokeMethod, null, win, null);
            base.OKButtonClicked(val);
        }

    }

}
