namespace Analytics.Events.FVC
{
    /// <summary>
    /// What kind of media an added file is.
    /// </summary>
    public enum AddedItemType
    {
        Video,
        Audio,
        Photo,
        Dvd,
        Url
    }
}
