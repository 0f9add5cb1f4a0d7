using RestSharp.Portable;
using RestSharp.Portable.HttpClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api.OneDriveDataStructures;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
  public class OneDriveApi : IGeneralApi
  {
    private string oauth2State { get; set; }

    public bool HasAccessToken
    {
      // The constructor sets the token to the empty string, so only a successful token exchange
      // makes this true; an error reply without a token leaves it null.
      get { return !string.IsNullOrEmpty(AccessToken); }
    }

    private string AccessToken { get; set; }
    private string Uid { get; set; }
    public int CloudId { get; }

    private string clientID = "YOUR_ONEDRIVE_CLIENT_ID";
    private string clientSecret = "YOUR_ONEDRIVE_CLIENT_SECRET";
    private string redirectUri { get; set; } = "urn:ietf:wg:oauth:2.0:oob";
    private string protocol = "https";
    private string domain = "live.com";
    // The appSetting OneDriveBaseUrl (e.g. the stand-in stubs/oauthclouds) replaces the hosts when set.
    private string baseUrl = ConfigurationManager.AppSettings["OneDriveBaseUrl"];
    private string scopes = "wl.signin, wl.offline_access, onedrive.readwrite, onedrive.appfolder";
    private string responseType = "code";

    public OneDriveApi()
    {
      AccessToken = "";
    }

    /// <summary>
    /// Builds the browser sign-in URL. Only the scope list is escaped, because it holds commas and
    /// spaces; the client id and redirect URI are inserted as they stand.
    /// </summary>
    public Uri Start()
    {
      return
        new
          Uri(
            RootUrlBuilder("login").AbsoluteUri + "/oauth20_authorize.srf?response_type=" + responseType + "&client_id="
            + clientID + "&redirect_uri=" + redirectUri + "&scope=" + Uri.EscapeDataString(scopes));
    }

    private Uri RootUrlBuilder(string subdomain)
    {
      return new Uri(baseUrl ?? protocol + "://" + subdomain + "." + domain);
    }

    public async Task<bool> BrowserNavigating(Uri uri)
    {
      if (uri.AbsoluteUri.StartsWith(redirectUri))
      {
        var strings = uri.AbsoluteUri.Split(new[] {'?'})[1].Split(new[] {'&'});
        foreach (var t in strings)
        {
          if (t.StartsWith("code="))
          {
            // Only the text between the first and second '=' is kept, so a code that itself holds
            // '=' would be cut short there.
            var authorizationCode = t.Split(new[] {'='})[1];
            // Returns true once a code is found even if the token call then fails, because
            // CallAccessToken swallows its errors and leaves AccessToken unchanged.
            await CallAccessToken(authorizationCode);
            return true;
          }
        }
      }
      return false;
    }

    private async Task CallAccessToken(string authCode)
    {
      try
      {
        var client = new RestClient(RootUrlBuilder("login"));
        var tokenRequest = new RestRequest("/oauth20_token.srf", Method.POST);
        tokenRequest.AddParameter("grant_type", "authorization_code");
        tokenRequest.AddParameter("code", authCode);
        tokenRequest.AddParameter("client_id", clientID);
        tokenRequest.AddParameter("client_secret", clientSecret);
        tokenRequest.AddParameter("redirect_uri", redirectUri);
        client.IgnoreResponseStatusCode = true;
        var response = await client.Execute<OneDriveGetTokenResponse>(tokenRequest);
        // On any failure, such as a null Data, the exception is caught and AccessToken keeps its
        // previous value, so HasAccessToken stays false after a first failed sign-in; an error
        // reply without a token sets it to null, which reads as false too.
        AccessToken = response.Data.access_token;
      }
      catch (Exception) { /*ignored*/}
    }

    private async Task<FolderElement> GetFolderWithID(FolderElement folder)
    {
      var client = new RestClient(RootUrlBuilder("api"));
      var request = new RestRequest("/drive/root/" + folder.name, Method.GET);
      request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
      request.AddHeader("Authorization", "Bearer " + AccessToken);
      try
      {
        var response = await client.Execute<OneDriveGetMetadataResponse>(request);
        var responseContent = response.Data;
        // Both ids come from the metadata response. The root item has no parentReference, so its
        // parentId stays null.
        folder.parentId = responseContent.parentReference?.id;
        folder.id = responseContent.id;
        return folder;
      }
      catch (Exception) { /*ignored*/ }
      return null;
    }


    public async Task<FolderElement[]> GetFolder(FolderElement folder)
    {
      var client = new RestClient(RootUrlBuilder("api"));
      var request = new RestRequest("/drive/root/" + folder.name + "/children", Method.GET);
      request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
      request.AddHeader("Authorization", "Bearer " + AccessToken);
      try
      {
        var response = await client.Execute<OneDriveGetFolderResponse>(request);
        var responseContent = response.Data;
        var folders = new List<FolderElement>();
        foreach (var i in responseContent.value)
        {
          // Each child is returned by name only with an empty id, so callers that need an id must
          // look it up again.
          folders.Add(new FolderElement("", i.name));
        }
        return folders.ToArray();
      }
      catch (Exception) { /*ignored*/ }
      return null;
    }

    public async Task CreateFolder(FolderElement folder)
    {
      // For "a/b/" the split gives {"a","b",""}, so the last non-empty segment "b" is taken as the
      // folder name.
      var s = folder.name.Split(new[] {'/'});
      var foldername = s[s.Length - 1];
      if (foldername == string.Empty)
      {
        foldername = s[s.Length - 2];
      }
      // Every occurrence of "/name" is removed, so "x/b/b" would yield "x" rather than "x/b" as
      // the parent path.
      var parentFolderPath = folder.name.Replace("/" + foldername, "");
      // This lookup runs outside the try block; if it returns null, parentFolder.id throws out of
      // CreateFolder.
      var parentFolder = await GetFolderWithID(new FolderElement("", parentFolderPath));
      var client = new RestClient(RootUrlBuilder("api"));
      var req = new RestRequest("/drive/items/" + parentFolder.id + "/children", Method.POST);
      req.AddHeader("Content-Type", "application/json");
      req.AddHeader("Authorization", "Bearer " + AccessToken);
      var body = new OneDriveCreateFolderRequest(foldername);
      req.AddBody(body);
      try
      {
        await client.Execute<OneDriveFolderFile>(req);
      }
      catch (Exception) { /*ignored*/ }
    }

    public async Task DeleteFolder(FolderElement folder)
    {
      // Deletes by id; a folder without one (entries from GetFolder have none) gets it from
      // GetFolderWithID, which fills it in place.
      if (folder.id == string.Empty)
      {
        await GetFolderWithID(folder);
      }
      var client = new RestClient(RootUrlBuilder("api"));
      var req = new RestRequest("/drive/items/" + folder.id, Method.DELETE);
      req.AddHeader("Content-Type", "application/json");
      req.AddHeader("Authorization", "Bearer " + AccessToken);
      try
      {
        await client.Execute<OneDriveFolderFile>(req);
      }
      catch (Exception) { /*ignored*/ }
    }

    public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
    {
      var client = new RestClient(RootUrlBuilder("api"));
      var req = new RestRequest("/drive/root/" + folder.name + "/" + file.name + "/content", Method.GET);
      req.AddHeader("Content-Type", "application/json");
      req.AddHeader("Authorization", "Bearer " + AccessToken);
      try
      {
        var response = await client.Execute(req);
        // The raw bytes are returned unparsed, since the body is the file content rather than
        // JSON.
        return response.RawBytes;
      }
      catch (Exception) { /*ignored*/ }
      return null;
    }

    public async Task UploadFile(FolderElement folder, FileElement file, MemoryStream content)
    {
      var client = new RestClient(RootUrlBuilder("api"));
      var req =
        new RestRequest("/drive/root/" + folder.name + "/" + file.name + "/content", Method.PUT);
      req.AddHeader("Content-Type", "text/plain");
      req.AddHeader("Authorization", "Bearer " + AccessToken);
      // The content endpoint stores the body as it is, so the bytes are the whole body. This runs
      // before the try, so an error while building the request is not swallowed.
      req.AddParameter("text/plain", content.ToArray(), ParameterType.RequestBody);
      try
      {
        await client.Execute(req);
      }
      // The caller must learn that the file was not stored.
      catch (Exception) { throw; }
    }

    public async Task DeleteFile(FolderElement folder, FileElement file)
    {
      var client = new RestClient(RootUrlBuilder("api"));
      var req = new RestRequest("/drive/root/" + folder.name + "/" + file.name, Method.DELETE);
      req.AddHeader("Content-Type", "application/json");
      req.AddHeader("Authorization", "Bearer " + AccessToken);
      try
      {
        await client.Execute<OneDriveFolderFile>(req);
      }
      catch (Exception) { /*ignored*/ }
    }

    /// <summary>
    /// Sharing links are not offered by this drive connector; all three sharing members always
    /// throw.
    /// </summary>
    public Task<string> GetSharingLink(FolderElement folder, FileElement file)
    {
      throw new NotSupportedException();
    }

    public Task<string> CreateSharingLink(FolderElement folder, FileElement file)
    {
      throw new NotSupportedException();
    }

    public Task DeleteSharingLink(FolderElement folder, FileElement file)
    {
      throw new NotSupportedException();
    }
  }
}
