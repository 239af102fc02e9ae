namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// A point on the earth in degrees.
    /// </summary>
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
