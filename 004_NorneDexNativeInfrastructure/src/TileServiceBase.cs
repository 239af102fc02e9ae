/*
 * Base tile service in which only IsSupported is required; checking, creating and deleting tiles
 * throw NotSupportedException unless a platform subclass overrides them.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Infrastructure
{
    public abstract class TileServiceBase : ITileService
    {
        public abstract bool IsSupported { get; }

        public virtual bool TileExists(AppPublic app)
        {
            throw new NotSupportedException();
        }
        public virtual Task CreateTileAsync(AppPublic app)
        {
            throw new NotSupportedException();
        }

        public virtual Task DeleteTileAsync(AppPublic app)
        {
            throw new NotSupportedException();
        }
    }
}
