namespace NorneDex.Shared.DTO.Apps.CalculationService
{
    /// <summary>
    /// Body of the calculation service's print call.
    /// </summary>
    public class CalculationServicePrintRequest
    {
    }
}
