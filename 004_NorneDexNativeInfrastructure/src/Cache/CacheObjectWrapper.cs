/*
 * Generic holder with one settable Value property of type T.
 */
namespace NorneDex.Native.Infrastructure.Cache
{
    internal class CacheObjectWrapper<T>
    {
        public T Value { get; set; }
    }
}
