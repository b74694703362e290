/*
 * View model for a CRT classification tree node, pairing a specifications object and a results
 * object that the base class reaches through QuickSpecifications and BaseResults. The model-taking
 * constructor creates both parts through the parameterless one and then wires commands. Copying
 * and default storage go through XML, and instances rebuilt from XML are not wired until
 * WireCommands is called on them.
 */
using System;
using System.CodeDom.Compiler;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a0f0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ItreesCRTClassification : DataMiningViewModelMainBase, IItreesCRTClassification
    {
        #region Properties

        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }

        [XmlIgnore]
        public override Results BaseResults
        {
            get
            {
                return Results;
            }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        #endregion Properties

        #region Public Methods

        #region Constructor

        /// <summary>
        /// Creates both parts so neither property is null on a new instance; no commands are wired
        /// here.
        /// </summary>
        public ItreesCRTClassification()
        {
            this.Specifications = new ItreesCRTClassificationSpecifications();
            this.Results = new ItreesCRTClassificationResults();
        }

        public ItreesCRTClassification( IModel model )
            : this()
        {
            WireCommands( model );
        }

        #endregion Constructor

        #region Commands

        /// <summary>
        /// Order matters: base commands first, then specifications, then results, each part given
        /// this node as its parent.
        /// </summary>
        public override void WireCommands( IModel model )
        {
            base.WireCommands( model );

            Specifications.WireCommands( this );
            Results.WireCommands( this );
        }

        #endregion Commands


        #endregion Public Methods

        #region Non UI Members

        public ItreesCRTClassificationSpecifications Specifications { get; set; }
        public ItreesCRTClassificationResults Results { get; set; }

        protected override Object CreateCopyViewModel()
        {
            // The copy is rebuilt from SaveXML text, so only what that XML holds reaches the copy.
            return Serialization.DeserializeObject<ItreesCRTClassification>( SaveXML() );
        }

        protected override String SaveXMLViewModel()
        {
            // The type argument is inferred from this, so the XML is written as an
            // ItreesCRTClassification.
            return Serialization.SerializeObject( this );
        }

        protected override void LoadThisObject( Object obj )
        {
            base.LoadThisObject( obj );

            // obj must implement IItreesCRTClassification; otherwise the as-cast gives null and
            // the property read throws.
            Specifications = ( obj as IItreesCRTClassification ).Specifications;
            Results = ( obj as IItreesCRTClassification ).Results;
        }

        public override void LoadDefaultForNode( String xml )
        {
            // Unlike LoadThisObject, base state is untouched and only the two parts are swapped
            // in.
            var treecls = Serialization.DeserializeObject<ItreesCRTClassification>( xml );
            Specifications = treecls.Specifications;
            Results = treecls.Results;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion Non UI Members
    }

}
