using privaro.Constants;
using privaro.Repository;
using Xunit;

namespace privaro.Tests
{
    public class LorbeVioRepoTests
    {
        [Fact]
        public void AnalyticsConfig_IsReadFromTheEnvironmentsSection()
        {
            var config = LorbeVioRepo.SharedInstance.GetAnalyticsConfig(Constant.AppEnvironment.PROD);

            Assert.Equal("privaro", config.AppName);
            Assert.False(string.IsNullOrEmpty(config.APIKey));
            Assert.StartsWith("http://127.0.0.1", config.AppServiceURL);
        }

        [Fact]
        public void AnalyticsConfig_WithoutASectionKeepsEmptyDefaults()
        {
            var config = LorbeVioRepo.SharedInstance.GetAnalyticsConfig((Constant.AppEnvironment)99);

            Assert.Equal(string.Empty, config.AppName);
            Assert.Equal(string.Empty, config.APIKey);
            Assert.Equal(string.Empty, config.AppServiceURL);
        }
    }
}
