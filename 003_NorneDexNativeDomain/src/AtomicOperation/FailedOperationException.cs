/*
 * Exception that records the name of the operation that failed, along with a message and an
 * optional inner exception.
 */
namespace NorneDex.Native.Domain.AtomicOperation
{
  using System;

  public class FailedOperationException: Exception
  {
    public string Operation { get; }

    public FailedOperationException(string operation, string message)
      : this(operation, message, null)
    {
    }

    public FailedOperationException(string operation, string message, Exception innerException)
      : base(message, innerException)
    {
      // This check runs after the base constructor. A null, empty or whitespace name throws
      // ArgumentNullException, so Operation is never blank.
      if (string.IsNullOrWhiteSpace(operation))
      {
        throw new ArgumentNullException(nameof(operation));
      }

      Operation = operation;
    }
  }
}
