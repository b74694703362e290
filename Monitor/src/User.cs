namespace Monitor
{
    /// <summary>
    /// A user or group picked on the user and group page: it goes into the new monitor's access
    /// list, with edit rights when checked.
    /// </summary>
    internal class User
    {
        internal int m_ID = -1;
        internal string m_Name = "";
        internal TalreRix.SPC_UserType m_Type = TalreRix.SPC_UserType.etUser;
        internal bool m_IsChecked;

        internal User(int id, string name, TalreRix.SPC_UserType type)
        {
            m_ID = id;
            m_Name = name;
            m_Type = type;
        }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
