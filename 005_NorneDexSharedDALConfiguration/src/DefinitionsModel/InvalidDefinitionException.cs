/*
 * Defines a message-only exception that supports binary serialization through the Serializable
 * attribute and a protected deserialization constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace NorneDex.Shared.DAL.Configuration.DefinitionsModel
{
    [Serializable]
    public class InvalidDefinitionException : Exception
    {
        public InvalidDefinitionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Deserialization path: the base Exception constructor restores the message and other
        /// standard fields from the serialized data.
        /// </summary>
        protected InvalidDefinitionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
