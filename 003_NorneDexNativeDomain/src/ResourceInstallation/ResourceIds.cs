namespace NorneDex.Native.Domain.ResourceInstallation
{
    /// <summary>
    /// The ids of the built-in collections, by what the user sees of them.
    /// </summary>
    public static class ResourceIds
    {
        /// <summary>
        /// The collections that no resource on the server stands for.
        /// </summary>
        public static class Other
        {
            public const string Favorites = CollectionInstaller.FavoritesId;
            public const string History = CollectionInstaller.RecentsId;
            public const string AllApps = CollectionInstaller.MyResourcesId;
            public const string Hubs = CollectionInstaller.MyHubsId;
            public const string TeamHubs = CollectionInstaller.TeamHubsId;
        }
    }
}
