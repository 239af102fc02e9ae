/*
 * Holds everything one card needs to render: the source row, its texts, colours, padding, category
 * strip width and image sizing. All of it is fixed in the constructor and exposed as get-only
 * properties, with UseRoundImage the single value that can change later and notify the view
 * through SetProperty.
 */
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// One card of a card list. The texts are taken by position: the priority is the card's title,
    /// the description and the status are its two info lines.
    /// </summary>
    public class CardListItemViewModel : BaseViewModel
    {
        private bool _useRoundImage;

        /// <summary>
        /// The row the card was built from, kept whole beside the texts taken out of it.
        /// </summary>
        public RowResultItem2 Row { get; }

        public string Priority { get; }

        public string Description { get; }

        public string Status { get; }

        public string Location { get; }

        /// <summary>
        /// Passed in separately rather than derived from Location, so it can be false while
        /// Location holds text, or true while it is empty.
        /// </summary>
        public bool HasLocation { get; }

        public string Title => Priority;

        public string Info1 => Description;

        public string Info2 => Status;

        /// <summary>
        /// Cards of this list show no image of their own.
        /// </summary>
        public string Image => null;

        /// <summary>
        /// Always false, because Image always returns null.
        /// </summary>
        public bool IsImageAvailable => Image != null;

        public ElementColor CardColor { get; }

        public ElementThickness CardPadding { get; }

        public ElementColor CategoryColor { get; }

        public double CategoryWidth { get; }

        public ImageAspect ImageFillMode { get; }

        public double ImageWidth { get; }

        public double ImageHeight { get; }

        public ElementColor TitleTextColor { get; }

        public ElementColor InfoTextColor { get; }

        /// <summary>
        /// The only mutable property; changing it raises a change notification so a bound view can
        /// switch the image shape.
        /// </summary>
        public bool UseRoundImage
        {
            get => _useRoundImage;
            set => SetProperty(ref _useRoundImage, value);
        }

        /// <summary>
        /// Parameter order differs from property order: location sits between categoryColor and
        /// imageFillMode and hasLocation comes last, so a positional call that swaps two of the
        /// adjacent doubles compiles but misplaces the sizes.
        /// </summary>
        public CardListItemViewModel(
            RowResultItem2 row,
            string priority,
            string description,
            string status,
            ElementColor cardColor,
            ElementThickness cardPadding,
            ElementColor categoryColor,
            string location,
            ImageAspect imageFillMode,
            double categoryWidth,
            double imageWidth,
            double imageHeight,
            ElementColor titleTextColor,
            ElementColor infoTextColor,
            bool hasLocation)
        {
            Row = row;
            Priority = priority;
            Description = description;
            Status = status;
            CardColor = cardColor;
            CardPadding = cardPadding;
            CategoryColor = categoryColor;
            Location = location;
            ImageFillMode = imageFillMode;
            CategoryWidth = categoryWidth;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
            TitleTextColor = titleTextColor;
            InfoTextColor = infoTextColor;
            HasLocation = hasLocation;
        }
    }
}
