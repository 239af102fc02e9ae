using System;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Like <see cref="ArgumentNullException"/>, but with a description of the type of the argument.
    /// Useful when the type name is not enough to identify the argument (i.e. the meaning of that instance).
    /// </summary>
    public class TypedArgumentNullException : ArgumentNullException
    {
        /// <summary>
        /// May be null when the caller passes null for the type; nothing here enforces a value.
        /// </summary>
        public Type TypeOfArgument { get; }

        public TypedArgumentNullException(string paramName, string message, Type type)
            : base(paramName, message)
        {
            TypeOfArgument = type;
        }

        public TypedArgumentNullException(string paramName, Type type)
            : this(paramName, null, type)
        {

        }

        /// <summary>
        /// Allows "var (t) = ex;" style deconstruction to get just the argument type.
        /// </summary>
        public void Deconstruct(out Type typeOfArgument)
        {
            typeOfArgument = TypeOfArgument;
        }
    }

    /// <summary>
    /// A variant of <see cref="TypedArgumentNullException"/> which does not require an explicit type in the constructor.
    /// </summary>
    public class TypedArgumentNullException<T> : TypedArgumentNullException
    {
        /// <summary>
        /// The type is fixed by T, so for example TypedArgumentNullException&lt;string&gt; always
        /// reports typeof(string).
        /// </summary>
        public TypedArgumentNullException(string paramName, string message)
            : base(paramName, message, typeof(T))
        {

        }

        public TypedArgumentNullException(string paramName)
            : base(paramName, typeof(T))
        {

        }
    }
}
