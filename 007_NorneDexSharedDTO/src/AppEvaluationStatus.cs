using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Tells the client whether the app may open now or has to wait because it is in evaluation
    /// mode.
    /// </summary>
    public class AppEvaluationStatus
    {
        /// <summary>
        /// The branding associated to the containing App [Optional].
        /// </summary>
        public Branding Branding { get; set; }

        /// <summary>
        /// Flag if opening the App is not possible, because we are in evaluation mode.
        /// </summary>
        public bool IsEvaluation { get; set; }

        /// <summary>
        /// Delay until the next request for evaluationMode if IsEvaluation is true.
        /// </summary>
        public int Delay { get; set; }

        public string Message { get; set; }
    }
}
