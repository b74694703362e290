/*
 * Standalone window hosting a Client.ProcessTreeView that is shown owned by a native parent
 * handle. LaunchSingle loads one ready-made XML document and hides the batch combo. LaunchMulti
 * fills the combo with batch ids and regenerates the document on each selection through a fresh
 * ObjectManager connection. The icons of every raw document the tree reports loaded go into
 * PTImageManager.GlobalManager, where batch buttons look them up by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;

namespace ProcessDataExplorer
{
    using Client = AlreRen.BatchGenealogy.Client;

    class MainProcessTreeViewWindow : Window
    {
        public MainProcessTreeViewWindow()
        {
            Title = PTResourceLib.PTLib.STATISTICAProductTraceability;
            Content = _ProcessTreeView;
            _ProcessTreeView.RawDocumentLoaded += new EventHandler(_ProcessTreeView_RawDocumentLoaded);
        }

        public Client.ProcessTreeView ProcessTreeView
        {
            get
            {
                return _ProcessTreeView;
            }
        }

        public void LaunchSingle(int hwndParent, string sXml)
        {
            DoShow(hwndParent);
            _ProcessTreeView.DoLoadDocument(sXml);
            _ProcessTreeView.HideBatchCombo();
        }

        public void LaunchMulti(int hwndParent, List<string> sBatches)
        {
            DoShow(hwndParent);
            _ProcessTreeView.BatchComboChanged += new EventHandler(_ProcessTreeView_BatchComboChanged);
            _ProcessTreeView.LoadMultiBatches(sBatches);
        }

        /// <summary>
        /// Finds the batches matching the chosen string, takes the first result and loads a
        /// document generated from that item's Parent. An empty lookup makes First throw. That and
        /// any other failure before the load end in a message box with the exception text, and the
        /// tree is not reloaded.
        /// </summary>
        private void _ProcessTreeView_BatchComboChanged(object sender, EventArgs e)
        {
            try
            {
                Client.ProcessTreeView treeView = (Client.ProcessTreeView)sender;
                Client.StringEventsArgs args = (Client.StringEventsArgs)e;

                object oApplication = null;
                ProductTraceabilityLauncher.GetApplicationForDotNet(ref oApplication);
                TalreRix.ObjectManager objMgr = new TalreRix.ObjectManager();
                objMgr.Reconnect(oApplication);
                objMgr.set_Param("objects.allow_all", true);
                TalreRix.BatchItem bi = (TalreRix.BatchItem)((object[])objMgr.ProductTraceabilityHelper.FindBatches(args.String)).First();
                BatchXmlGenerator generator = new BatchXmlGenerator(objMgr);
                string xml = generator.Generate(bi.Parent);
                treeView.DoLoadDocument(xml);
                objMgr.Disconnect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void _ProcessTreeView_RawDocumentLoaded(object sender, EventArgs e)
        {
            Client.RawDocumentLoadedArgs args = e as Client.RawDocumentLoadedArgs;
            PTImageManager.GlobalManager.InitImages(args.Document);
        }

        /// <summary>
        /// Owner is set to the native handle before Show, so the window stays above its parent and
        /// is minimized and closed with it, as Win32 owned windows are.
        /// </summary>
        protected void DoShow(int hwndParent)
        {
            WindowInteropHelper helper = new WindowInteropHelper(this);
            helper.Owner = new IntPtr(hwndParent);
            Show();
        }

        Client.ProcessTreeView _ProcessTreeView = new Client.ProcessTreeView(new BatchXmlRequestProvider());
    }
}
