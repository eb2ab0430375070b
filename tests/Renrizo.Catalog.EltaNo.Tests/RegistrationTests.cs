/*
 * The catalog's registration with the host: ZALVEROCatalogInfo's resources and the catalog it
 * creates.
 */
namespace Renrizo.Catalog.EltaNo.Tests
{
    using Renrizo.Catalog.Framework.Host;
    using Xunit;

    public class RegistrationTests
    {
        [Fact]
        public void CatalogInfoGivesResourcesAndCatalogThatRequiresPriceCheck()
        {
            // Only the parameterless constructor is used, and the resources below are read from
            // that instance before any catalog is made.
            var info = new ZALVEROCatalogInfo();

            Assert.Equal("ZALVERO ", info.DisplayName);
            Assert.Equal("ZALVERO v1.0.0.5", info.Description);
            Assert.Equal(16, info.ImageUp.Width);
            Assert.Equal(16, info.ImageDown.Height);
            // GetCatalog gets freshly constructed Vendor, Vehicle and HostData objects, so both
            // price-check flags are checked on a catalog built with nothing set.
            var catalog = info.GetCatalog(new Vendor(), new Vehicle(), new HostData());
            Assert.True(catalog.SupportsPriceCheck);
            Assert.True(catalog.RequiresPriceCheck);
        }
    }
}
