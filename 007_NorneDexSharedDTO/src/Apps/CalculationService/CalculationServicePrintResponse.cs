namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Answer of the calculation service's print call.
    /// </summary>
    public class CalculationServicePrintResponse
    {
    }
}
