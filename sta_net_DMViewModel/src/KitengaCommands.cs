/*
 * Builds XML command strings for a cluster service by filling fixed templates with string.Format.
 * Each public static method pairs with one template field and returns a whole Command element that
 * names a group (admin, run or dfs), a command and an args list. No method changes the template
 * fields, so the methods can be called in any order and give the same text for the same arguments.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// XML command templates for the cluster service; arguments are inserted by string.Format with
    /// XML escaping, except in RunModel and CompileStatistica, where a value holding '&lt;' or
    /// '&amp;' alters the command.
    /// </summary>
    public class KitengaCommands
    {
        /// <summary>
        /// Placeholders 0 and 1 take the escaped user and password.
        /// </summary>
        static string strLogin = @"<Command><group>admin</group><command>Login</command><args><string>{0}</string><string>{1}</string></args></Command>";
        /// <summary>
        /// Has no placeholders and an empty args element, so Logout returns it unformatted.
        /// </summary>
        static string strLogout = @"<Command><group>admin</group><command>Logout</command><args></args></Command>";
        /// <summary>
        /// 0 user, 1 cluster, 2 model name.
        /// </summary>
        static string strModelRunStatus = @"<Command><group>run</group><command>ModelRunStatus</command><args><string>{0}</string><string>{1}</string><string>{2}</string></args></Command>";
        /// <summary>
        /// 0 user, 1 path, 2 cluster; the ListFiles method passes its arguments in that order.
        /// </summary>
        static string strListFiles = @"<Command><group>dfs</group><command>ListFiles</command><args><string>{0}</string><string>{1}</string><string>{2}</string></args></Command>";
        /// <summary>
        /// 0 user, 1 cluster, 2 path.
        /// </summary>
        static string strDelete = @"<Command><group>dfs</group><command>Delete</command><args><string>{0}</string><string>{1}</string><string>{2}</string></args></Command>";
        static string strListModels = @"<Command><group>run</group><command>ListModels</command><args><string>{0}</string><string>{1}</string></args></Command>";  // 0 username, 1 cluster
        /// <summary>
        /// Placeholder 2 has no string element around it, so the caller's text supplies its own
        /// elements after user and cluster.
        /// </summary>
        static string strRunModel = @"<Command><group>run</group><command>RunModel</command><args><string>{0}</string><string>{1}</string>{2}</args></Command>";  //0 user, 1 cluster, 2 Model
        static string strKillModel = @"<Command><group>run</group><command>KillModel</command><args><string>{0}</string><string>{1}</string><string>{2}</string></args></Command>";  //0 user, 1 cluster, 2 number
        static string strListClusters = @"<Command><group>dfs</group><command>ListClusters</command><args><string>{0}</string></args></Command>"; //0 user
        /// <summary>
        /// The first and third arguments are fixed as admin and Analysis; 0 is the node name, 1 the
        /// overwrite text, 2 the deployment code.
        /// </summary>
        static string strCompileStatistica = @"<Command><group>admin</group><command>CompileStatistica</command><args><string>admin</string><string>{0}</string><string>Analysis</string><string>{1}</string><string><![CDATA[ {2} ]]></string></args></Command>";
        
        public static string Login(string pUser, string pPass)
        {
            // SecurityElement.Escape turns the characters < > " ' and & into entity references, so
            // a user of a&b is sent as <string>a&amp;b</string>.
            return string.Format(strLogin, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pPass));
        }

        public static string Logout()
        {
            // Returns the template itself, since it holds no braces that string.Format would need
            // to fill.
            return strLogout;
        }

        public static string ModelRunStatus(string pUser, string pClusterName, string pModelName)
        {
            // Each of the three values is escaped separately before filling placeholders 0 to 2.
            return string.Format(strModelRunStatus, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pClusterName), System.Security.SecurityElement.Escape(pModelName));
        }

        /// <summary>
        /// Argument order differs from Delete: here path comes before cluster, there cluster comes
        /// first.
        /// </summary>
        public static string ListFiles(string pUser, string pPath, string pClustername)
        {
            return string.Format(strListFiles, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pPath), System.Security.SecurityElement.Escape(pClustername));
        }

        public static string Delete(string pUser, string pClusterName, string pPath)
        {
            // Cluster goes into slot 1 and path into slot 2, matching the Delete template.
            return string.Format(strDelete, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pClusterName), System.Security.SecurityElement.Escape(pPath));
        }

        public static string ListModels(string pUser, string pClusterName)
        {
            return string.Format(strListModels, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pClusterName));
        }

        public static string RunModel(string pUser, string pClusterName, string pModelInfo)
        {
            // The model argument is inserted raw, so the caller must supply well-formed XML for
            // the args list.
            return string.Format(strRunModel, pUser, pClusterName, pModelInfo);
        }

        public static string KillModel(string pUser, string pClusterName, string pModelNumber)
        {
            // The model number arrives as a string and is escaped like the other values, not
            // parsed.
            return string.Format(strKillModel, System.Security.SecurityElement.Escape(pUser), System.Security.SecurityElement.Escape(pClusterName), System.Security.SecurityElement.Escape(pModelNumber));
        }

        public static string ListClusters(string pUser)
        {
            // Only the user goes into this command.
            return string.Format(strListClusters, System.Security.SecurityElement.Escape(pUser));
        }

        public static string CompileStatistica(string ProcessingNodeName, bool OverwriteFlag, string DeploymentCode)
        {
            // The deployment code sits in a CDATA section padded by spaces; code containing "]]>"
            // ends it early.
            return string.Format(strCompileStatistica, ProcessingNodeName, (OverwriteFlag ? @"true" : @"false"), DeploymentCode);
        }
    }
}
