using System.Security;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Input;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    /// <summary>
    /// With ClassInterfaceType.None no automatic class interface is generated, so COM clients reach
    /// this object only through the interfaces it implements, such as
    /// INetworkAnalyticsSpecifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a345-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class NetworkAnalyticsSpecifications : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications,
                                          INetworkAnalyticsSpecifications
    {
        #region Private and protected fields
        /// <summary>
        /// Passed as the password to Rfc2898DeriveBytes in both EncryptString and DecryptString;
        /// changing it means values encrypted earlier and stored in saved settings can no longer be
        /// decrypted.
        /// </summary>
        private const string INPUT_KEY = "INPUT_KEY_PLACEHOLDER";
        /// <summary>
        /// Default address used until a user edits it or deserialization assigns a stored one.
        /// </summary>
        private string m_sOrientDBServiceURL = "http://localhost:2480";
        /// <summary>
        /// Default address for the second service, replaced in the same way as the one above.
        /// </summary>
        private string m_sNetworkAnalyticsServiceURL = "http://localhost:8686";
        /// <summary>
        /// Salt for the password field; a separate salt from the hash salt below means the two
        /// fields derive different keys and IVs. Changing it breaks decryption of already stored
        /// EncryptedPassword values.
        /// </summary>
        private string m_sSaltPassword = "c9e2a345-3d45-11d4-9ff4-00c04fa0d540";
        /// <summary>
        /// Salt used only for DbHash/EncryptedDbHash; changing it breaks decryption of stored
        /// EncryptedDbHash values.
        /// </summary>
        private string m_sSaltDbHash = "c9e2a347-3d45-11d4-9ff4-00c04fa0d540";
        private string m_sUsername;
        /// <summary>
        /// Held only in memory and excluded from XML; persistence of the password goes through
        /// EncryptedPassword instead.
        /// </summary>
        private SecureString m_sSecurePassword;
        /// <summary>
        /// Cache of the last encrypted password: refreshed by the EncryptedPassword getter when
        /// SecurePassword has content, otherwise it keeps whatever the setter last stored.
        /// </summary>
        private string m_sEncryptedPassword;
        private bool m_bIsOrientDBServiceConnected;
        private bool m_bIsNetworkAnalyticsServiceConnected;
        /// <summary>
        /// Plain hash value; its persisted, encrypted form is produced on demand by EncryptedDbHash
        /// and cached in the next field.
        /// </summary>
        private string m_sDbHash;
        private string m_sEncryptedDbHash;
        /// <summary>
        /// Replaced as a whole by the Networks setter; only a new list reference raises a
        /// notification.
        /// </summary>
        private List<string> m_sNetworks = new List<string>();
        private string m_sNetwork;
        private int m_iNumberOfActors;
        private int m_iNumberOfRelationships;
        private List<string> m_sActorClassList = new List<string>();
        private List<RelationshipClass> m_oRelationshipClassList = new List<RelationshipClass>();
        /// <summary>
        /// Kept in step with m_sOperation: the OperationIndex setter writes the name and the
        /// Operation setter writes the index.
        /// </summary>
        private int m_iOperationIndex;
        /// <summary>
        /// Starts as the enum name, whereas the OperationIndex setter later assigns resource
        /// strings, so the initial text is not one of the values the index setter produces.
        /// </summary>
        private string m_sOperation = OPERATIONS.None.ToString();
        private string m_sSummary;
        private bool m_bShowSeparateClusters;
        private string m_sSourceActorClass;
        private List<string> m_sSourceActorClassProperties = new List<string>();
        private string m_sSourceActorClassProperty;
        private double m_dSourceThreshold;
        private string m_sCodeType;
        private double m_dContinuousCodeThreshold;
        private string m_sCategoricalNorthCode;
        private string m_sCategoricalSouthCode;
        private string m_sScoringTargetActorClass;
        private bool m_bScoringUseTargetTopPercentages = true; // Default to true since default selection is Target top percents. So we need to evaluate the bool for correct settings in JSON.
        private double m_dScoringTargetThreshold;
        /// <summary>
        /// Starts at 10, but ResetOperationSettings sets the property to 1, so after any reset the
        /// value shown is 1.
        /// </summary>
        private double m_dScoringTargetTopPercents = 10;
        private string m_sAnomalyDetectionTargetActorClass;
        private bool m_bAnomalyDetectionUseTargetTopPercentages = true; // Default to true since default selection is Target top percents. So we need to evaluate the bool for correct settings in JSON.
        /// <summary>
        /// Starts at 1 and 10 for threshold and top percents; ResetOperationSettings sets them to 0
        /// and 1 respectively.
        /// </summary>
        private double m_dAnomalyDetectionTargetThreshold = 1;
        private double m_dAnomalyDetectionTargetTopPercents = 10;
        /// <summary>
        /// These two starting values match what ResetOperationSettings assigns, 0 and 1.
        /// </summary>
        private int m_iKThreshold = 0;
        private int m_iDepth = 1;
        private bool m_bUseArithmeticMean;
        private bool m_bClusteringIsRelationshipDirected;
        private bool m_bScoringIsRelationshipDirected;
        private bool m_bAnomalyDetectionIsRelationshipDirected;
        #endregion

        #region Public methods and Overrides
        /// <summary>
        /// All defaults come from the field initializers above; nothing else is set up until
        /// WireCommands is called.
        /// </summary>
        public NetworkAnalyticsSpecifications() : base()
        {
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeX methods by naming convention; returning false here
        /// drops this inherited base-class property from every XML written for this node, whatever
        /// flags are set.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        /// <summary>
        /// Always false, so the inherited variable serialization is never written for this node.
        /// </summary>
        public override bool ShouldSerializeVariablesSerialization()
        {
            return false;
        }

        /// <summary>
        /// Always false as well; this node keeps no inherited variable list in its XML.
        /// </summary>
        public override bool ShouldSerializeVariables()
        {
            return false;
        }

        /// <summary>
        /// The base wiring runs first, then the parameters object is stored because Results,
        /// TestConnectionFunction and SelectCodesFunction all reach the main view model through it.
        /// Until this runs, TestConnectionCmd and SelectCodesCmd are null.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;
            TestConnectionCmd = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(new Action<object>(TestConnectionFunction));
            SelectCodesCmd = new AlreRen.STATISTICA.NET.Include.Command.RelayCommand(new Action<object>(SelectCodesFunction));
        }
        #endregion

        #region Properties and methods
        /// <summary>
        /// Not stored: each read looks it up again through ParametersObject, and it is null when
        /// that object is not a DataMiningViewModelMainBase or its BaseResults is not a
        /// NetworkAnalyticsResults. The asynchronous continuations in this class therefore test it
        /// for null at the moment they complete.
        /// </summary>
        [XmlIgnore]
        public NetworkAnalyticsResults Results
        {
            get
            {
                NetworkAnalyticsResults results = null;
                DataMiningViewModelMainBase parametersObject = ParametersObject as DataMiningViewModelMainBase;
                if (parametersObject != null)
                {
                    results = parametersObject.BaseResults as NetworkAnalyticsResults;
                }
                return results;
            }
        }

        #region Encryption related properties and methods
        /// <summary>
        /// Returns null when either argument is null, empty or whitespace. Otherwise it derives a
        /// key and IV from INPUT_KEY and the salt, encrypts the text with Rijndael and returns the
        /// ciphertext as Base64. Because the key and IV depend only on the salt, the same text and
        /// salt always produce the same Base64 string, and DecryptString with the same salt
        /// reverses it, leaving trailing '\0' characters that callers trim.
        /// </summary>
        private string EncryptString(string unencryptedString, string salt)
        {
            if (string.IsNullOrEmpty(unencryptedString) || string.IsNullOrWhiteSpace(unencryptedString) ||
                string.IsNullOrEmpty(salt) || string.IsNullOrWhiteSpace(salt))
            {
                return null;
            }

            // ASCII encoding maps any non-ASCII character to '?', so the salt strings must stay
            // ASCII for the derived key to be distinct; the ones in this class are.
            byte[] saltBytes = System.Text.Encoding.ASCII.GetBytes(salt); // Use the salt string converted to bytes.

            // The derivation object yields one continuous byte sequence; the key is read first and
            // the IV next, and DecryptString reads them in the same order and lengths, which is
            // what lets the two methods agree.
            Rfc2898DeriveBytes rfcDB = new Rfc2898DeriveBytes(INPUT_KEY, saltBytes);

            using (RijndaelManaged rjmKey = new RijndaelManaged())
            {
                // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so this takes 32
                // bytes for the key and then the following 16 bytes for the IV.
                rjmKey.Key = rfcDB.GetBytes(rjmKey.KeySize / 8);
                rjmKey.IV = rfcDB.GetBytes(rjmKey.BlockSize / 8);
                // With zero padding the last block is filled with zero bytes and the decryptor
                // does not strip them. Example: a 5-character ASCII password becomes one 16-byte
                // block, and decrypting it returns those 5 characters followed by 11 '\0'
                // characters.
                rjmKey.Padding = PaddingMode.Zeros; // .ANSIX923 might be a better option for padding than using PaddingMode.Zeros, but we get an InvalidOperationException message saying that, and due to that we couldn't use this Padding mode in DecryptString().
                ICryptoTransform cryptoTransform = rjmKey.CreateEncryptor(rjmKey.Key, rjmKey.IV);

                // Declared outside the using blocks because disposing the CryptoStream also closes
                // it; MemoryStream.ToArray still works on a closed stream, so the bytes are read
                // after both usings finish.
                MemoryStream msEncrypt = new MemoryStream();

                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, cryptoTransform, CryptoStreamMode.Write))
                {
                    // Disposing the writer flushes its buffer into the CryptoStream, and disposing
                    // the CryptoStream writes the final padded block; reading msEncrypt before
                    // both usings end would miss that last block.
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(unencryptedString);
                    }
                }

                // Base64 turns the binary ciphertext into text that can be stored in XML and macro
                // strings.
                return Convert.ToBase64String(msEncrypt.ToArray());
            }
        }

        /// <summary>
        /// Mirror of EncryptString: returns null for blank input or salt, derives the same key and
        /// IV from the salt, and decodes the Base64 before decrypting. Convert.FromBase64String
        /// throws FormatException when the text is not valid Base64, and the returned string still
        /// carries the zero padding as '\0' characters.
        /// </summary>
        private string DecryptString(string encryptedString, string salt)
        {
            if (string.IsNullOrEmpty(encryptedString) || string.IsNullOrWhiteSpace(encryptedString) ||
                string.IsNullOrEmpty(salt) || string.IsNullOrWhiteSpace(salt))
            {
                return null;
            }

            byte[] saltBytes = System.Text.Encoding.ASCII.GetBytes(salt); // Use the salt string converted to bytes.

            Rfc2898DeriveBytes rfcDB = new Rfc2898DeriveBytes(INPUT_KEY, saltBytes);

            using (RijndaelManaged rjmKey = new RijndaelManaged())
            {
                // Must read the same 32 key bytes and then 16 IV bytes as EncryptString, in the
                // same order, or the decryption yields unreadable text.
                rjmKey.Key = rfcDB.GetBytes(rjmKey.KeySize / 8);
                rjmKey.IV = rfcDB.GetBytes(rjmKey.BlockSize / 8);
                rjmKey.Padding = PaddingMode.Zeros; // .ANSIX923 might be a better option for padding than using PaddingMode.Zeros, but we get an InvalidOperationException exception saying that, and due to that we couldn't use this Padding mode here in DecryptString().
                ICryptoTransform cryptoTransform = rjmKey.CreateDecryptor(rjmKey.Key, rjmKey.IV);

                // The StreamReader decodes with its default UTF-8, matching the StreamWriter's
                // default encoding on the encrypt side.
                using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(encryptedString)))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, cryptoTransform, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // The value is produced before the three using blocks dispose the
                            // reader, crypto stream and memory stream.
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region INetworkAnalyticsSpecifications Members
        /// <summary>
        /// The getter returns the raw field unless macro recording is active; the setter also
        /// notifies EnableTestConnectionButton because that property's result depends on this URL.
        /// </summary>
        public string OrientDBServiceURL
        {
            get
            {
                string orientDBServiceURL = m_sOrientDBServiceURL;

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    orientDBServiceURL = SupportFunctions.FormatStringForMacro(orientDBServiceURL);
                }

                return orientDBServiceURL;
            }
            set
            {
                if (value != m_sOrientDBServiceURL)
                {
                    m_sOrientDBServiceURL = value;
                    OnPropertyChanged("OrientDBServiceURL");
                    OnPropertyChanged("EnableTestConnectionButton");
                }
            }
        }

        /// <summary>
        /// Same pattern as OrientDBServiceURL: macro formatting on read, and a change notifies
        /// EnableTestConnectionButton.
        /// </summary>
        public string NetworkAnalyticsServiceURL
        {
            get
            {
                string networkAnalyticsServiceURL = m_sNetworkAnalyticsServiceURL;

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    networkAnalyticsServiceURL = SupportFunctions.FormatStringForMacro(networkAnalyticsServiceURL);
                }

                return networkAnalyticsServiceURL;
            }
            set
            {
                if (value != m_sNetworkAnalyticsServiceURL)
                {
                    m_sNetworkAnalyticsServiceURL = value;
                    OnPropertyChanged("NetworkAnalyticsServiceURL");
                    OnPropertyChanged("EnableTestConnectionButton");
                }
            }
        }

        /// <summary>
        /// The stored value is kept as typed, while the getter trims it when it has visible
        /// characters. Example: a stored " admin " is returned as "admin", but a null or
        /// all-whitespace value is returned unchanged. The setter compares against the raw field,
        /// so changing only surrounding spaces still raises notifications.
        /// </summary>
        public string Username
        {
            get
            {
                string userName;
                if (!string.IsNullOrEmpty(m_sUsername) && !string.IsNullOrWhiteSpace(m_sUsername))
                {
                    userName = m_sUsername.Trim(); // Remove any unwanted whitespaces add at the beginning or end of the username.
                }
                else
                {
                    userName = m_sUsername;
                }

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    userName = SupportFunctions.FormatStringForMacro(userName);
                }

                return userName;
            }
            set
            {
                if (value != m_sUsername)
                {
                    m_sUsername = value;
                    OnPropertyChanged("Username");
                    OnPropertyChanged("EnableTestConnectionButton");
                }
            }
        }

        /// <summary>
        /// Excluded from XML. The setter compares references, so appending characters to the same
        /// SecureString instance raises no notification; the EncryptedPassword setter raises
        /// "SecurePassword" itself for that reason.
        /// </summary>
        [XmlIgnore]
        public SecureString SecurePassword
        {
            get
            {
                return m_sSecurePassword;
            }
            set
            {
                if (value != m_sSecurePassword) // Could be value would be the same but with different/other content/characters.
                {
                    m_sSecurePassword = value;
                    OnPropertyChanged("SecurePassword");
                    OnPropertyChanged("EnableTestConnectionButton"); // Required to force update of CanExecute for the Command Test Connection
                }
            }
        }

        /// <summary>
        /// The getter re-encrypts on every read when a model is available and SecurePassword has
        /// characters, storing the result in m_sEncryptedPassword. Otherwise it returns the cached
        /// value from the last read or assignment. In both cases macro formatting is applied last,
        /// only while recording.
        /// </summary>
        public string EncryptedPassword
        {
            get
            {
                INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
                if (model != null && SecurePassword != null && SecurePassword.Length > 0)
                {
                    // The model turns the SecureString into an ordinary string so it can be passed
                    // to EncryptString with the password salt.
                    string unsecuredPassword = model.Convert2UnsecuredPassword(SecurePassword);
                    m_sEncryptedPassword = EncryptString(unsecuredPassword, m_sSaltPassword);
                    m_sEncryptedPassword = m_sEncryptedPassword.Trim('\0'); // m_sEncryptedPassword will contain '\0' chars when SecurePassword is empty, so remove them to avoid unnecessary chars.
                }

                string encryptedPassword = m_sEncryptedPassword;

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    encryptedPassword = SupportFunctions.FormatStringForMacro(encryptedPassword);
                }

                return encryptedPassword;
            }
            set
            {
                // Blank values are ignored entirely and leave the cache as it was. A non-blank
                // value is stored after stripping double quotes, and it is decrypted into
                // SecurePassword only when SecurePassword is null or empty, so a password already
                // typed in this session wins over a loaded one.
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
                {
                    m_sEncryptedPassword = value.Trim(new Char[] { '\"' }); // Trim Chars '\"', so that we would be comparing proper string values.

                    if (SecurePassword == null || SecurePassword.Length == 0) // Only when SecurePassword is null or empty we get the new password, otherwise if there is a value/string in the SecurePassword we should send it to service and not the encrypted one.
                    {
                        // Uses the password salt; the result still carries zero padding, which is
                        // trimmed on the next line.
                        string decryptedPassword = DecryptString(m_sEncryptedPassword, m_sSaltPassword);
                        decryptedPassword = decryptedPassword.Trim('\0'); // decryptedPassword will contain '\0' chars when SecurePassword is empty, so remove them to avoid unnecessary chars.
                        if (!string.IsNullOrEmpty(decryptedPassword)) // It could theoretically be that SecurePassword contains only '\0' chars, and in that case we don't need to set it to null.
                        {
                            if (SecurePassword == null)
                            {
                                SecurePassword = new System.Security.SecureString(); // Required otherwise SecurePassword.AppendChar() is throwing an exception, SecurePassword object must be instantiated.
                            }

                            // Copies the decrypted characters into the SecureString one at a time,
                            // since it is filled only by appending. When a new instance was just
                            // created above, its setter has already notified, but the appended
                            // characters arrive after that notification.
                            for (int index = 0; index < decryptedPassword.Length; index++)
                            {
                                SecurePassword.AppendChar(decryptedPassword[index]);
                            }
                            OnPropertyChanged("SecurePassword"); // Do not "return;" after this OnProperyChanged() since we need its notification to trigger OnPropertyChanged() in `NetworkAnalyticsSpecificationsControl.EncryptedPassword_PropertyChanged()`
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connection state is written only when the xmlAll flag is set and omitted whenever
        /// xmlSaving is set; the other two connection properties below use the same rule.
        /// </summary>
        public bool ShouldSerializeIsOrientDBServiceConnected()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        /// <summary>
        /// A change notifies OrientDBServiceConnectionStatusDisplay and AreServicesConnected, the
        /// two properties computed from this flag.
        /// </summary>
        public bool IsOrientDBServiceConnected
        {
            get
            {
                return m_bIsOrientDBServiceConnected;
            }
            set
            {
                if (value != m_bIsOrientDBServiceConnected)
                {
                    m_bIsOrientDBServiceConnected = value;
                    OnPropertyChanged("OrientDBServiceConnectionStatusDisplay");
                    OnPropertyChanged("AreServicesConnected");
                }
            }
        }

        public bool ShouldSerializeIsNetworkAnalyticsServiceConnected()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        /// <summary>
        /// A change notifies the matching status display and AreServicesConnected.
        /// </summary>
        public bool IsNetworkAnalyticsServiceConnected
        {
            get
            {
                return m_bIsNetworkAnalyticsServiceConnected;
            }
            set
            {
                if (value != m_bIsNetworkAnalyticsServiceConnected)
                {
                    m_bIsNetworkAnalyticsServiceConnected = value;
                    OnPropertyChanged("NetworkAnalyticsServiceConnectionStatusDisplay");
                    OnPropertyChanged("AreServicesConnected");
                }
            }
        }

        public bool ShouldSerializeAreServicesConnected()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        /// <summary>
        /// True only when both connection flags are true. The setter exists because XmlSerializer
        /// writes and reads only properties with a public getter and setter; it discards the
        /// assigned value and just re-raises the notification.
        /// </summary>
        public bool AreServicesConnected
        {
            get
            {
                // Should be connected to both services if we want to enable all features.
                return IsOrientDBServiceConnected && IsNetworkAnalyticsServiceConnected;
            }
            set
            {
                OnPropertyChanged("AreServicesConnected"); // Known limitation: value is not used, no setter required really, since the getter is forwarded to two other properties.
            }
        }

        /// <summary>
        /// True only when both URLs and Username have visible characters and SecurePassword holds
        /// at least one character. Each of those four setters raises a notification for this
        /// property so the test-connection command can re-evaluate.
        /// </summary>
        [XmlIgnore]
        public bool EnableTestConnectionButton
        {
            get
            {
                return !string.IsNullOrEmpty(OrientDBServiceURL) && !string.IsNullOrWhiteSpace(OrientDBServiceURL) &&
                       !string.IsNullOrEmpty(NetworkAnalyticsServiceURL) && !string.IsNullOrWhiteSpace(NetworkAnalyticsServiceURL) &&
                       !string.IsNullOrEmpty(Username) && !string.IsNullOrWhiteSpace(Username) &&
                       SecurePassword != null && SecurePassword.Length > 0;
            }
        }

        /// <summary>
        /// Chooses between the connected and disconnected resource strings; it is recomputed on
        /// every read and refreshed through the notification raised by IsOrientDBServiceConnected.
        /// </summary>
        [XmlIgnore]
        public string OrientDBServiceConnectionStatusDisplay
        {
            get
            {
                if (!IsOrientDBServiceConnected)
                {
                    return Resource.ID_NETWORKANALYTICS_SERVICE_DISCONNECTED;
                }
                else
                {
                    return Resource.ID_NETWORKANALYTICS_SERVICE_CONNECTED;
                }
            }
        }

        /// <summary>
        /// Same choice for the second service. Having no setter, it is skipped by XmlSerializer
        /// even without XmlIgnore.
        /// </summary>
        public string NetworkAnalyticsServiceConnectionStatusDisplay
        {
            get
            {
                if (!IsNetworkAnalyticsServiceConnected)
                {
                    return Resource.ID_NETWORKANALYTICS_SERVICE_DISCONNECTED;
                }
                else
                {
                    return Resource.ID_NETWORKANALYTICS_SERVICE_CONNECTED;
                }
            }
        }

        /// <summary>
        /// The plain hash is written only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeDbHash()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// The setter raises no notification; EncryptedDbHash reads this value whenever it is
        /// serialized.
        /// </summary>
        public string DbHash
        {
            get
            {
                return m_sDbHash;
            }
            set
            {
                m_sDbHash = value;
            }
        }
        /// <summary>
        /// The getter re-encrypts DbHash on every read when DbHash has visible characters,
        /// otherwise it returns the cached encrypted value. The setter stores the value, and for
        /// non-blank input strips double quotes and decrypts straight into m_sDbHash. Example:
        /// DbHash "abc" read out as Base64 and assigned back yields "abc" again once the '\0'
        /// padding is trimmed.
        /// </summary>
        public string EncryptedDbHash
        {
            get
            {
                if (!string.IsNullOrEmpty(DbHash) && !string.IsNullOrWhiteSpace(DbHash))
                {
                    m_sEncryptedDbHash = EncryptString(DbHash, m_sSaltDbHash);
                    // Removes any '\0' characters at the ends of the Base64 text, the same step
                    // the password getter performs.
                    m_sEncryptedDbHash = m_sEncryptedDbHash.Trim('\0');
                }

                string encryptedDbHash = m_sEncryptedDbHash;

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    encryptedDbHash = SupportFunctions.FormatStringForMacro(encryptedDbHash);
                }

                return encryptedDbHash;
            }
            set
            {
                m_sEncryptedDbHash = value;

                if (!string.IsNullOrEmpty(m_sEncryptedDbHash) && !string.IsNullOrWhiteSpace(m_sEncryptedDbHash))
                {
                    m_sEncryptedDbHash = value.Trim(new Char[] { '\"' });
                    m_sDbHash = DecryptString(m_sEncryptedDbHash, m_sSaltDbHash);
                    // Removes the zero padding left by DecryptString so DbHash gets back the
                    // original characters.
                    m_sDbHash = m_sDbHash.Trim('\0');
                }
            }
        }

        /// <summary>
        /// The network list is written only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeNetworks()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Replacing the list notifies bindings; adding to or removing from the existing list in
        /// place raises nothing.
        /// </summary>
        public List<string> Networks
        {
            get
            {
                return m_sNetworks;
            }
            set
            {
                m_sNetworks = value;
                OnPropertyChanged("Networks");
            }
        }
        /// <summary>
        /// Selecting a network resets operation settings and starts loading data from the model.
        /// With no usable input dataset it loads relationship classes and the job list; with one it
        /// switches to update mode and loads the creation settings and snapshot instead. Each load
        /// finishes asynchronously, after this setter has returned.
        /// </summary>
        public string Network
        {
            get
            {
                string network = m_sNetwork;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    network = SupportFunctions.FormatStringForMacro(network);
                }

                return network;
            }
            set
            {
                if (m_sNetwork != value)
                {
                    m_sNetwork = value;
                    OnPropertyChanged("Network");
                    // IsUpdateMode depends on Network, so its bindings are refreshed here as well.
                    OnPropertyChanged("IsUpdateMode");
                    
                    // Populate the rest of the functionality based on if Network has a value (Network is selected and isn't the empty "<Select>" element).
                    if (!string.IsNullOrEmpty(m_sNetwork) && !string.IsNullOrWhiteSpace(m_sNetwork)) // Called twice everytime the Network combobox is changed: 1st at change from 'null' and 2nd when a set value is set, we don't know why.
                    {
                        // The OperationIndex setter resets settings only when the index actually
                        // changes, so the explicit ResetOperationSettings call that follows covers
                        // the case where the index was already 0.
                        OperationIndex = 0; // Reset Operation combox selection.
                        ResetOperationSettings();

                        INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
                        if (model != null)
                        {
                            // Called synchronously with this object, before the asynchronous loads
                            // below start.
                            model.PopulateNetworkNumOfActorsAndRelationships(this);
                            // The continuation runs when the model task finishes; reading x.Result
                            // there rethrows any failure of that task as an AggregateException
                            // inside the continuation.
                            model.GetActorClassList(this).ContinueWith(x =>
                            {
                                ActorClassList = x.Result;
                            });

                            // Here only a missing descriptor or a negative count means there is no
                            // input; IsUpdateMode applies a different test, requiring both counts
                            // to be above zero.
                            if (InputDescriptor == null || InputDescriptor.NumberOfCasesinSpreadSheet() < 0 || InputDescriptor.NumberOfVariablesinSpreadsheet() < 0) // No input dataset is provided.
                            {
                                model.GetRelationshipClassList(this).ContinueWith(x =>
                                {
                                    RelationshipClassList = x.Result;
                                });

                                // Results is looked up again when the task completes and the job
                                // list is dropped if no Results object is reachable at that
                                // moment.
                                model.GetJobList(this, NetworkAnalyticsResults.RESULT_FILTER_STATUSES.None).ContinueWith(x =>
                                {
                                    if (Results != null)
                                    {
                                        Results.JobList = x.Result;
                                    }
                                });
                            }
                            else // Input dataset is provided = Update mode is activated
                            {
                                // Clears relationship classes, operation settings and the job list
                                // while keeping Network, the actor class list and the counts.
                                ResetSettingsForUpdateMode();

                                // Creation settings and snapshot are loaded in parallel; each one
                                // lands on Results only if it is reachable when its task
                                // completes.
                                model.GetCreationSettings(this).ContinueWith(x =>
                                {
                                    if (Results != null)
                                    {
                                        Results.CreationSettings = x.Result;
                                    }
                                });

                                model.GetSnapShot(this).ContinueWith(x =>
                                {
                                    if (Results != null)
                                    {
                                        Results.SnapShot = x.Result;
                                    }
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update-mode state is written only with the xmlAll flag and omitted while xmlSaving is
        /// set.
        /// </summary>
        public bool ShouldSerializeIsUpdateMode()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        /// <summary>
        /// True when a network is selected and the input descriptor reports more than zero
        /// variables and more than zero cases; the &amp; operator evaluates both sides, with the
        /// same result as &amp;&amp;. The setter, as with AreServicesConnected, only lets
        /// XmlSerializer treat the property as read/write and re-raises the notification.
        /// </summary>
        public bool IsUpdateMode
        {
            get
            {
                // checks if the Network has a value (Network is selected and isn't the empty "<Select>" element)
                bool isNetworkSelected = !string.IsNullOrEmpty(Network) && !string.IsNullOrWhiteSpace(Network);

                // checks if there is an input dataset
                bool isMoreThanZeroVariableInInput = (InputDescriptor != null && InputDescriptor.NumberOfVariablesinSpreadsheet() > 0 && InputDescriptor.NumberOfCasesinSpreadSheet() > 0);
                return isNetworkSelected & isMoreThanZeroVariableInInput;
            }
            set 
            {
                OnPropertyChanged("IsUpdateMode");
            }
        }

        /// <summary>
        /// Notifies only on an actual change, so assigning the same count again raises nothing.
        /// </summary>
        public int NumberOfActors
        {
            get
            {
                return m_iNumberOfActors;
            }
            set
            {
                if (value != m_iNumberOfActors)
                {
                    m_iNumberOfActors = value;
                    OnPropertyChanged("NumberOfActors");
                }
            }
        }

        /// <summary>
        /// Same change-only notification as NumberOfActors.
        /// </summary>
        public int NumberOfRelationships
        {
            get
            {
                return m_iNumberOfRelationships;
            }
            set
            {
                if (value != m_iNumberOfRelationships)
                {
                    m_iNumberOfRelationships = value;
                    OnPropertyChanged("NumberOfRelationships");
                }
            }
        }

        /// <summary>
        /// Written only with the xmlAll flag and never while a macro is being recorded, so recorded
        /// macros do not contain the list fetched from the server.
        /// </summary>
        public bool ShouldSerializeActorClassList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Assigned from the asynchronous continuation started in the Network setter; the list is
        /// replaced as a whole, never edited in place.
        /// </summary>
        public List<string> ActorClassList
        {
            get
            {
                return m_sActorClassList;
            }
            set
            {
                m_sActorClassList = value;
                OnPropertyChanged("ActorClassList");
            }
        }

        /// <summary>
        /// Same rule as ActorClassList: included with xmlAll but never in macro recordings.
        /// </summary>
        public bool ShouldSerializeRelationshipClassList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        /// <summary>
        /// Filled asynchronously in the Network setter when there is no input dataset, and replaced
        /// by an empty list in ResetSettingsForUpdateMode.
        /// </summary>
        public List<RelationshipClass> RelationshipClassList
        {
            get
            {
                return m_oRelationshipClassList;
            }
            set
            {
                m_oRelationshipClassList = value;
                OnPropertyChanged("RelationshipClassList");
            }
        }

        #region Test Connection related methods
        /// <summary>
        /// Created in WireCommands and null before that; the private setter keeps it from being
        /// replaced outside this class.
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand TestConnectionCmd
        {
            get;
            private set;
        }

        /// <summary>
        /// Forwards the command argument to the model together with event args wrapping the
        /// parameters object; it does nothing when either the parameters object or the model is
        /// missing.
        /// </summary>
        public void TestConnectionFunction(object val)
        {
            DataMiningViewModelMainBase parametersObject = ParametersObject as DataMiningViewModelMainBase;
            INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
            if (parametersObject != null && model != null)
            {
                model._Parameters_TestConnection(val, new ViewModelEventArgs(parametersObject));
            }
        }
        #endregion

        /// <summary>
        /// Every value is assigned through its property so bindings receive notifications, although
        /// setters that compare values stay silent when nothing changes. SourceActorClass is
        /// cleared before its property list and selection; clearing it from a non-null value also
        /// clears SourceActorClassProperty, and a null class starts no property fetch. Both
        /// top-percent values are reset to 1, not to the field defaults of 10.
        /// </summary>
        public void ResetOperationSettings()
        {
            // Reset all Operation settings
            Summary = null;
            // Summary and ShowSeparateClusters notify on every assignment, even when the value is
            // unchanged.
            ShowSeparateClusters = false;
            SourceActorClass = null;
            SourceActorClassProperties = new List<string>();
            SourceActorClassProperty = null;
            SourceThreshold = 0;
            CodeType = null;
            ContinuousCodeThreshold = 0;
            CategoricalNorthCode = null;
            CategoricalSouthCode = null;
            ScoringTargetActorClass = null;
            ScoringUseTargetTopPercentages = true;
            ScoringTargetThreshold = 0;
            ScoringTargetTopPercents = 1;
            AnomalyDetectionTargetActorClass = null;
            AnomalyDetectionUseTargetTopPercentages = true;
            AnomalyDetectionTargetThreshold = 0;
            AnomalyDetectionTargetTopPercents = 1;
            KThreshold = 0;
            Depth = 1;
            UseArithmeticMean = false;
            ClusteringIsRelationshipDirected = false;
            ScoringIsRelationshipDirected = false;
            AnomalyDetectionIsRelationshipDirected = false;
        }

        /// <summary>
        /// Used when an input dataset is present: it clears the relationship classes, operation
        /// choice, operation settings and job selection, but keeps Network, ActorClassList and the
        /// two counts, because clearing Network would undo the selection that triggered update
        /// mode.
        /// </summary>
        public void ResetSettingsForUpdateMode()
        {
            // In Update mode, update mode, we should not reset Network, ActorClassList, NumberOfActors and NumberOfRelationships
            // This function resets the other settings instead

            // We shouldn't reset Network here since it will set is as null
            RelationshipClassList = new List<RelationshipClass>();
            // When the index was not already 0, its setter also starts a job-list fetch whose
            // continuation later replaces Results.JobList, possibly after the Clear below.
            OperationIndex = 0;

            // Reset Operations
            ResetOperationSettings();

            // Reset JobList in Results
            if (Results != null)
            {
                if (Results.JobList != null)
                {
                    // Clears the existing list in place rather than assigning a new one.
                    Results.JobList.Clear();
                }
                // -1 means no job is selected; the case 0 branch of OperationIndex checks
                // SelectedJobIndex >= 0 before it reads a job.
                Results.SelectedJobIndex = -1;
                Results.FilteredByStatusIndex = 0;
            }
        }

        #region Operations
        public bool ShouldSerializeOperations()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// The index is written only when the xmlAll flag is set; the Operation name carries the
        /// choice otherwise.
        /// </summary>
        public bool ShouldSerializeOperationIndex()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// Indices 0 to 3 map to None, Clustering, Scoring and AnomalyDetection, which is not the
        /// ordinal order of the OPERATIONS enum, where Filtering is 1. On a change it resets the
        /// operation settings, sets the operation name, sets Results.ShowOnlySuspiciousActors,
        /// reloads the job list, and then raises its own notification.
        /// </summary>
        public int OperationIndex
        {
            get
            {
                return m_iOperationIndex;
            }
            set
            {
                if (value != m_iOperationIndex)
                {
                    m_iOperationIndex = value;

                    // Runs first so the previous operation's settings never carry over into the
                    // newly chosen one.
                    ResetOperationSettings();

                    // A negative index, such as -1 from an empty combo box, is stored and notified
                    // but changes neither the name, Results nor the job list. An index of 4 or
                    // more passes this check but matches no case, so the name stays as it was
                    // while the job list is still reloaded.
                    if (m_iOperationIndex >= 0)
                    {
                        switch (m_iOperationIndex)
                        {
                            case 0:
                                // With no operation chosen, suspicious-only display follows the
                                // currently selected job. Example: if the selected job's Operation
                                // is the scoring resource string, ShowOnlySuspiciousActors becomes
                                // true; for a clustering job it becomes false and an active
                                // OnlySuspiciousActors is turned off.
                                m_sOperation = Resource.ID_GENERIC_NONE;
                                if (Results != null && Results.JobList != null && Results.JobList.Count > 0 && Results.SelectedJobIndex >= 0 && Results.SelectedJobIndex < Results.JobList.Count)
                                {
                                    string operation = Results.JobList[Results.SelectedJobIndex].Operation;
                                    if (operation == Resource.ID_NETWORKANALYTICS_SCORING_OPERATION || operation == Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_OPERATION)
                                    {
                                        Results.ShowOnlySuspiciousActors = true;
                                    }
                                    else
                                    {
                                        Results.ShowOnlySuspiciousActors = false; // Will be dependent on the this property in OnlySuspiciousActors()
                                        if (Results.OnlySuspiciousActors == true)
                                        {
                                            Results.OnlySuspiciousActors = false; // Only reset OnlySuspiciousActors if selected ''Show Only Suspicious Actors' since it might have been true from the and Scoring or AnomalyDetection Operating.
                                        }
                                    }
                                }
                                break;
                            case 1:
                                // Clustering results are not shown as suspicious actors, so the
                                // flag is cleared and any active suspicious-only filter is
                                // switched off.
                                m_sOperation = Resource.ID_NETWORKANALYTICS_CLUSTERING_OPERATION;
                                if (Results != null)
                                {
                                    Results.ShowOnlySuspiciousActors = false; // Will be dependent on the this property in OnlySuspiciousActors()
                                    if (Results.OnlySuspiciousActors == true)
                                    {
                                        Results.OnlySuspiciousActors = false; // Only reset OnlySuspiciousActors if selected ''Show Only Suspicious Actors' since it might have been true from the and Scoring or AnomalyDetection Operating.
                                    }
                                }
                                break;
                            case 2:
                                // Scoring and anomaly detection both turn suspicious-only display
                                // on.
                                m_sOperation = Resource.ID_NETWORKANALYTICS_SCORING_OPERATION;
                                if (Results != null)
                                {
                                    Results.ShowOnlySuspiciousActors = true;
                                }
                                break;
                            case 3:
                                m_sOperation = Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_OPERATION;
                                if (Results != null)
                                {
                                    Results.ShowOnlySuspiciousActors = true;
                                }
                                break;
                        }

                        // The job list is reloaded for every valid index change; the continuation
                        // drops the result if Results is unreachable when it completes.
                        INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
                        if (model != null)
                        {
                            model.GetJobList(this, NetworkAnalyticsResults.RESULT_FILTER_STATUSES.None).ContinueWith(x =>
                            {
                                if (Results != null)
                                {
                                    Results.JobList = x.Result;
                                }
                            });
                        }
                    }
                    
                    // Raised last, after all the side effects above, so bindings see the final
                    // state.
                    OnPropertyChanged("OperationIndex");
                }
            }
        }
        /// <summary>
        /// The setter writes the field and the index directly, with no notifications, reset or job
        /// reload, so loading a stored name does not trigger the OperationIndex cascade. Example:
        /// assigning the scoring resource string sets the index to 2; a blank or unrecognised
        /// string leaves the index unchanged.
        /// </summary>
        public string Operation
        {
            get
            {
                string operation = m_sOperation;

                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    operation = SupportFunctions.FormatStringForMacro(operation);
                }

                return operation;
            }
            set { m_sOperation = value;

                // Correct OperationIndex based on Operation
                if (!string.IsNullOrEmpty(m_sOperation) && !string.IsNullOrWhiteSpace(m_sOperation))
                {
                    if (m_sOperation == Resource.ID_GENERIC_NONE)
                    {
                        m_iOperationIndex = 0;
                    }
                    else if (m_sOperation == Resource.ID_NETWORKANALYTICS_CLUSTERING_OPERATION)
                    {
                        m_iOperationIndex = 1;
                    }
                    else if (m_sOperation == Resource.ID_NETWORKANALYTICS_SCORING_OPERATION)
                    {
                        m_iOperationIndex = 2;
                    }
                    else if (m_sOperation == Resource.ID_NETWORKANALYTICS_ANOMALYDETECTION_OPERATION)
                    {
                        m_iOperationIndex = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Cleared to null by ResetOperationSettings; notifies on every assignment.
        /// </summary>
        public string Summary
        {
            get
            {
                return m_sSummary;
            }
            set
            {
                m_sSummary = value;
                OnPropertyChanged("Summary");
            }
        }

        public bool ShowSeparateClusters
        {
            get
            {
                return m_bShowSeparateClusters;
            }
            set
            {
                m_bShowSeparateClusters = value;
                OnPropertyChanged("ShowSeparateClusters");
            }
        }

        /// <summary>
        /// When the class changes from a non-null value, the selected property is cleared first;
        /// the first assignment from null keeps it, so a property loaded alongside the class
        /// survives. A non-blank class then starts an asynchronous fetch of its property list from
        /// the model, passing the literal "V".
        /// </summary>
        public string SourceActorClass
        {
            get
            {
                string sourceActorClass = m_sSourceActorClass;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    sourceActorClass = SupportFunctions.FormatStringForMacro(sourceActorClass);
                }

                return sourceActorClass;
            }
            set
            {
                if (m_sSourceActorClass != value)
                {
                    if (m_sSourceActorClass != null) 
                    { // Value is set already so we're really changing the SourceActorClass, and since we're changing it, we should reset the
                      // selection of any SourceActorClassProperty
                        SourceActorClassProperty = null;
                    }

                    m_sSourceActorClass = value;
                    OnPropertyChanged("SourceActorClass");

                    if (!string.IsNullOrEmpty(m_sSourceActorClass) && !string.IsNullOrWhiteSpace(m_sSourceActorClass)) 
                    { // Get the list of properties for the selected class
                        INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
                        if (model != null)
                        {
                            // The continuation replaces SourceActorClassProperties when the task
                            // finishes; x.Result rethrows any failure of the fetch.
                            model.GetEntityClassPropertyList(this, m_sSourceActorClass, "V").ContinueWith(x =>
                            {
                                SourceActorClassProperties = x.Result;
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Written only with xmlAll and omitted while xmlSaving is set; the list is fetched again
        /// whenever SourceActorClass is set to a non-blank value.
        /// </summary>
        public bool ShouldSerializeSourceActorClassProperties()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        public List<string> SourceActorClassProperties
        {
            get
            {
                return m_sSourceActorClassProperties;
            }
            set
            {
                m_sSourceActorClassProperties = value;
                OnPropertyChanged("SourceActorClassProperties");
            }
        }

        /// <summary>
        /// A change also notifies IsSourceActorClassPropertySelected, which is computed from this
        /// value.
        /// </summary>
        public string SourceActorClassProperty
        {
            get
            {
                string sourceActorClassProperty = m_sSourceActorClassProperty;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    sourceActorClassProperty = SupportFunctions.FormatStringForMacro(sourceActorClassProperty);
                }

                return sourceActorClassProperty;
            }
            set
            {
                if (value != m_sSourceActorClassProperty)
                {
                    m_sSourceActorClassProperty = value;
                    OnPropertyChanged("SourceActorClassProperty");
                    OnPropertyChanged("IsSourceActorClassPropertySelected");
                }
            }
        }

        public bool ShouldSerializeIsSourceActorClassPropertySelected()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll) && !IsFlagSet(XMLSerializationIdentifiers.xmlSaving);
        }
        /// <summary>
        /// True when SourceActorClassProperty has visible characters; the setter exists only so
        /// XmlSerializer treats the property as read/write, and it just re-raises the notification.
        /// </summary>
        public bool IsSourceActorClassPropertySelected
        {
            get
            {
                return !string.IsNullOrEmpty(SourceActorClassProperty) && !string.IsNullOrWhiteSpace(SourceActorClassProperty);
            }

            set
            {
                OnPropertyChanged("IsSourceActorClassPropertySelected");
            }
        }

        /// <summary>
        /// Reset to 0 by ResetOperationSettings; notifies only on change.
        /// </summary>
        public double SourceThreshold
        {
            get
            {
                return m_dSourceThreshold;
            }
            set
            {
                if (value != m_dSourceThreshold)
                {
                    m_dSourceThreshold = value;
                    OnPropertyChanged("SourceThreshold");
                }
            }
        }

        /// <summary>
        /// Compared against the CODE_TYPES names, "Categorical" or "Continuous", in
        /// CodesSelectionDisplay; null after a reset.
        /// </summary>
        public string CodeType
        {
            get
            {
                string codeType = m_sCodeType;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    codeType = SupportFunctions.FormatStringForMacro(codeType);
                }

                return codeType;
            }
            set
            {
                if (value != m_sCodeType)
                {
                    m_sCodeType = value;
                    OnPropertyChanged("CodeType");
                }
            }
        }

        /// <summary>
        /// A change also notifies CodesSelectionDisplay so the summary text is recomputed.
        /// </summary>
        public double ContinuousCodeThreshold
        {
            get
            {
                return m_dContinuousCodeThreshold;
            }
            set
            {
                if (value != m_dContinuousCodeThreshold)
                {
                    m_dContinuousCodeThreshold = value;
                    OnPropertyChanged("ContinuousCodeThreshold");
                    OnPropertyChanged("CodesSelectionDisplay");
                }
            }
        }

        /// <summary>
        /// This code and CategoricalSouthCode both have to be non-blank for a categorical selection
        /// to count as made.
        /// </summary>
        public string CategoricalNorthCode
        {
            get
            {
                string categoricalNorthCode = m_sCategoricalNorthCode;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    categoricalNorthCode = SupportFunctions.FormatStringForMacro(categoricalNorthCode);
                }

                return categoricalNorthCode;
            }
            set
            {
                if (value != m_sCategoricalNorthCode)
                {
                    m_sCategoricalNorthCode = value;
                    OnPropertyChanged("CategoricalNorthCode");
                    OnPropertyChanged("CodesSelectionDisplay");
                }
            }
        }

        /// <summary>
        /// A change notifies CodesSelectionDisplay, like the north code.
        /// </summary>
        public string CategoricalSouthCode
        {
            get
            {
                string categoricalSouthCode = m_sCategoricalSouthCode;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    categoricalSouthCode = SupportFunctions.FormatStringForMacro(categoricalSouthCode);
                }

                return categoricalSouthCode;
            }
            set
            {
                if (value != m_sCategoricalSouthCode)
                {
                    m_sCategoricalSouthCode = value;
                    OnPropertyChanged("CategoricalSouthCode");
                    OnPropertyChanged("CodesSelectionDisplay");
                }
            }
        }

        /// <summary>
        /// Shows the "selected" resource text when CodeType is Continuous, or when it is
        /// Categorical and both codes have visible characters; otherwise it shows the "none" text.
        /// Example: Categorical with only a north code gives "none". A new TextDisplay is built on
        /// every read, with the same text in all three slots.
        /// </summary>
        [XmlIgnore]
        public TextDisplay CodesSelectionDisplay
        {
            get
            {
                string displayText = Resource.RESOURCE_DISPLAY_NONE;
                if ((CodeType == NetworkAnalyticsSpecifications.CODE_TYPES.Categorical.ToString() &&
                    !string.IsNullOrEmpty(CategoricalNorthCode) && !string.IsNullOrWhiteSpace(CategoricalNorthCode) &&
                    !string.IsNullOrEmpty(CategoricalSouthCode) && !string.IsNullOrWhiteSpace(CategoricalSouthCode)) ||
                    (CodeType == NetworkAnalyticsSpecifications.CODE_TYPES.Continuous.ToString()))
                {
                    displayText = Resource.RESOURCE_DISPLAY_SELECTED;
                }

                return new TextDisplay(displayText, displayText, displayText);
            }
        }

        /// <summary>
        /// Cleared to null by ResetOperationSettings; notifies only on change.
        /// </summary>
        public string ScoringTargetActorClass
        {
            get
            {
                string scoringTargetActorClass = m_sScoringTargetActorClass;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    scoringTargetActorClass = SupportFunctions.FormatStringForMacro(scoringTargetActorClass);
                }

                return scoringTargetActorClass;
            }
            set
            {
                if (value != m_sScoringTargetActorClass)
                {
                    m_sScoringTargetActorClass = value;
                    OnPropertyChanged("ScoringTargetActorClass");
                }
            }
        }

        /// <summary>
        /// Reset to true by ResetOperationSettings, which matches the field default.
        /// </summary>
        public bool ScoringUseTargetTopPercentages
        {
            get
            {
                return m_bScoringUseTargetTopPercentages;
            }
            set
            {
                if (value != m_bScoringUseTargetTopPercentages)
                {
                    m_bScoringUseTargetTopPercentages = value;
                    OnPropertyChanged("ScoringUseTargetTopPercentages");
                }
            }
        }

        /// <summary>
        /// Reset to 0 by ResetOperationSettings; notifies only on change.
        /// </summary>
        public double ScoringTargetThreshold
        {
            get
            {
                return m_dScoringTargetThreshold;
            }
            set
            {
                if (value != m_dScoringTargetThreshold)
                {
                    m_dScoringTargetThreshold = value;
                    OnPropertyChanged("ScoringTargetThreshold");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by ResetOperationSettings even though the field starts at 10.
        /// </summary>
        public double ScoringTargetTopPercents
        {
            get
            {
                return m_dScoringTargetTopPercents;
            }
            set
            {
                if (value != m_dScoringTargetTopPercents)
                {
                    m_dScoringTargetTopPercents = value;
                    OnPropertyChanged("ScoringTargetTopPercents");
                }
            }
        }

        /// <summary>
        /// Cleared to null on reset, like the scoring target class.
        /// </summary>
        public string AnomalyDetectionTargetActorClass
        {
            get
            {
                string anomalyDetectionTargetActorClass = m_sAnomalyDetectionTargetActorClass;
                //if we're in macro recording mode
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    anomalyDetectionTargetActorClass = SupportFunctions.FormatStringForMacro(anomalyDetectionTargetActorClass);
                }

                return anomalyDetectionTargetActorClass;
            }
            set
            {
                if (value != m_sAnomalyDetectionTargetActorClass)
                {
                    m_sAnomalyDetectionTargetActorClass = value;
                    OnPropertyChanged("AnomalyDetectionTargetActorClass");
                }
            }
        }

        /// <summary>
        /// Compares against the property getter, which returns the same field, so the change-only
        /// behaviour matches the other setters.
        /// </summary>
        public bool AnomalyDetectionUseTargetTopPercentages
        {
            get
            {
                return m_bAnomalyDetectionUseTargetTopPercentages;
            }
            set
            {
                if (value != AnomalyDetectionUseTargetTopPercentages)
                {
                    m_bAnomalyDetectionUseTargetTopPercentages = value;
                    OnPropertyChanged("AnomalyDetectionUseTargetTopPercentages");
                }
            }
        }

        /// <summary>
        /// Reset to 0, while the field starts at 1.
        /// </summary>
        public double AnomalyDetectionTargetThreshold
        {
            get
            {
                return m_dAnomalyDetectionTargetThreshold;
            }
            set
            {
                if (value != m_dAnomalyDetectionTargetThreshold)
                {
                    m_dAnomalyDetectionTargetThreshold = value;
                    OnPropertyChanged("AnomalyDetectionTargetThreshold");
                }
            }
        }

        /// <summary>
        /// Reset to 1, while the field starts at 10.
        /// </summary>
        public double AnomalyDetectionTargetTopPercents
        {
            get
            {
                return m_dAnomalyDetectionTargetTopPercents;
            }
            set
            {
                if (value != m_dAnomalyDetectionTargetTopPercents)
                {
                    m_dAnomalyDetectionTargetTopPercents = value;
                    OnPropertyChanged("AnomalyDetectionTargetTopPercents");
                }
            }
        }

        /// <summary>
        /// Reset to 0 by ResetOperationSettings, matching the field default.
        /// </summary>
        public int KThreshold
        {
            get
            {
                return m_iKThreshold;
            }
            set
            {
                if (value != m_iKThreshold)
                {
                    m_iKThreshold = value;
                    OnPropertyChanged("KThreshold");
                }
            }
        }

        /// <summary>
        /// Reset to 1 by ResetOperationSettings, matching the field default.
        /// </summary>
        public int Depth
        {
            get
            {
                return m_iDepth;
            }
            set
            {
                if (value != m_iDepth)
                {
                    m_iDepth = value;
                    OnPropertyChanged("Depth");
                }
            }
        }

        /// <summary>
        /// Reset to false on every reset; notifies only on change.
        /// </summary>
        public bool UseArithmeticMean
        {
            get
            {
                return m_bUseArithmeticMean;
            }
            set
            {
                if (value != m_bUseArithmeticMean)
                {
                    m_bUseArithmeticMean = value;
                    OnPropertyChanged("UseArithmeticMean");
                }
            }
        }

        /// <summary>
        /// Each operation keeps its own directed flag; all three are reset to false together.
        /// </summary>
        public bool ClusteringIsRelationshipDirected
        {
            get
            {
                return m_bClusteringIsRelationshipDirected;
            }
            set
            {
                if (value != m_bClusteringIsRelationshipDirected)
                {
                    m_bClusteringIsRelationshipDirected = value;
                    OnPropertyChanged("ClusteringIsRelationshipDirected");
                }
            }
        }

        public bool ScoringIsRelationshipDirected
        {
            get
            {
                return m_bScoringIsRelationshipDirected;
            }
            set
            {
                if (value != m_bScoringIsRelationshipDirected)
                {
                    m_bScoringIsRelationshipDirected = value;
                    OnPropertyChanged("ScoringIsRelationshipDirected");
                }
            }
        }

        public bool AnomalyDetectionIsRelationshipDirected
        {
            get
            {
                return m_bAnomalyDetectionIsRelationshipDirected;
            }
            set
            {
                if (value != m_bAnomalyDetectionIsRelationshipDirected)
                {
                    m_bAnomalyDetectionIsRelationshipDirected = value;
                    OnPropertyChanged("AnomalyDetectionIsRelationshipDirected");
                }
            }
        }
        /// <summary>
        /// Created in WireCommands and null before that, like TestConnectionCmd.
        /// </summary>
        [XmlIgnore]
        public AlreRen.STATISTICA.NET.Include.Command.RelayCommand SelectCodesCmd
        {
            get;
            private set;
        }

        /// <summary>
        /// Forwards to the model's code selection handler with event args wrapping the parameters
        /// object; it does nothing if either is missing.
        /// </summary>
        public void SelectCodesFunction(object val)
        {
            DataMiningViewModelMainBase parametersObject = ParametersObject as DataMiningViewModelMainBase;
            INetworkAnalyticsModel model = ModelInterface as INetworkAnalyticsModel;
            if (parametersObject != null && model != null)
            {
                model._Parameters_SelectCodes(val, new ViewModelEventArgs(parametersObject));
            }
        }
        #endregion
        #endregion

        #region Enums
        /// <summary>
        /// Implicit values run from None = 0 to AnomalyDetection = 4, so the explicit Unknown = 5
        /// continues the sequence. Only None.ToString() is used in this class, for the initial
        /// operation name.
        /// </summary>
        public enum OPERATIONS
        {
            None,
            Filtering,
            Clustering,
            Scoring,
            AnomalyDetection,
            // names used by sta_net_DMModel; values not confirmed
            Unknown = 5
        }

        /// <summary>
        /// Compared as strings through ToString() in CodesSelectionDisplay, so renaming a member
        /// changes which CodeType values count as selected.
        /// </summary>
        public enum CODE_TYPES
        {
            Categorical,
            Continuous
        }
        #endregion
    }
}
