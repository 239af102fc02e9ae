namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// Layout of the cards of a card list.
    /// </summary>
    public enum CardListTemplate
    {
        Simple,
        Horizontal,
        HorizontalPriorityOrders,
        HeroImage,
        BackgroundImage
    }
}
