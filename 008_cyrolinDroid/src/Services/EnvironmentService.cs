/*
 * Supplies the shared code with its build flags; this build always returns a new list holding only
 * the welcome-screen flag.
 */
using System.Collections.Generic;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class EnvironmentService : EnvironmentServiceBase
    {
        protected override IReadOnlyList<string> GetBuildFlags()
        {
            var flags = new List<string>();

            flags.Add("FLAG_ENABLE_WELCOME_SCREEN");

            return flags;
        }
    }
}
