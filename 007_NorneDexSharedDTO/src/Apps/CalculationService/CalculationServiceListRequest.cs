namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Body of the calculation service's lists call.
    /// </summary>
    public class CalculationServiceListRequest
    {
    }
}
