/*
 * Checks that Factory.GetProxy builds a fresh proxy from the program's appSettings and gives null
 * when they are bad or absent. ProxyFrom writes the settings to a temporary config file and starts
 * a new application domain that uses it. GetProxyHere then runs inside that domain and stores the
 * proxy's address and credentials as one string in the domain's data. ProxyFrom reads that string
 * back before it unloads the domain and deletes the file.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace HtmlEditor.Tests
{
    public class FactoryTests
    {
        /// <summary>
        /// Runs Factory.GetProxy in a new application domain whose config file holds these
        /// appSettings, and returns the proxy's address and user name, or null.
        /// </summary>
        private static string ProxyFrom(string appSettings)
        {
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings>" + appSettings + "</appSettings></configuration>");
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = config;
            // A new domain is needed because a domain's configuration file is fixed when the
            // domain is created.
            AppDomain domain = AppDomain.CreateDomain("proxy", null, setup);
            try
            {
                domain.DoCallBack(new CrossAppDomainDelegate(GetProxyHere));
                // GetProxyHere stores nothing when GetProxy returns null, so GetData returns null
                // in that case.
                return (string)domain.GetData("proxy");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// Static, so the delegate carries no test instance across the domain boundary.
        /// </summary>
        private static void GetProxyHere()
        {
            WebProxy proxy = Factory.GetProxy();
            if (proxy != null)
            {
                // The cast expects GetProxy to set its credentials as a NetworkCredential.
                NetworkCredential credential = (NetworkCredential)proxy.Credentials;
                AppDomain.CurrentDomain.SetData("proxy", proxy.Address + " " + credential.UserName + " " + credential.Password + " " + credential.Domain);
            }
        }

        [Fact]
        public void GetProxyBuildsAProxyFromTheProgramsConfig()
        {
            // Expects the running program's own config to name localhost on port 8080.
            Assert.Equal(new Uri("http://localhost:8080/"), Factory.GetProxy().Address);
            // Each call must build a new proxy rather than hand back a cached one.
            Assert.NotSame(Factory.GetProxy(), Factory.GetProxy());
            Assert.Equal("http://localhost:3128/ ann secret office", ProxyFrom(
                "<add key='ProxyServer' value='localhost'/><add key='ProxyPort' value='3128'/>" +
                "<add key='UserName' value='ann'/><add key='Password' value='secret'/><add key='Domain' value='office'/>"));
        }

        [Fact]
        public void GetProxyGivesNullForBadOrMissingSettings()
        {
            // A port that is not a number must make GetProxy return null instead of throwing,
            // which would fail DoCallBack.
            Assert.Null(ProxyFrom("<add key='ProxyServer' value='localhost'/><add key='ProxyPort' value='eighty'/>"));
            Assert.Null(ProxyFrom(""));
        }
    }
}
