namespace HtmlEditor
{
    /// <summary>
    /// The internet settings that Factory builds a web proxy from
    /// </summary>
    public interface ISettings
    {
        string ProxyServer { get; }
        int ProxyPort { get; }
        string UserName { get; }
        string Password { get; }
        string Domain { get; }
    }
}
