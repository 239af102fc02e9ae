namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Body of the calculation service's cells call.
    /// </summary>
    public class CalculationServiceCellsRequest
    {
    }
}
