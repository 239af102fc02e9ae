namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Answer of the calculation service's cells call.
    /// </summary>
    public class CalculationServiceCellsResponse
    {
    }
}
