/*
 * Holds the publish node's settings: connection and credentials, project and folder, commit and
 * approval options, push target, and the list of models to publish. Most properties read and write
 * one shared AMSInfo instance and raise change notifications, and EnablePushToStreamBase is
 * derived from three of them. Serialization has two modes chosen by the xmlrecordMacro flag. With
 * the flag clear, the AMSInfo field, the model list and the raw password are written. With it set,
 * strings come back in double quotes, the password is withheld and the model list is flattened
 * into one string.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a53e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PublishModelsSpecifications:
        AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications,
        IPublishModelsSpecifications
    {
        /// <summary>
        /// Starting values for a new node; the folder placeholder is later replaced by the current
        /// user name in AMS_DefaultFolderName.
        /// </summary>
        private const string strURLHostNameHint= "http://HostName:2185";
        private const string strDefaultProjectName = "Statistica";
        private const string strFolderNameTemplate = "%user%";

        /// <summary>
        /// Public so XmlSerializer writes it. It starts with the hint URL, the default project, the
        /// placeholder folder, automatic commit on and approval off.
        /// </summary>
        public AMSInfo m_AMSInfo = new AMSInfo(pURL:strURLHostNameHint, pUsername:"", pPassword:"", pProjectName:strDefaultProjectName, pFolderName:strFolderNameTemplate, pAutoCommit:true, pAutoCommitComment:"", pAutoApprove:false, pAutoApproveComment:"");
        private ObservableCollection<PMMLInfo> m_PMMLInfoList = new ObservableCollection<PMMLInfo>();

        /// <summary>
        /// Returning false from these ShouldSerialize methods makes XmlSerializer omit the
        /// inherited variable settings for this node.
        /// </summary>
        public override bool ShouldSerializeVariables() 
        {
            return false;
        }

        public override bool ShouldSerializeVariablesSerialization() 
        {
            return false;
        }

        public override bool ShouldSerializeUsePreviousVariableSelection() 
        {
            return false;
        }

        /// <summary>
        /// Exactly one form of the model list is written: the list itself with the flag clear, and
        /// AMS_PMMLModelsInfo only with the xmlrecordMacro flag set.
        /// </summary>
        public bool ShouldSerializePMMLInfoList() 
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false;
        }
        public bool ShouldSerializeAMS_PMMLModelsInfo()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// The whole settings object, password included, is written only when the flag is clear.
        /// </summary>
        public bool ShouldSerializem_AMSInfo()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) == false;
        }

        /// <summary>
        /// Setters here trim their input, so the value must not be null. Getters go through
        /// GetPropertyValue and so return quoted text when the flag is set.
        /// </summary>
        public string AMS_URL
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.url);
            }
            set
            {
                m_AMSInfo.url = value.Trim();
                OnPropertyChanged("AMS_URL");
            }
        }

        /// <summary>
        /// Raw access to the stored password, kept out of XML.
        /// </summary>
        [XmlIgnore]
        public string _Password
        {
            get
            {
                return m_AMSInfo.password;
            }
            set
            {
                m_AMSInfo.password = value;
            }
        }

        /// <summary>
        /// Yields the password only with the flag clear; with it set it returns null, which
        /// XmlSerializer leaves out. The empty setter discards values read back from XML, so the
        /// password changes only through _Password or m_AMSInfo.
        /// </summary>
        public string AMS_Password
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return null;
                }
                else
                {
                    return m_AMSInfo.password;
                }
            }
            set
            {
            }
        }

        public string AMS_Username
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.username);
            }
            set
            {
                m_AMSInfo.username = value.Trim();
                OnPropertyChanged("AMS_Username");
            }
        }

        public string AMS_ProjectName
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.projectName);
            }
            set
            {
                m_AMSInfo.projectName = value.Trim();
                OnPropertyChanged("AMS_ProjectName");
            }
        }

        public string AMS_FolderName
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.folderName);
            }
            set
            {
                m_AMSInfo.folderName = value.Trim();
                OnPropertyChanged("AMS_FolderName");
            }
        }

        /// <summary>
        /// Expands the %user% placeholder: "Models/%user%" becomes "Models/" followed by the login
        /// name after ReplaceNonAlphanumericCharacters with "_". A folder name without the
        /// placeholder is returned unchanged.
        /// </summary>
        [XmlIgnore]
        public string AMS_DefaultFolderName
        {
            get
            {
                return AMS_FolderName.Replace(strFolderNameTemplate, AMSNameValidationRule.ReplaceNonAlphanumericCharacters(Environment.UserName, "_"));
            }
        }

        /// <summary>
        /// Also notifies EnablePushToStreamBase, which depends on this flag; AMS_AutoApprove and
        /// PMMLInfoList do the same.
        /// </summary>
        public bool AMS_CommitForApproval
        {
            get
            {
                return m_AMSInfo.autoCommit;
            }
            set
            {
                m_AMSInfo.autoCommit = value;
                OnPropertyChanged("AMS_CommitForApproval");
                OnPropertyChanged("EnablePushToStreamBase");
            }
        }

        /// <summary>
        /// Unlike the other text setters, the comment setters do not trim, so leading and trailing
        /// spaces are kept.
        /// </summary>
        public string AMS_CheckinComment
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.autoCommitComment);
            }
            set
            {
                m_AMSInfo.autoCommitComment = value;
                OnPropertyChanged("AMS_CheckinComment");
            }
        }

        public bool AMS_AutoApprove
        {
            get
            {
                return m_AMSInfo.autoApprove;
            }
            set
            {
                m_AMSInfo.autoApprove = value;
                OnPropertyChanged("AMS_AutoApprove");
                OnPropertyChanged("EnablePushToStreamBase");
            }
        }
        public string AMS_ReviewComment
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.autoApproveComment);
            }
            set
            {
                m_AMSInfo.autoApproveComment = value;
                OnPropertyChanged("AMS_ReviewComment");
            }
        }

        public bool AMS_PushToStreamBase
        {
            get
            {
                return m_AMSInfo.pushToStreamBase;
            }
            set
            {
                m_AMSInfo.pushToStreamBase = value;
                OnPropertyChanged("AMS_PushToStreamBase");
            }
        }

        public string AMS_StreamBase_ServiceName
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.streamBaseTargetServiceName);
            }
            set
            {
                m_AMSInfo.streamBaseTargetServiceName = value.Trim();
                OnPropertyChanged("AMS_StreamBase_ServiceName");
            }
        }

        public string AMS_StreamBase_Operator
        {
            get
            {
                return GetPropertyValue(m_AMSInfo.streamBaseTargetOperator);
            }
            set
            {
                m_AMSInfo.streamBaseTargetOperator = value.Trim();
                OnPropertyChanged("AMS_StreamBase_Operator");
            }
        }

        /// <summary>
        /// Only replacing the whole list re-notifies EnablePushToStreamBase; adding or removing
        /// items in the existing collection does not.
        /// </summary>
        public ObservableCollection<PMMLInfo> PMMLInfoList
        {
            get
            {
                return m_PMMLInfoList;
            }
            set
            {
                m_PMMLInfoList = value;
                OnPropertyChanged("PMMLInfoList");
                OnPropertyChanged("EnablePushToStreamBase");
            }
        }

        /// <summary>
        /// Flattened form used with the xmlrecordMacro flag. Each model becomes "Publish |
        /// ModelNameInAMS" and entries are joined by " || ", so two models give "True | A || False
        /// | B" in double quotes. An empty list gives just the quotes, and with the flag clear the
        /// result is null.
        /// </summary>
        public string AMS_PMMLModelsInfo
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    string models = "";

                    if (m_PMMLInfoList != null)
                    {
                        // i counts from 1 so the separator follows every entry except the last.
                        int i = 1;
                        foreach (PMMLInfo pmmlinfo in m_PMMLInfoList)
                        {
                            models += string.Format("{0} | {1}", pmmlinfo.Publish, pmmlinfo.ModelNameInAMS) + ((i < m_PMMLInfoList.Count) ? " || " : "");
                            i++;
                        }

                        return string.Format("\"{0}\"", models);
                    }
                }

                return null;
            }
            set
            {
                // Applies values by position onto the existing entries only. Nothing happens
                // unless the list is non-empty and the split yields exactly one part per entry.
                if (value != null && m_PMMLInfoList != null && m_PMMLInfoList.Count > 0)
                {
                    string[] split1 = value.Split(new string[] { " || " }, StringSplitOptions.RemoveEmptyEntries);
                    if (split1 != null && split1.Length == m_PMMLInfoList.Count)
                    {
                        int i = 0;
                        foreach (string modelInfo in split1)
                        {
                            string[] split2 = modelInfo.Split(new string[] { " | " }, StringSplitOptions.RemoveEmptyEntries);
                            // A part with fewer than two pieces is skipped but still advances i,
                            // keeping later parts aligned. Publish becomes true only for the exact
                            // text "True", which bool.ToString produces.
                            if (split2 != null && split2.Length >= 2)
                            {
                                m_PMMLInfoList[i].Publish = (split2[0].Equals("True"));
                                m_PMMLInfoList[i].ModelNameInAMS = split2[1];
                            }
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Push is offered only when commit and auto-approve are both on and exactly one model is
        /// listed.
        /// </summary>
        [XmlIgnore]
        public bool EnablePushToStreamBase
        {
            get 
            {
                return AMS_CommitForApproval && AMS_AutoApprove && PMMLInfoList.Count == 1;
            }
        }

        /// <summary>
        /// These three parse AMS_URL with System.Uri, which throws UriFormatException on malformed
        /// text. The default hint yields port 2185 and scheme "http", and a URL without a port
        /// reports the scheme's default, such as 80.
        /// </summary>
        public string GetHostName()
        {
            return new Uri(AMS_URL).Host;
        }

        public int GetPortNumber()
        {
            return new Uri(AMS_URL).Port;
        }

        public string GetScheme()
        {
            return new Uri(AMS_URL).Scheme;
        }

        /// <summary>
        /// Fills a resource template with the version as {0}, login name {1}, workspace {2},
        /// machine name {3} and local time {4}; the two headers below use the same argument order.
        /// </summary>
        public string AMS_AutoCommitMessageHeader(string strStatVersion, string strWorkspaceName)
        {
            return string.Format(Resource.ID_AMS_COMMITMESSAGEHEADER, strStatVersion, Environment.UserName, strWorkspaceName, Environment.MachineName, DateTime.Now);
        }

        public string AMS_AutoApproveMessageHeader(string strStatVersion, string strWorkspaceName)
        {
            return string.Format(Resource.ID_AMS_APPROVEMESSAGEHEADER, strStatVersion, Environment.UserName, strWorkspaceName, Environment.MachineName, DateTime.Now);
        }

        public string AMS_DeployToStreamBaseMessageHeader(string strStatVersion, string strWorkspaceName)
        {
            return string.Format(Resource.ID_AMS_DEPLOYTOSBMESSAGEHEADER, strStatVersion, Environment.UserName, strWorkspaceName, Environment.MachineName, DateTime.Now);
        }

        /// <summary>
        /// With the flag set, returns the value in double quotes, so abc becomes "abc" and null
        /// becomes two quotes; otherwise returns it unchanged.
        /// </summary>
        public string GetPropertyValue(string val)
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return string.Format("\"{0}\"", val);
            }

            return val;
        }

        /// <summary>
        /// Looks only at models with Publish set and reports true if any ModelNameInAMS occurs more
        /// than once, compared case-sensitively. Published A and A give true, while A published and
        /// A unpublished give false.
        /// </summary>
        public bool PublishedModelsHaveSameNames()
        {
            List<string> modelnamesinAMS = new List<string>();
            foreach (PMMLInfo modelinfo in m_PMMLInfoList)
            {
                if (modelinfo.Publish)
                {
                    modelnamesinAMS.Add(modelinfo.ModelNameInAMS);
                }
            }

            if (modelnamesinAMS.GroupBy(n => n).Any(c => c.Count() > 1))
            {
                return true;
            }

            return false;
        }
    }
}
