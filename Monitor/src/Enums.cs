namespace Monitor
{
    /// <summary>
    /// What the wizard does: create a new monitor (the Add of the attach page) or modify an existing
    /// one with the analysis.
    /// </summary>
    internal enum Action
    {
        Unknown = 0,
        Create = 1,
        Modify = 2,
        Add = Create,
    }

    /// <summary>The pages of the wizard.</summary>
    internal enum PanelName
    {
        Unknown = 0,
        StartSelection,
        SelectProfile,
        AddCreateMonitor,
        UserAndGroup,
        AttachMonitor,
        ModifyMonitor,
    }

    /// <summary>
    /// The tree CreateProfileMonitorTree builds: the profiles of each folder (DeleteMonitor, the
    /// profile page's tree) or the monitors of each folder. The values are the object types of the
    /// Database Manager's selection that SetSelection passes on (profile 2, monitor 4).
    /// </summary>
    internal enum TreeType
    {
        DeleteMonitor = 2,
        Profile = DeleteMonitor,
        Monitor = 4,
        PasteData = Monitor,
    }

    /// <summary>The Database Manager's object types, as TreeType numbers them.</summary>
    internal enum TreeFolderType
    {
        Profile = TreeType.Profile,
        DataMining = TreeType.PasteData,
    }

    /// <summary>What FindTreeNode matches a leaf by.</summary>
    internal enum TreeSearchFor
    {
        Default = 0,
        SearchProfileInMonitorTree,
        SearchMonitorInTree,
    }
}
