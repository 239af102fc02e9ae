/*
 * Declares a serializable exception whose constructors pass their arguments straight to the base
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Exceptions
{
    [Serializable]
    public class SetCellValueException : Exception
    {
        public SetCellValueException(string message) : base(message) { }
        public SetCellValueException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Rebuilds the exception from serialized data, so the [Serializable] type can be
        /// deserialized.
        /// </summary>
        protected SetCellValueException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
