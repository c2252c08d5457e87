/*
 * Runs AppSettings against a real settings file under a temporary HOME. Each test gets a new
 * instance, whose constructor deletes the file and clears the cached list. Calling Restart between
 * writing and reading makes later reads come from the file rather than from memory.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Settings kept in settings.xml under a temporary HOME, read back after a restart.
    /// </summary>
    public class AppSettingsTests
    {
        private static readonly string s_SettingsFile;

        static AppSettingsTests()
        {
            // Before AppSettings is first touched, since it reads the Personal folder once.
            string Home = Path.Combine( Path.GetTempPath(), "framework-tests-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( Home, "Documents" ) );
            Environment.SetEnvironmentVariable( "HOME", Home );
            s_SettingsFile = Path.Combine( Home, "Documents", "settings.xml" );
        }

        public AppSettingsTests()
        {
            // File.Delete does not throw when the file is absent, as it is before the first test.
            File.Delete( s_SettingsFile );
            Restart();
        }

        /// <summary>
        /// Drops the cached list, as a new run of the program would start without it.
        /// </summary>
        private static void Restart()
        {
            // If the private field is renamed, GetField returns null and this line throws a
            // NullReferenceException.
            typeof( AppSettings ).GetField( "s_SettingItemList", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, null );
        }

        [Fact]
        public void SetValuesReadBackAfterRestartAndMissingKeyIsNotSaved()
        {
            AppSettings.Set( "Name", "Alice" );
            AppSettings.Set( "Flag", true );
            AppSettings.Set( "Count", 7L );
            AppSettings.Set( "Ratio", 0.5 );
            // Each value below must survive saving and loading with its type intact.
            Restart();

            Assert.Equal( "Alice", AppSettings.GetOrDefault<string>( "Name" ) );
            Assert.True( AppSettings.GetOrDefault<bool>( "Flag" ) );
            Assert.Equal( 7L, AppSettings.GetOrDefault<long>( "Count" ) );
            Assert.Equal( 0.5, AppSettings.GetOrDefault<double>( "Ratio" ) );
            Assert.Null( AppSettings.GetOrDefault<string>( "Missing" ) );
            Assert.DoesNotContain( "Missing", File.ReadAllText( s_SettingsFile ) );
        }

        [Fact]
        public void GetOrSetDefaultSavesDefaultOnceThenReturnsStoredValue()
        {
            Assert.Equal( 5L, AppSettings.GetOrSetDefault( "Runs", 5L ) );
            Restart();

            // The 9 is ignored because the 5 saved by the first call is read back.
            Assert.Equal( 5L, AppSettings.GetOrSetDefault( "Runs", 9L ) );
        }

        [Fact]
        public void FileThatIsNotJsonReadsAsEmptyAndIsOverwrittenBySet()
        {
            // Content that cannot be parsed gives no values, and the following Set replaces it.
            File.WriteAllText( s_SettingsFile, "not json {" );

            Assert.Null( AppSettings.GetOrDefault<string>( "Name" ) );
            AppSettings.Set( "Name", "Bob" );
            Restart();

            Assert.Equal( "Bob", AppSettings.GetOrDefault<string>( "Name" ) );
        }

        [Fact]
        public void LockedFileOnFirstLoadFailsSetAndKeepsStoredValues()
        {
            AppSettings.Set( "Name", "Alice" );
            Restart();

            // FileShare.None keeps AppSettings from opening the file while this handle is open, so
            // its first load after Restart throws IOException.
            using ( File.Open( s_SettingsFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
            {
                Assert.Throws<IOException>( () => AppSettings.Set( "Other", "x" ) );
            }

            // After the lock is released, the earlier value still loads and the file still holds
            // it.
            Assert.Equal( "Alice", AppSettings.GetOrDefault<string>( "Name" ) );
            Assert.Contains( "Alice", File.ReadAllText( s_SettingsFile ) );
        }

        [Fact]
        public void ValueLongerThanReadBufferReadsBackWhole()
        {
            // The saved file then exceeds 40000 bytes, so a read that stops early would truncate
            // the value.
            string Value = new string( 'x', 40000 );
            AppSettings.Set( "Big", Value );
            Restart();

            Assert.Equal( Value, AppSettings.GetOrDefault<string>( "Big" ) );
        }
    }
}
