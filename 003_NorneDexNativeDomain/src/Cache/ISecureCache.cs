/*
 * Declares asynchronous storage by string key, holding either raw bytes or typed objects;
 * GetOrCreateObject takes a factory for a key without an entry, the GetAll calls enumerate
 * entries, and Invalidate removes one key or several.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Cache
{
    /// <summary>
    /// Keys with bytes or objects, kept encrypted on the device.
    /// </summary>
    public interface ISecureCache
    {
        Task<byte[]> Get(string key);

        Task<T> GetObject<T>(string key);

        Task<T> GetOrCreateObject<T>(string key, Func<T> create);

        Task<IEnumerable<string>> GetAllKeys();

        Task<IEnumerable<KeyValuePair<string, T>>> GetAllObjects<T>();

        Task Insert(string key, byte[] data);

        Task InsertObject<T>(string key, T value);

        Task Invalidate(string key);

        Task Invalidate(IEnumerable<string> keys);
    }
}
