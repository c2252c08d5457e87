/*
 * Checks across three flag combinations that AppInfo.IsFull is true when IsTrial and IsLight are
 * both false, and false when either one alone is set.
 */
using Framework.Common;
using Xunit;

namespace Framework.Tests
{
    public class AppInfoTests
    {
        [Theory]
        [InlineData( false, false, true )]
        [InlineData( true, false, false )]
        [InlineData( false, true, false )]
        public void IsFullOnlyWhenNeitherTrialNorLight( bool a_IsTrial, bool a_IsLight, bool a_IsFull )
        {
            AppInfo.IsTrial = a_IsTrial;
            AppInfo.IsLight = a_IsLight;

            Assert.Equal( a_IsFull, AppInfo.IsFull );
        }
    }
}
