namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Answer of the calculation service's lists call.
    /// </summary>
    public class CalculationServiceListResponse
    {
    }
}
