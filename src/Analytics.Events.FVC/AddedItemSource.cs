namespace Analytics.Events.FVC
{
    /// <summary>
    /// Where an added file came from.
    /// </summary>
    public enum AddedItemSource
    {
        Toolbar,
        MainWindowButtons,
        DragAndDrop,
        Clipboard,
        CommandLine,
        FileAssociation,
        ContextMenu
    }
}
