namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Converts between the positions of the lists and the positions of the map views.
    /// </summary>
    public static class PositionExtensions
    {
        public static Xamarin.Forms.Maps.Position ToFormsPosition(this NorneDex.Shared.DAL.Configuration.Position position)
        {
            return new Xamarin.Forms.Maps.Position(position.Latitude, position.Longitude);
        }

        public static NorneDex.Shared.DAL.Configuration.Position ToALTENORPosition(this Xamarin.Forms.Maps.Position position)
        {
            return new NorneDex.Shared.DAL.Configuration.Position(position.Latitude, position.Longitude);
        }
    }
}
