using System;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class ContainerTests
    {
        /// <summary>Implemented only here, in the tests, which are no part of the product.</summary>
        public interface ITestOnlyService
        {
        }

        public class TestOnlyService : ITestOnlyService
        {
        }

        [Fact]
        public void ResolvesTheProductsImplementationOnceAndTheAndroidHeadsFirst()
        {
            _ = AppHost.Current;

            var settings = ServiceLocatorCore.SettingsService;
            Assert.Equal("NorneDex.Native.Infrastructure", settings.GetType().Assembly.GetName().Name);
            Assert.Same(settings, ServiceLocatorCore.SettingsService);
            // 009 holds a cross-platform display metrics service too; on Android the head's own one is taken.
            Assert.Equal("cyrolin.Droid", ServiceLocatorCore.DisplayMetricsService.GetType().Assembly.GetName().Name);
        }

        [Fact]
        public void DoesNotResolveToATestsClass()
        {
            _ = AppHost.Current;

            Assert.Throws<InvalidOperationException>(() => IoC.Resolve<ITestOnlyService>());
        }
    }
}
