using System.Net;

namespace FenroNor.Swp
{
  using System.IO;
  using System.Collections.Generic;
  using System.Text;
  using FenroNor.PlantToolsCommon;

  /// <summary>
  /// Helper class for http requests
  /// </summary>
  public static class HttpRequestHelper
  {
    /// <summary>
    /// Header name for sending that the request should not use encryption
    /// </summary>
    public const string HttpHeaderNoEncryption = "NoEncryption";

    /// <summary>
    /// header name for sending the request type
    /// </summary>
    public const string HttpHeaderRequestType = "RequestType";

    /// <summary>
    /// header name for sending the expiration date of a license
    /// </summary>
    public const string HttpHeaderExpirationDate = "ExpirationDate";

    /// <summary>
    /// header name for sending the rental dates of a license
    /// </summary>
    public const string HttpHeaderRentalDates = "RentalDates";

    /// <summary>
    /// header name for sending reset borrowed licenses
    /// </summary>
    public const string HttpHeaderResetBorrowedLicenses = "ResetBorrowedLicenses";

    /// <summary>
    /// header name for sending the current product version
    /// </summary>
    public const string HttpHeaderCurrentProductVersion = "CurrentVersion";

    /// <summary>
    /// header name for sending the request version
    /// </summary>
    public const string HttpHeaderRequestVersion = "RequestVersion";

    /// <summary>
    /// header name for sending the user name
    /// </summary>
    public const string HttpHeaderUserName = "UserName";

    /// <summary>
    /// header name for sending the machine name
    /// </summary>
    public const string HttpHeaderMachineName = "MachineName";

    /// <summary>
    /// Prepare an http web request according to the supplied parameters
    /// </summary>
    /// <param name="serverURL">The variable server url</param>
    /// <param name="serverRequest">The storage file request</param>
    /// <param name="connSettings">Tool settings for proxy</param>
    /// <param name="headerValueDict">Dictionary of header name and value</param>
    /// <returns>http web request</returns>
    internal static HttpWebRequest PrepareHttpRequest(string serverURL, ServerRequest serverRequest, IConnectionSettings connSettings, Dictionary<string, string> headerValueDict)
    {
      // Shared by both overloads below: no 100-continue handshake, then caller headers, then the
      // request type header and body.
      HttpWebRequest webRequest = WebRequest.Create(serverURL) as HttpWebRequest;
      webRequest.ServicePoint.Expect100Continue = false;
      // This header is always added before caller headers, so a dictionary entry with the same
      // name adds a second value rather than replacing it.
      webRequest.Headers.Add(HttpHeaderNoEncryption, "1");

      if (headerValueDict != null)
      {
        foreach (KeyValuePair<string, string> kvp in headerValueDict)
        {
          webRequest.Headers.Add(kvp.Key, kvp.Value);
        }
      }

      // None leaves the proxy untouched. Any other type keeps the request's default proxy
      // unless it is a specific proxy, and then replaces its credentials.
      if (connSettings != null && connSettings.ProxySettingsType != ProxySettingsType.None)
      {
        IWebProxy newProxy = webRequest.Proxy;
        if (connSettings.ProxySettingsType == ProxySettingsType.Custom)
        {
          newProxy = new WebProxy(connSettings.ProxyServerName, connSettings.ProxyServerPort);
        }

        // The default proxy may be null, and then the request is left with no proxy.
        if (newProxy != null)
        {
          if (connSettings.UseSpecificCredentials)
          {
            newProxy.Credentials = new NetworkCredential(connSettings.UserName, connSettings.Password);
          }
          else
          {
            newProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
          }
        }

        webRequest.Proxy = newProxy;
      }

      if (serverRequest != null)
      {
        webRequest.Headers.Add(HttpHeaderRequestType, serverRequest.RequestType.ToString());
        string requestStr = serverRequest.GetAsString();

        // A request with an empty body still gets its type header but stays a GET with no content.
        if (!string.IsNullOrEmpty(requestStr))
        {
          byte[] data = System.Text.Encoding.UTF8.GetBytes(requestStr);
          webRequest.ContentType = "application/x-www-form-urlencoded";
          webRequest.Method = "POST";
          // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII text
          // still matches the body written.
          webRequest.ContentLength = data.Length;

          // Getting the request stream opens the connection, so headers, proxy and method must all
          // be set before this point. The stream is not closed if Write throws.
          Stream requestStream = webRequest.GetRequestStream();
          requestStream.Write(data, 0, data.Length);
          requestStream.Close();
        }
      }

      return webRequest;
    }

    /// <summary>
    /// Prepare an http web request according to the supplied parameters
    /// </summary>
    /// <param name="serverURL">The variable server url</param>
    /// <param name="serverRequest">The storage file request</param>
    /// <param name="connSettings">Tool settings for proxy</param>
    /// <returns>http web request</returns>
    internal static HttpWebRequest PrepareHttpRequest(string serverURL, ServerRequest serverRequest, IConnectionSettings connSettings)
    {
      // Same as the full overload with no extra headers.
      return PrepareHttpRequest(serverURL, serverRequest, connSettings, null);
    }

    /// <summary>
    /// Prepare an http web request according to the supplied parameters
    /// </summary>
    /// <param name="serverURL">The variable server url</param>
    /// <param name="plsRequest">The storage file request</param>
    /// <param name="headerValueDict">Dictionary of header name and value</param>
    /// <returns>http web request</returns>
    public static HttpWebRequest PrepareHttpRequest(string serverURL, PLSRequest plsRequest, Dictionary<string, string> headerValueDict = null)
    {
      // Unlike the ServerRequest overload, this one adds no NoEncryption header and never touches
      // proxy settings.
      HttpWebRequest webRequest = WebRequest.Create(serverURL) as HttpWebRequest;
      webRequest.ServicePoint.Expect100Continue = false;

      if (headerValueDict != null)
      {
        foreach (KeyValuePair<string, string> kvp in headerValueDict)
        {
          webRequest.Headers.Add(kvp.Key, kvp.Value);
        }
      }

      if (plsRequest != null)
      {
        webRequest.Headers.Add(HttpHeaderRequestType, plsRequest.RequestType.ToString());
        string requestStr = plsRequest.GetAsString();

        if (!string.IsNullOrEmpty(requestStr))
        {
          byte[] data = System.Text.Encoding.UTF8.GetBytes(requestStr);
          webRequest.ContentType = "application/x-www-form-urlencoded";
          webRequest.Method = "POST";
          webRequest.ContentLength = data.Length;

          Stream requestStream = webRequest.GetRequestStream();
          requestStream.Write(data, 0, data.Length);
          requestStream.Close();
        }
      }

      return webRequest;
    }
  }
}
