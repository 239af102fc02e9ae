namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Answer of the calculation service's list range call.
    /// </summary>
    public class CalculationServiceListRangeResponse
    {
    }
}
