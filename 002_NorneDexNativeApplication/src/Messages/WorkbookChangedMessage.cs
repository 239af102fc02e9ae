using System.Threading;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Sent when the workbook of App has been recalculated; work started for it stops when
    /// CancellationToken is cancelled.
    /// </summary>
    public class WorkbookChangedMessage
    {
        public IApplication App { get; }

        public CancellationToken CancellationToken { get; }

        public WorkbookChangedMessage(IApplication app, CancellationToken cancellationToken)
        {
            App = app;
            CancellationToken = cancellationToken;
        }
    }
}
