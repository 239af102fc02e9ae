using cyrolin.Core.Controls;
using Xamarin.Forms.Maps;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// The map of the form elements and dialogs, which can show one address.
    /// </summary>
    public class BasicMap : MapExt
    {
        /// <summary>
        /// Shows a pin with the label at the position, in the middle of the visible region.
        /// </summary>
        public void SetAddress(Position position, string label)
        {
            Pins.Clear();
            Pins.Add(new Pin
            {
                Type = PinType.Place,
                Position = position,
                Label = label ?? string.Empty,
                Address = string.Empty,
            });
            MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(1)));
        }
    }
}
