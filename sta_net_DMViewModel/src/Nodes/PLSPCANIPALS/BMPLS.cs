/*
 * Holds the specifications and results of the BMPLS data-miner node and hands them to the base
 * class through QuickSpecifications and BaseResults. The parameterless constructor creates both
 * and links the specifications back to the node, and the IModel constructor then wires commands
 * down into them. Copies and saved defaults go through an XML round trip, and deserialized
 * specifications are re-linked to their new node. The downstream output choice (None, Predictions
 * or Residuals) lives in one shared field. That field is read as an enum, persisted by member
 * name, and matched against a lazily built list of three output items.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
  /// <summary>
  /// The fixed Guid is this class's COM identity. With ClassInterfaceType.None, COM clients reach
  /// it only through IBMPLS, so changing either affects existing COM callers.
  /// </summary>
  [Guid("c9e2a244-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
  public class BMPLS : DataMiningViewModelMainBase, IBMPLS
  {
    public BMPLS()
    {
      Specifications = new BMPLSSpecifications();
			// Gives the fresh specifications a reference to this node; Deserialize repeats the
			// same step for deserialized copies.
			Specifications.SetParent(this);
      Results = new BMPLSResults();
    }

    #region ViewModelMainBase

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

		[XmlIgnore]
		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results BaseResults { get { return Results; } }

		/// <summary>
		/// These two are written as XML elements, while the XmlIgnore base-typed properties above
		/// return the same objects without being serialized.
		/// </summary>
		public BMPLSSpecifications Specifications { get; set; }
    public BMPLSResults Results { get; set; }
    
		[XmlIgnore]
    public override bool VisibleCase { get { return true; } }
        
		/// <summary>
		/// Weight is reported hidden for this node, whereas the SANN nodes report it visible.
		/// </summary>
		[XmlIgnore]
    public override bool VisibleWeight	{ get { return false;	}	}

    #endregion

    /// <summary>
    /// Chains to the parameterless constructor so that Specifications and Results exist before
    /// WireCommands passes this node to them.
    /// </summary>
    public BMPLS(IModel model): this()
    {
      WireCommands(model);
    }

    #region View and ViewModel Wiring

    public override void WireCommands(IModel model)
    {
      // The base is wired first, then the specifications and the results, each handed this node.
      base.WireCommands(model);
      Specifications.WireCommands(this);
      Results.WireCommands(this);
    }

    #endregion

    #region XML Serialization
    
		internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
		{
			object copyObject = base.ObjectCopyFor(flag);
		
			// The base call has already produced the copy; here only its results receive the
			// serialization flag.
			if (copyObject != null && copyObject is BMPLS)
				(copyObject as BMPLS).Results.SetXMLSerializationFlag(flag);
		  return copyObject;
		}
		#endregion

    #region Related to being Downstream from the modules ( not downstram in the model )

    public override bool WillProduceOutputDocumentForDownstreamNode { 
			get
      {
        // Any selection other than None, for example Residuals, means a document is produced.
        return (OutputDocumentType != PLSPCAOutDocTypes.None);
      }        
    }

    [XmlIgnore]
    public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
    {
			get
			{
				// The three-item list is created only while the cached specification is null. It
				// is assigned through the property setter, and the stored view is then returned by
				// the base getter.
				if (m_DownstreamDocumentSpecification == null)
				{
					OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(
							this, 
							new System.Collections.Generic.List<OutputItem>() {
								new PLSPCAOutDoc() { Name = Resource.ID_PLSPCA_OUTDOC_None, Value = PLSPCAOutDocTypes.None },
								new PLSPCAOutDoc() { Name = Resource.ID_PLSPCA_OUTDOC_Predictions, Value = PLSPCAOutDocTypes.Predictions },
								new PLSPCAOutDoc() { Name = Resource.ID_PLSPCA_OUTDOC_Residuals, Value = PLSPCAOutDocTypes.Residuals },
							}
					);
						
				}
				
       	return base.OutputDocumentForDownstreamView;
			}
    }

		[XmlIgnore]
		public override OutputItem OutputDocumentForDownStream
		{
			get
			{
				// Returns the item whose Value equals OutputDocumentType, for example the
				// Predictions entry when Predictions is selected, or null if no item matches.
				foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
				{
					if ((item as PLSPCAOutDoc).Value == OutputDocumentType)
					{
						return item as PLSPCAOutDoc;
					}
				}

				return null;
			}
			set
			{
				// Only the item's enum Value is kept; the getter looks the item up again from the
				// list.
				OutputDocumentType = (value as PLSPCAOutDoc).Value;
			}
		}

    /// <summary>
    /// The selection is persisted under the element name OutputDocumentType as the enum member
    /// name, for example Residuals. On read, Enum.Parse is case-sensitive and throws for a name
    /// that is not a member.
    /// </summary>
    [XmlElement("OutputDocumentType")]
    public override string OutputDocumentTypeString 
    { 
			get { return System.Enum.GetName(typeof(PLSPCAOutDocTypes), m_OutputDocumentForDownStream); }
			set { m_OutputDocumentForDownStream = System.Enum.Parse(typeof(PLSPCAOutDocTypes), value); }
		}

		/// <summary>
		/// Typed view of the same field as OutputDocumentTypeString; it is XmlIgnore, so only the
		/// string form is written.
		/// </summary>
		[XmlIgnore]
		public PLSPCAOutDocTypes OutputDocumentType
		{
			get { return (PLSPCAOutDocTypes)m_OutputDocumentForDownStream; }
			set { m_OutputDocumentForDownStream = value; }
		}
    #endregion
   
    private BMPLS Deserialize(string xml)	
    {
      BMPLS example = Serialization.DeserializeObject<BMPLS>(xml);
      // Points the deserialized specifications at the new node, matching what the constructor does
      // for fresh ones.
      example.Specifications.SetParent(example);
      return example;
    }    

		protected override object CreateCopyViewModel()
		{
			// Copies go through a full XML round trip, so the copy shares no Specifications or
			// Results objects with this node.
			string xml = SaveXML();
			return Deserialize(xml);
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject(this);
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// After the base has loaded its part, this takes the other node's Specifications and
			// Results by reference. obj is expected to be a BMPLS.
			this.Specifications = (obj as BMPLS).Specifications;
			this.Results = (obj as BMPLS).Results;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Only Specifications and Results are taken from the default XML; other state, such as
			// the output document choice, stays as it was.
			BMPLS example = Serialization.DeserializeObject<BMPLS>(xml);
			Specifications = example.Specifications;
			Results = example.Results;
		}
		
		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}
	}
}
