/*
 * Wraps a length in meters. Kilometers divides by 1000 and FromKilometers multiplies, so 2.5 km
 * and 2500 m are the same value.
 */
namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// A length on the earth's surface.
    /// </summary>
    public struct Distance
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public double Kilometers => Meters / 1000;

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers * 1000);
        }
    }
}
