namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Body of the calculation service's list range call.
    /// </summary>
    public class CalculationServiceListRangeRequest
    {
    }
}
