/*
 * Holds the CRT regression tree node's view-model state as one Specifications object and one
 * Results object, which the base class reaches through QuickSpecifications and BaseResults. The
 * model-taking constructor runs the parameterless one first, so both parts exist before
 * WireCommands wires the base commands and hands this node to each part. Copies, saved defaults
 * and loaded defaults all pass through the XML this class writes. The parameterless constructor
 * and the XML load paths wire nothing, so a node built that way needs WireCommands before its
 * commands are used.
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
    [GuidAttribute("c9e2a0f7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ItreesCRTRegression : DataMiningViewModelMainBase, IItreesCRTRegression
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
        /// Creates both parts so neither property is null on a new instance, but leaves command
        /// wiring to the caller.
        /// </summary>
        public ItreesCRTRegression()
        {
            this.Specifications = new ItreesCRTRegressionSpecifications();
            this.Results = new ItreesCRTRegressionResults();
        }

        public ItreesCRTRegression( IModel model )
            : this()
        {
            WireCommands( model );
        }


        #endregion Constructor

        #region Commands

        /// <summary>
        /// Base commands are wired before the two parts, and each part receives this node as its
        /// parent.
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

        public ItreesCRTRegressionSpecifications Specifications { get; set; }
        public ItreesCRTRegressionResults Results { get; set; }

        protected override Object CreateCopyViewModel()
        {
            // The copy is whatever DeserializeObject builds from this node's SaveXML text, so
            // anything left out of that XML does not carry over, and the copy is not wired here.
            return Serialization.DeserializeObject<ItreesCRTRegression>( SaveXML() );
        }

        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<ItreesCRTRegression>( this );
        }

        /// <summary>
        /// obj must be an ItreesCRTRegression: the as-casts give null for any other type, and the
        /// property reads then throw. Base state is loaded first, then both parts are taken from
        /// obj.
        /// </summary>
        protected override void LoadThisObject( Object obj )
        {
            base.LoadThisObject( obj );
            Specifications = ( obj as IItreesCRTRegression ).Specifications;
            Results = ( obj as ItreesCRTRegression ).Results;
        }

        public override void LoadDefaultForNode( String xml )
        {
            // Only the two parts are replaced, base state is left as it is, and the new parts are
            // not wired by this method.
            var dmOpt = Serialization.DeserializeObject<ItreesCRTRegression>( xml );
            Specifications = dmOpt.Specifications;
            Results = dmOpt.Results;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion Non UI Members

    }
}
