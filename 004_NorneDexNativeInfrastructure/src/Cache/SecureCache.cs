using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorneDex.Native.Domain.Cache;

namespace NorneDex.Native.Infrastructure.Cache
{
    /// <summary>
    /// Keys with bytes or objects in the encrypted cache database. Objects are kept as JSON of a
    /// <see cref="CacheObjectWrapper{T}"/> under their type's name; the connections come from a pool. While anyone holds
    /// the object of a key, every read of that key gives the same object, so two callers that each change it and write
    /// it back keep both changes.
    /// </summary>
    internal class SecureCache : ISecureCache
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            // A value kept under a base type (a resource of a cache entry) reads back as the type it was.
            TypeNameHandling = TypeNameHandling.Auto,
        };

        private readonly Func<Task<CacheConnection>> _openConnection;
        private readonly ConcurrentQueue<SQLite.SQLiteConnection> _pool = new ConcurrentQueue<SQLite.SQLiteConnection>();
        private readonly Dictionary<string, WeakReference<object>> _heldObjects = new Dictionary<string, WeakReference<object>>();

        public SecureCache(Func<Task<CacheConnection>> openConnection)
        {
            _openConnection = openConnection ?? throw new ArgumentNullException(nameof(openConnection));
        }

        public Task<byte[]> Get(string key)
        {
            return RunAsync(connection => connection.Find<CacheElement>(key)?.Value);
        }

        public Task<T> GetObject<T>(string key)
        {
            return RunAsync(connection => Held(key, () => Deserialize<T>(connection.Find<CacheElement>(key))));
        }

        public Task<T> GetOrCreateObject<T>(string key, Func<T> create)
        {
            return RunAsync(connection => Held(key, () =>
            {
                var element = connection.Find<CacheElement>(key);
                return element != null ? Deserialize<T>(element) : create();
            }));
        }

        public Task<IEnumerable<string>> GetAllKeys()
        {
            return RunAsync(connection => (IEnumerable<string>)connection.Table<CacheElement>().Select(x => x.Key).ToList());
        }

        public Task<IEnumerable<KeyValuePair<string, T>>> GetAllObjects<T>()
        {
            var typeName = typeof(T).FullName;
            return RunAsync(connection =>
            {
                // Read in the same step as the objects are held, so no entry read before a change is held after it.
                lock (_heldObjects)
                {
                    return (IEnumerable<KeyValuePair<string, T>>)connection.Table<CacheElement>()
                        .Where(x => x.TypeName == typeName)
                        .ToList()
                        .Select(x => new KeyValuePair<string, T>(x.Key, Held(x.Key, () => Deserialize<T>(x))))
                        .ToList();
                }
            });
        }

        public Task Insert(string key, byte[] data)
        {
            return RunAsync(connection => Change(new[] { key }, () => connection.InsertOrReplace(CreateElement(key, null, data))));
        }

        public Task InsertObject<T>(string key, T value)
        {
            return RunAsync(connection => Change(new[] { key }, () =>
            {
                // Written as it is when the write runs, so of two writes of the same object the later one has both changes.
                connection.InsertOrReplace(CreateElement(key, typeof(T).FullName,
                    Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new CacheObjectWrapper<T> { Value = value }, SerializerSettings))));
                _heldObjects[key] = new WeakReference<object>(value);
            }));
        }

        public Task Invalidate(string key)
        {
            return RunAsync(connection => Change(new[] { key }, () => connection.Delete<CacheElement>(key)));
        }

        public Task Invalidate(IEnumerable<string> keys)
        {
            var list = keys.ToList();
            return RunAsync(connection => Change(list, () => connection.RunInTransaction(() => list.ForEach(key => connection.Delete<CacheElement>(key)))));
        }

        /// <summary>
        /// The object of the key that someone still holds, else the one loaded, which is then held for the key.
        /// </summary>
        private T Held<T>(string key, Func<T> load)
        {
            lock (_heldObjects)
            {
                if (_heldObjects.TryGetValue(key, out var reference) && reference.TryGetTarget(out var held) && held is T heldObject)
                {
                    return heldObject;
                }

                var value = load();
                if (value != null)
                {
                    _heldObjects[key] = new WeakReference<object>(value);
                }

                return value;
            }
        }

        /// <summary>
        /// Changes the stored keys and lets go of the objects held for them in one step, so no reader holds on to an
        /// object of a key that has changed since.
        /// </summary>
        private void Change(IReadOnlyCollection<string> keys, Action change)
        {
            lock (_heldObjects)
            {
                foreach (var key in keys)
                {
                    _heldObjects.Remove(key);
                }

                change();
            }
        }

        private static CacheElement CreateElement(string key, string typeName, byte[] value)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            return new CacheElement
            {
                Key = key,
                TypeName = typeName,
                Value = value,
                CreatedAt = DateTimeOffset.UtcNow,
                Expiration = DateTimeOffset.MaxValue,
            };
        }

        private static T Deserialize<T>(CacheElement element)
        {
            return element?.Value == null
                ? default
                : JsonConvert.DeserializeObject<CacheObjectWrapper<T>>(Encoding.UTF8.GetString(element.Value), SerializerSettings).Value;
        }

        private Task RunAsync(Action<SQLite.SQLiteConnection> action)
        {
            return RunAsync<object>(connection =>
            {
                action(connection);
                return null;
            });
        }

        /// <summary>
        /// Runs the work on a pooled connection off the calling thread; a connection is opened when the pool is empty.
        /// </summary>
        private async Task<TResult> RunAsync<TResult>(Func<SQLite.SQLiteConnection, TResult> work)
        {
            if (!_pool.TryDequeue(out var connection))
            {
                connection = await _openConnection().ConfigureAwait(false);
            }

            using (var pooled = new CachePoolConnection(connection, _pool))
            {
                return await Task.Run(() => work(pooled.Connection)).ConfigureAwait(false);
            }
        }
    }
}
