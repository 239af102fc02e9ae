/*
 * Every public static property of both service locators must be non-null once the host has
 * started, so a missing registration shows up here by its property name.
 */
using System.Linq;
using System.Reflection;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Services
{
    public class ServiceLocatorTests
    {
        [Fact]
        public void EveryServiceTheAppAsksForResolves()
        {
            // Reading AppHost.Current sets up the host and its service registrations.
            _ = AppHost.Current;

            var unresolved = typeof(ServiceLocatorCore).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Concat(typeof(NorneDex.Native.Application.ServiceLocator).GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Where(x => x.GetValue(null) == null)
                .Select(x => x.Name);

            // Lists the names of unresolved properties, so a failure shows which service is
            // missing.
            Assert.Empty(unresolved);
        }
    }
}
