/*
 * Node view model that owns a TMPCASpecifications and a TMPCAResults object and exposes them both
 * typed and through the base-class QuickSpecifications and BaseResults. The constructors create
 * both parts and link the specifications back to the node; wiring with a model then hands the node
 * to each part. Copies and saved defaults go through XML: the node is serialized, and reading it
 * back builds a new node whose specifications are linked to it again. The node can also pass one
 * document downstream, chosen among None, Predictions and Residuals, and stored in XML by enum
 * name.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.View;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	/// --------------------------------------------------------------------
	/// <summary>
	/// TMPCA class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a24b-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TMPCA : DataMiningViewModelMainBase, ITMPCA
	{
		/// --------------------------------------------------------------------
		/// <summary>
		/// Returns specs.
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override Specifications QuickSpecifications 
		{ 
			get 
			{ 
				// Returns the typed specifications through the base-class member, so shared base
				// code works on the same object.
				return (Specifications);
			}
		}
		
		/// --------------------------------------------------------------------
		/// <summary>
		/// Returns results.
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override Results BaseResults
		{ 
			get 
			{ 
				return (Results); 
			} 
		}
		
        /// --------------------------------------------------------------------
        /// <summary>
        /// TMPCA constructor
        /// </summary>
        /// -------------------------------------------------------------------- 
        public TMPCA()
        {
            this.Specifications = new TMPCASpecifications();
			// SetParent links the new specifications back to this node; the results get no such
			// link here.
			Specifications.SetParent(this);
			this.Results = new TMPCAResults();
        }
        
		/// --------------------------------------------------------------------
		/// <summary>
		/// TMPCA constructor
		/// </summary>
		/// -------------------------------------------------------------------- 
		public TMPCA(IModel model) : this() 
		{
			// Runs after the parameterless constructor, so the specifications and results already
			// exist when commands are wired.
			WireCommands(model);
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Gets a value indicating whether this instance visible case.
		/// </summary>
		/// <value><c>true</c> if visible case; otherwise, <c>false</c>.</value>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override bool VisibleCase
		{
			get
			{
				// Case selection is reported as visible for this node, and weight selection,
				// below, as hidden.
				return true;
			}
		}

		///---------------------------------------------------------------------
		/// <summary>
		/// Gets a value indicating whether this instance visible weight.
		/// </summary>
		/// <value><c>true</c> if visible weight; otherwise, <c>false</c>.</value>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override bool VisibleWeight
		{
			get
			{
				return false;
			}
		}

        /// --------------------------------------------------------------------
        /// <summary>
        /// Specifications
        /// </summary>
        /// --------------------------------------------------------------------
        public TMPCASpecifications Specifications { get; set; }

        /// --------------------------------------------------------------------
        /// <summary>
        /// Results
        /// </summary>
        /// --------------------------------------------------------------------
        public TMPCAResults Results { get; set; }

		public override void WireCommands(IModel model)
		{
			// Base wiring runs before the parts are wired, and both parts receive this node rather
			// than the model.
			base.WireCommands(model);

			Specifications.WireCommands(this);
			Results.WireCommands(this);
		}
		/// --------------------------------------------------------------------
		/// <summary>
		/// ObjectCopyForReadOnlyDialog
		/// </summary>
		/// --------------------------------------------------------------------
		internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
		{
			// The flag is set on the copy's results so their serialization follows it. A copy that
			// is null or not a TMPCA is returned without the flag.
			object oCopy = base.ObjectCopyFor(flag);
			if (oCopy != null && oCopy is TMPCA)
			{
				(oCopy as TMPCA).Results.SetXMLSerializationFlag(flag);
			}
			return oCopy;
		}
		
        
        #region "Downstream Document Specification"

		/// --------------------------------------------------------------------
		/// <summary>
		/// WillProduceOutputDocumentForDownstreamNode
		/// </summary>
		/// --------------------------------------------------------------------
		public override bool WillProduceOutputDocumentForDownstreamNode
		{
			get
			{
				// Any choice other than None means a document will be passed downstream.
				return (OutputDocumentType != PLSPCAOutDocTypes.None);
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// Produces sources.
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
		{
			get
			{
				// The list of choices is built only while no specification is stored yet; later
				// reads reuse the stored one.
				if (m_DownstreamDocumentSpecification == null)
				{
					List<OutputItem> sources = new List<OutputItem>();
					// Three choices are offered, in this order: None, Predictions and Residuals.
					// Each ties a display name from resources to its enum value.
					sources.Add(new PLSPCAOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_None, Value = PLSPCAOutDocTypes.None });
					sources.Add(new PLSPCAOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_Predictions, Value = PLSPCAOutDocTypes.Predictions });
					sources.Add(new PLSPCAOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_Residuals, Value = PLSPCAOutDocTypes.Residuals });

					// Assigning through the property stores the new view in the base class, and
					// the getter then returns that stored base value.
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,  sources);
				}
				return base.OutputDocumentForDownstreamView;
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// Gets or sets single source document from collection of possible sources.
		/// </summary>
		/// --------------------------------------------------------------------
		[System.Xml.Serialization.XmlIgnore]
		public override OutputItem OutputDocumentForDownStream
		{
			get
			{
				// Finds, in list order, the choice whose enum value equals the current
				// OutputDocumentType. If none matches, null is returned.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as PLSPCAOutDoc).Value == this.OutputDocumentType)
					{
						return (item as PLSPCAOutDoc);
					}
				}
				return null;
			}
			set
			{
				// Only the enum value of the given item is kept; the item itself is not stored.
				this.OutputDocumentType = (value as PLSPCAOutDoc).Value;
			}
		}

		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get
			{
				// XML stores the choice by enum name under the element OutputDocumentType; for
				// example, Residuals is written as the text Residuals.
				return Enum.GetName(typeof(PLSPCAOutDocTypes), m_OutputDocumentForDownStream);
			}
			set
			{
				// Enum.Parse returns an object, so the shared field holds the enum boxed. A name
				// that is not a member of PLSPCAOutDocTypes makes Enum.Parse throw.
				m_OutputDocumentForDownStream = Enum.Parse(typeof(PLSPCAOutDocTypes), value);
			}

		}

		/// <summary>
		/// Typed access to the same field. It is kept out of XML because the string property above
		/// already carries the value.
		/// </summary>
		[XmlIgnore]
		public PLSPCAOutDocTypes OutputDocumentType
        {
            get
            {
                return (PLSPCAOutDocTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

		#endregion
        
        /// --------------------------------------------------------------------
        /// <summary>
        /// Deserialize
        /// </summary>
        /// --------------------------------------------------------------------
        private TMPCA Deserialize(string xml)
        {
            // The deserialized specifications are linked to the new node before the node is
            // returned.
            TMPCA dmObject = Serialization.DeserializeObject<TMPCA>(xml);
            dmObject.Specifications.SetParent(dmObject);
            return dmObject;
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// CreateCopyViewModel.
        /// </summary>
        /// -------------------------------------------------------------------- 
        protected override object CreateCopyViewModel()
        {
            // Copies by round trip: the node is written to XML and read back, so the copy holds
            // only what the XML carries and shares no objects with this node.
            string xml = SaveXML();
            return Deserialize(xml);
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// SaveXMLViewModel.
        /// </summary>
        /// -------------------------------------------------------------------- 
        protected override string SaveXMLViewModel()
        {
            // The whole node is serialized, including the Specifications and Results properties,
            // which are not marked XmlIgnore.
            return Serialization.SerializeObject(this);
        }
        
        /// --------------------------------------------------------------------
        /// <summary>
        /// LoadThisObject
        /// </summary>
        /// -------------------------------------------------------------------- 
        protected override void LoadThisObject(object obj)
        {
            // After the base state is loaded, this node takes the other node's specifications and
            // results objects by reference instead of copying them.
            base.LoadThisObject(obj);
            this.Specifications = (obj as TMPCA).Specifications;
            this.Results = (obj as TMPCA).Results;
        }


        /// --------------------------------------------------------------------
        ///<summary>
        ///LoadDefaultForNode
        ///</summary>
        ///--------------------------------------------------------------------
        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications and results are taken from the saved defaults; the rest of
            // the deserialized node is discarded.
            TMPCA dmObject = Serialization.DeserializeObject<TMPCA>(xml);

            this.Specifications = dmObject.Specifications;
			this.Results = dmObject.Results;
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// SaveDefaultForNode
        /// </summary>
        /// --------------------------------------------------------------------
        public override string SaveDefaultForNode()
        {
			// Returns the same XML as SaveXML, which LoadDefaultForNode reads back.
			return this.SaveXML();
        }

	}
}
