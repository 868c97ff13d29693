using System.Net;

namespace HtmlEditor
{
    /// <summary>
    /// This static class does some common
    /// tasks.  Currently is only creates web
    /// proxys
    /// </summary>
    public static class Factory
    {
        private static ProxySettings mySetings;

        /// <summary>
        /// This property is an accessor
        /// class for the internet settings
        /// </summary>
        public static ISettings ProxySettings
        {
            get
            {
                // The settings object is created on first use, and the same instance is returned
                // afterwards.
                if (mySetings == null)
                    mySetings = new ProxySettings();
                return mySetings;
            }
        }

        /// <summary>
        /// This method will return a Web proxy
        /// built from the program's proxy settings
        /// </summary>
        /// <returns>a new web proxy, or null if it could not be created</returns>
        public static WebProxy GetProxy()
        {
            try
            {
                // Every call gives a new proxy with its own credential.
                WebProxy myWebProxy = new WebProxy(
                    ProxySettings.ProxyServer,
                    ProxySettings.ProxyPort);

                NetworkCredential myWebCredential = new NetworkCredential();
                myWebCredential.UserName = ProxySettings.UserName;
                myWebCredential.Password = ProxySettings.Password;
                myWebCredential.Domain = ProxySettings.Domain;

                myWebProxy.Credentials = myWebCredential;

                return myWebProxy;
            }
            catch
            {
                // Any exception while reading the settings or building the proxy ends here, so
                // callers get null instead and must check for it.
                return null;
            }
        }
    }
}
