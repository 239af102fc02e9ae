/*
 * Reports that tiles are not supported on this platform.
 */
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
	class TileService : TileServiceBase
	{
		public override bool IsSupported => false;
	}
}
