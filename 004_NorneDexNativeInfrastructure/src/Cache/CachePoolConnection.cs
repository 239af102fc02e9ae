using System;
using System.Collections.Concurrent;
using SQLite;

namespace NorneDex.Native.Infrastructure.Cache
{
    /// <summary>
    /// Connection to store poolcached data.
    /// </summary>
    internal class CachePoolConnection : IDisposable
    {
        /// <summary>
        /// Shared queue of idle connections that this wrapper returns its connection to.
        /// </summary>
        private readonly ConcurrentQueue<SQLiteConnection> _pool;

        private bool _disposed;

        /// <summary>
        /// Gets the underlying connection.
        /// </summary>
        public SQLiteConnection Connection { get; }

        /// <summary>
        /// Creates a new instance of the <see cref="CachePoolConnection"/> class.
        /// </summary>
        /// <param name="connection">Connection instance to the database.</param>
        /// <param name="pool">Reference to the underlying pool.</param>
        public CachePoolConnection(SQLiteConnection connection, ConcurrentQueue<SQLiteConnection> pool)
        {
            this.Connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this._pool = pool ?? throw new ArgumentNullException(nameof(pool));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if (this._disposed)
            {
                return;
            }

            this._pool.Enqueue(this.Connection);

            this._disposed = true;
        }
    }
}
