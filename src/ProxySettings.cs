using System.Configuration;

namespace HtmlEditor
{
    /// <summary>
    /// Reads the proxy settings from the appSettings of the program's config file
    /// </summary>
    public class ProxySettings : ISettings
    {
        public string ProxyServer
        {
            get { return ConfigurationManager.AppSettings["ProxyServer"]; }
        }

        /// <summary>
        /// A missing or non-numeric port throws, which Factory.GetProxy turns into null.
        /// </summary>
        public int ProxyPort
        {
            get { return int.Parse(ConfigurationManager.AppSettings["ProxyPort"]); }
        }

        public string UserName
        {
            get { return ConfigurationManager.AppSettings["UserName"]; }
        }

        public string Password
        {
            get { return ConfigurationManager.AppSettings["Password"]; }
        }

        public string Domain
        {
            get { return ConfigurationManager.AppSettings["Domain"]; }
        }
    }
}
