/*
 * Builds a membership provider from the site's Web.config settings on a new SQLite database, then
 * runs AccountMembershipService through creating, validating and changing a password. SiteProvider
 * reads the AspNetSqlMembershipProvider entry, swaps its connection string name, loads the schema
 * with the sqlite3 tool, sets DataDirectory to the new folder and initializes the provider found
 * by type name. The test wraps that provider in the service and needs SITE_ROOT to name the site
 * folder.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Web.Configuration;
using System.Web.Security;
using Cyvevo.Controllers;
using Xunit;

namespace Cyvevo.Tests
{
    public class AccountMembershipServiceTests
    {
        // Mono's SQLite membership provider with the site's own settings, as settings.map
        // maps AspNetSqlMembershipProvider on Unix, on a fresh database made from the shipped schema
        static MembershipProvider SiteProvider(string siteRoot)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(siteRoot, "Web.config") };
            // Web.config is opened as a mapped exe configuration, so no web host is needed to read
            // the membership section.
            var section = (MembershipSection)ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None)
                .GetSection("system.web/membership");
            ProviderSettings settings = section.Providers["AspNetSqlMembershipProvider"];
            // The copy takes the connection string override, and the section's own Parameters
            // collection stays as read.
            var parameters = new NameValueCollection(settings.Parameters);
            parameters["connectionStringName"] = "LocalSqliteServer";

            // A new Guid folder gives each run an empty database, so "ann" does not exist yet and
            // the first CreateUser can return Success.
            string dataDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dataDirectory);
            string schema = Path.Combine(siteRoot, "App_Data", "aspnetdb.sql");
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + Path.Combine(dataDirectory, "aspnetdb.sqlite") + "\" \".read '" + schema + "'\"")
            {
                UseShellExecute = false
            });
            sqlite.WaitForExit();
            // A nonzero exit from sqlite3 fails the test before any provider is built.
            Assert.Equal(0, sqlite.ExitCode);
            // This is set before Initialize, so the provider sees the new folder when it sets
            // itself up.
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);

            // throwOnError is true, so a missing provider type throws here instead of passing null
            // to CreateInstance.
            var provider = (MembershipProvider)Activator.CreateInstance(Type.GetType("System.Web.Security.SqliteMembershipProvider, System.Web", true));
            provider.Initialize(settings.Name, parameters);
            return provider;
        }

        [Fact]
        public void CreatesValidatesAndChangesPasswords()
        {
            var service = new AccountMembershipService(SiteProvider(Environment.GetEnvironmentVariable("SITE_ROOT")));

            // The passwords used below have seven characters, one more than this minimum.
            Assert.Equal(6, service.MinPasswordLength);
            Assert.Equal(MembershipCreateStatus.Success, service.CreateUser("ann", "secret1", "ann@example.com"));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, service.CreateUser("ann", "secret2", "other@example.com"));

            Assert.True(service.ValidateUser("ann", "secret1"));
            Assert.False(service.ValidateUser("ann", "wrong1"));

            // A wrong old password must leave the stored password as it was; the later checks show
            // that only the new one validates after the real change.
            Assert.False(service.ChangePassword("ann", "wrong1", "secret3"));
            Assert.True(service.ChangePassword("ann", "secret1", "secret3"));
            Assert.False(service.ValidateUser("ann", "secret1"));
            Assert.True(service.ValidateUser("ann", "secret3"));
        }
    }
}
