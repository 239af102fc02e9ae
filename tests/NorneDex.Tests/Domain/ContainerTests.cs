using System;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets;
using Xunit;

namespace NorneDex.Tests.Domain
{
    [Collection(nameof(ContainerTests))]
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
        public void ResolvesTheProductsImplementationOnce()
        {
            IoC.Init(Platform.Android);

            var first = IoC.Resolve<IWorkbookService>();

            Assert.IsType<XlsFileWorkbookService>(first);
            Assert.Same(first, IoC.Resolve<IWorkbookService>());
        }

        [Fact]
        public void DoesNotResolveToATestsClass()
        {
            IoC.Init(Platform.Android);

            Assert.Throws<InvalidOperationException>(() => IoC.Resolve<ITestOnlyService>());
        }
    }
}
