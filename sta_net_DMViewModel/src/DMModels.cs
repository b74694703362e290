/*
 * Plain data classes describe servers, their clusters and models, and a set of login details,
 * using ObservableCollection lists so bound views can follow additions and removals. A server owns
 * a list of clusters and a list of models, plus two integer selection positions and two text
 * timestamps that default to "---". Each of the three entity classes has an IsValid check that
 * treats particular placeholder values (empty text, -1, "---") as not filled in. The credentials
 * class has no such check.
 */
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class Cluster
    {
        #region Constructors:
        public Cluster() : base()
        {
            Name = "";
        }
        public Cluster(string pName) : base()
        {
            Name = pName;
        }
        #endregion

        #region Properties:
        public string Name { get; set; }
        #endregion

        /// <summary>
        /// Only an exact empty string fails. A null Name compares unequal to string.Empty, so a
        /// cluster with a null name still counts as valid.
        /// </summary>
        public bool IsValid()
        {
            return !(Name == string.Empty);
        }
    }

    /// <summary>
    /// Holds information about a HDInsight server, contains the server's name, URL, id, list of avaiable models and avaiable clusters
    /// </summary>
    public class ServerInfo
    {
        #region Members:
        private int m_SelectedModelItem;
        private int m_SelectedClusterItem;
        /// <summary>
        /// The field initializers and the default constructor both start the lists empty, so
        /// Clusters and Models are non-null unless a caller passes or assigns null.
        /// </summary>
        private ObservableCollection<Cluster> m_Clusters = new ObservableCollection<Cluster>();
        private ObservableCollection<KitengaModel> m_Models = new ObservableCollection<KitengaModel>();
        private string m_ModelsListCreationDate = "---";
        private string m_ClustersListCreationDate = "---";
        #endregion

        #region Constructors:
        public ServerInfo() : base()
        {
            Name = "";
            URL = "";
            ServerID = -1;
            Clusters = new ObservableCollection<Cluster>();
            Models = new ObservableCollection<KitengaModel>();
            SelectedModelItem = 0;
            SelectedClusterItem = 0;
            ModelsListCreationDate = "---";
            ClustersListCreationDate = "---";
        }
        /// <summary>
        /// The collections are stored by reference, not copied, so changes made through the
        /// caller's collections also show up in this server, and changes made here show up for the
        /// caller.
        /// </summary>
        public ServerInfo(string pName, string pURL, int pServerID, ObservableCollection<Cluster> pClusters, ObservableCollection<KitengaModel> pModels, int pSelectedModelItem, int pSelectedClusterItem, string pModelsListCreationDate, string pClustersListCreationDate) : base()
        {
            Name = pName;
            URL = pURL;
            ServerID = pServerID;
            Clusters = pClusters;
            Models = pModels;
            SelectedModelItem = pSelectedModelItem;
            SelectedClusterItem = pSelectedClusterItem;
            ModelsListCreationDate = pModelsListCreationDate;
            ClustersListCreationDate = pClustersListCreationDate;
        }
        #endregion

        #region Properties:
        public string Name { get; set; }
        public string URL { get; set; }
        public int ServerID { get; set; }
        public ObservableCollection<Cluster> Clusters
        {
            get { return m_Clusters; }
            set { m_Clusters = value; }
        }
        public ObservableCollection<KitengaModel> Models
        {
            get { return m_Models; }
            set { m_Models = value; }
        }
        public int SelectedModelItem
        {
            get { return m_SelectedModelItem; }
            set { m_SelectedModelItem = value; }
        }
        public int SelectedClusterItem
        {
            get { return m_SelectedClusterItem; }
            set { m_SelectedClusterItem = value; }
        }
        public string ModelsListCreationDate
        {
            get { return m_ModelsListCreationDate; }
            set { m_ModelsListCreationDate = value; }
        }
        public string ClustersListCreationDate
        {
            get { return m_ClustersListCreationDate; }
            set { m_ClustersListCreationDate = value; }
        }
        #endregion

        /// <summary>
        /// Either marker is enough on its own. A server with an empty Name but ServerID 5 is valid,
        /// and one named "a" with ServerID -1 is valid too. It fails only when Name is "" and
        /// ServerID is -1 together, as after the default constructor.
        /// </summary>
        public bool IsValid()
        {
            return !(Name == string.Empty) || !(ServerID == -1);
        }
    }

    /// <summary>
    /// Holds information about a Kitenga model, contains the model's name, creation date, deployment status, location and sink list
    /// </summary>
    public class KitengaModel
    {
        #region Members:
        string m_Name = "---";
        string m_Status = "---";
        /// <summary>
        /// Neither constructor sets this field, so it stays "---" until a caller assigns
        /// SelectedSinkStatus.
        /// </summary>
        string m_SelectedSinkStatus = "---";
        #endregion

        #region Constructors:
        public KitengaModel() : base()
        {
            Name = "---";
            Date = "";
            HDFSSinks = null;
            ModelInfo = null;
            Status = "---";
            ClusterName = null;
            selectedSink = null;
            AsyncJobID = null;
        }
        /// <summary>
        /// selectedSink always starts null here. The sinks array is kept exactly as passed, so a
        /// null pSinks is allowed, and HasNoSinks then reports the model as having no sinks.
        /// </summary>
        public KitengaModel(string pName, string pDate, string pStatus, string pModelInfo, string pClusterName, string[] pSinks, string pAsyncJobID) : base()
        {
            Name = pName;
            Date = pDate;
            Status = pStatus;
            HDFSSinks = pSinks;
            ModelInfo = pModelInfo;
            ClusterName = pClusterName;
            selectedSink = null;
            AsyncJobID = pAsyncJobID;
        }
        #endregion

        #region Properties:
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Date { get; set; }
        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        public string ModelInfo { get; set; }
        public string ClusterName { get; set; }
        public string[] HDFSSinks { get; set; }
        public string selectedSink { get; set; }
        public bool HasNoSinks
        {
            // Returns true for a null array and for a zero-length one, so callers can test this
            // one property before indexing HDFSSinks.
            get { return HDFSSinks == null || (HDFSSinks != null && HDFSSinks.Length == 0); }
        }
        public string AsyncJobID { get; set; }
        public string SelectedSinkStatus
        {
            get { return m_SelectedSinkStatus; }
            set { m_SelectedSinkStatus = value; }
        }
        #endregion

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as: Name is neither "---" nor
        /// empty, or Date is non-empty. A default model (Name "---", Date "") is invalid. Name
        /// "---" with Date "x" is valid through the Date test alone, and a null Date also passes
        /// because null is not string.Empty.
        /// </summary>
        public bool IsValid()
        {
            return !(Name == "---")
            && !(Name == string.Empty) || !(Date == string.Empty);
        }
    }

    /// <summary>
    /// Holds Kitenga credentials (username, password and URL).
    /// </summary>
    public class KitengaCredentials
    {
        /// <summary>
        /// These are public fields with no checks. After the parameterless constructor, all three
        /// are null until assigned.
        /// </summary>
        public string Username;
        public string Password;
        public string URL;

        public KitengaCredentials() : base()
        {
            Username = null;
            Password = null;
            URL = null;
        }
        public KitengaCredentials(string pUserName, string pPassword, string pURL)
            : base()
        {
            Username = pUserName;
            Password = pPassword;
            URL = pURL;
        }
    }
}
