/*
 * Node view model that owns a TMPLSSpecifications and a TMPLSResults object and exposes them typed
 * and through the base-class QuickSpecifications and BaseResults. Construction creates both parts
 * and links the specifications to the node; wiring with a model passes the node on to both parts.
 * Copying and saved defaults rely on XML: serializing the node and reading it back gives an
 * independent node, whose specifications are then linked to it. One downstream document can be
 * chosen among None, X or Y predictions and X or Y residuals, and is saved in XML by enum name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.View;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	/// --------------------------------------------------------------------
	/// <summary>
	/// TMPLS class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a23d-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class TMPLS : DataMiningViewModelMainBase, ITMPLS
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
				// code and this class use one object.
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
				// Same for results: base code reading BaseResults sees the typed TMPLSResults
				// object.
				return (Results); 
			} 
		}
		
        /// --------------------------------------------------------------------
        /// <summary>
        /// TMPLS constructor
        /// </summary>
        /// -------------------------------------------------------------------- 
        public TMPLS()
        {
			this.Specifications = new TMPLSSpecifications();
			// The specifications are linked back to this node right after creation; the results
			// are created without a link.
			Specifications.SetParent(this);
			this.Results = new TMPLSResults();
        }
        
		/// --------------------------------------------------------------------
		/// <summary>
		/// TMPLS constructor
		/// </summary>
		/// -------------------------------------------------------------------- 
		public TMPLS(IModel model) : this() 
		{
			// Wiring happens after the parameterless constructor has created both parts, so
			// neither is null here.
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
        public TMPLSSpecifications Specifications { get; set; }

        /// --------------------------------------------------------------------
        /// <summary>
        /// Results
        /// </summary>
        /// --------------------------------------------------------------------
        public TMPLSResults Results { get; set; }
        
		/// --------------------------------------------------------------------
		/// <summary>
		/// ObjectCopyForReadOnlyDialog
		/// </summary>
		/// --------------------------------------------------------------------
		internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
		{
			// The serialization flag is set on the copy's results. A null copy, or one that is not
			// a TMPLS, is returned without it.
			object oCopy = base.ObjectCopyFor(flag);
			if (oCopy != null && oCopy is TMPLS)
			{
				(oCopy as TMPLS).Results.SetXMLSerializationFlag(flag);
			}
			return oCopy;
		}
		
		public override void WireCommands(IModel model)
		{
			// Base wiring comes first. Each part then receives this node, not the model, so its
			// commands reach the node.
			base.WireCommands(model);

			Specifications.WireCommands(this);
			Results.WireCommands(this);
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
				// Any choice other than None means a document is passed to the downstream node.
				return (OutputDocumentType != TMPLSOutDocTypes.None);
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
				// The choices are created once, while no specification is stored; later reads
				// return the stored one.
				if (m_DownstreamDocumentSpecification == null)
				{
					List<OutputItem> sources = new List<OutputItem>();
					// Five choices, in this order: None, X predictions, Y predictions, X residuals
					// and Y residuals. Each pairs a display name from resources with its enum
					// value.
					sources.Add(new TMPLSOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_None, Value = TMPLSOutDocTypes.None });
					sources.Add(new TMPLSOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_XPredictions, Value = TMPLSOutDocTypes.XPredictions });
					sources.Add(new TMPLSOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_YPredictions, Value = TMPLSOutDocTypes.YPredictions });
					sources.Add(new TMPLSOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_XResiduals, Value = TMPLSOutDocTypes.XResiduals });
					sources.Add(new TMPLSOutDoc() { Name = Support.Resource.ID_PLSPCA_OUTDOC_YResiduals, Value = TMPLSOutDocTypes.YResiduals });
					
					// Assigning through the property stores the view in the base class, and the
					// base getter then hands it back.
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, sources);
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
				// Walks the choices in order and returns the first whose value equals
				// OutputDocumentType, or null when none does.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as TMPLSOutDoc).Value == this.OutputDocumentType)
					{
						return (item as TMPLSOutDoc);
					}
				}
				return null;
			}
			set
			{
				// Only the item's enum value is stored, so any item with the same value selects
				// the same document.
				this.OutputDocumentType = (value as TMPLSOutDoc).Value;
			}
		}

		[XmlElement("OutputDocumentType")]
		public override string OutputDocumentTypeString
		{
			get
			{
				// The choice is saved under the XML element OutputDocumentType by enum name; for
				// example, YResiduals is written as the text YResiduals.
				return Enum.GetName(typeof(TMPLSOutDocTypes), m_OutputDocumentForDownStream);
			}
			set
			{
				// Enum.Parse returns an object, so the field keeps the value boxed. An unknown
				// name makes Enum.Parse throw.
				m_OutputDocumentForDownStream = Enum.Parse(typeof(TMPLSOutDocTypes), value);
			}

		}

		/// <summary>
		/// Typed view of the same field, left out of XML because the string property already saves
		/// it.
		/// </summary>
		[XmlIgnore]
		public TMPLSOutDocTypes OutputDocumentType
        {
            get
            {
                return (TMPLSOutDocTypes)m_OutputDocumentForDownStream;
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
        private TMPLS Deserialize(string xml)
        {
            // The specifications read from XML are linked to the new node before it is returned.
            TMPLS plsObject = Serialization.DeserializeObject<TMPLS>(xml);
            plsObject.Specifications.SetParent(plsObject);
            return plsObject;
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// CreateCopyViewModel.
        /// </summary>
        /// -------------------------------------------------------------------- 
        protected override object CreateCopyViewModel()
        {
            // Writes this node to XML and reads it back, giving a copy that shares no objects with
            // this node and holds only what the XML carries.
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
            // Serializes the whole node, including its Specifications and Results properties.
            return Serialization.SerializeObject(this);
        }
        
        /// --------------------------------------------------------------------
        /// <summary>
        /// LoadThisObject
        /// </summary>
        /// -------------------------------------------------------------------- 
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // After the base state is loaded, the other node's specifications and results objects
            // are taken over by reference, not copied.
            this.Specifications = (obj as TMPLS).Specifications;
            this.Results = (obj as TMPLS).Results;
        }


        /// --------------------------------------------------------------------
        ///<summary>
        ///LoadDefaultForNode
        ///</summary>
        ///--------------------------------------------------------------------
        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications and results are taken over from the defaults; the rest of
            // the deserialized node is dropped.
            TMPLS dmObject = Serialization.DeserializeObject<TMPLS>(xml);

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
			// Produces the same XML as SaveXML, so LoadDefaultForNode can read it back.
			return this.SaveXML();
        }


	}
}
