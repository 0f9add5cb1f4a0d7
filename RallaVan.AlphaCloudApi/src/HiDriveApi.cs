/*
 * Wraps a cloud storage REST service behind IGeneralApi, covering the OAuth2 code sign-in and
 * folder and file calls. Start builds the authorize address for a browser, and BrowserNavigating
 * watches for the redirect, pulls the code and trades it for a token. The token is kept in
 * AccessToken and sent as a Bearer header by every later call, so sign-in must finish first. Each
 * call builds its own RestClient from RootUrlBuilder, and most calls swallow exceptions and return
 * null or nothing.
 */
using System;
using System.Configuration;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api.BoxDatastructures;
using RallaVan.AlphaCloudApi.Cloud.Api.HiDriveDatastructures;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
    public class HiDriveApi : IGeneralApi
    {
        private string Oauth2State { get; set; }
        /// <summary>
        /// This is false for the empty string the constructor sets and for the null that an error
        /// reply without a token leaves.
        /// </summary>
        public bool HasAccessToken { get { return !string.IsNullOrEmpty(AccessToken); } }
        /// <summary>
        /// Starts as an empty string, so calls made before sign-in send the header "Bearer " with
        /// no token.
        /// </summary>
        private string AccessToken { get; set; }
        private string Uid { get; set; }
        public int CloudId { get { throw new NotImplementedException(); } }
        /// <summary>
        /// BrowserNavigating compares each navigated address against this prefix to spot the OAuth2
        /// redirect.
        /// </summary>
        private string RedirectUri { get; set; } = "http://localhost:5000";

        private string protocol = "https";
        private string domain = "hidrive.strato.com";
        // The appSetting HiDriveBaseUrl (e.g. the stand-in stubs/oauthclouds) replaces the hosts when set.
        private string baseUrl = ConfigurationManager.AppSettings["HiDriveBaseUrl"];
        private string responseType = "code";
        private string clientID = "YOUR_HIDRIVE_CLIENT_ID";
        private string clientSecret = "YOUR_HIDRIVE_CLIENT_SECRET";

        public HiDriveApi()
        {
            AccessToken = "";
        }

        /// <summary>
        /// Builds the authorize address from the "www" root, with response_type=code and the client
        /// id as query values.
        /// </summary>
        public Uri Start()
        {
            return new Uri(RootUrlBuilder("www").AbsoluteUri + "/oauth2/authorize?response_type=" + responseType +
                           "&client_id=" + clientID);
        }

        /// <summary>
        /// Since ?? binds looser than +, the whole concatenation is the fallback. With no setting,
        /// "api" gives protocol + "://api." + domain. A set baseUrl is returned as it is for every
        /// subdomain.
        /// </summary>
        private Uri RootUrlBuilder(string subdomain)
        {
            return new System.Uri(baseUrl ?? protocol + "://" + subdomain + "." + domain);
        }

        #region human interface

        /// <summary>
        /// Returns true once a code was found and exchanged, even if the exchange failed, because
        /// CallAccessToken hides its errors.
        /// </summary>
        public async Task<bool> BrowserNavigating(Uri uri)
        {
            if (uri.AbsoluteUri.StartsWith(RedirectUri))
            {
                string[] parameters = uri.AbsoluteUri.Split('?')[1].Split('&');
                foreach (string parameter in parameters)
                {
                    if (parameter.StartsWith("code="))
                    {
                        // Takes only the text between the first and second '=', so "code=abc"
                        // gives "abc".
                        string code = parameter.Split('=')[1];
                        await CallAccessToken(code);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Posts the code, client id and secret as an authorization_code grant to the "api" root
        /// and stores the returned access_token. On any exception the earlier AccessToken is kept.
        /// </summary>
        private async Task CallAccessToken(string authCode)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/oauth2/token", Method.POST);
                request.AddParameter("grant_type", "authorization_code");
                request.AddParameter("code", authCode);
                request.AddParameter("client_id", clientID);
                request.AddParameter("client_secret", clientSecret);
                IRestResponse<BoxGetTokenResponse> response = null;
                // With status codes ignored, an error reply is still deserialized rather than
                // thrown. Its missing token then leaves AccessToken null.
                client.IgnoreResponseStatusCode = true;
                response = await client.Execute<BoxGetTokenResponse>(request);
                AccessToken = response.Data.access_token;
            }
            catch (Exception ex) { }
        }

        #endregion

        #region folder handling

        /// <summary>
        /// Lists the folder named by folder.name. Any failure returns null for the whole listing,
        /// including a reply with null members or an unknown member type.
        /// </summary>
        public async Task<FolderElement[]> GetFolder(FolderElement folder)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.1/dir", Method.GET);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                request.AddParameter("path", folder.name);

                var response = await client.Execute<HiDriveResponseFolderFile>(request);
                HiDriveResponseFolderFile apiContents = response.Data;
                return GetElementsFromApiResponse(apiContents);

            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// Members of type "dir" and "file" map to the same FolderElement form, with an empty first
        /// argument and the name, id and parent_id. Any other type throws, and GetFolder turns that
        /// into null.
        /// </summary>
        private FolderElement[] GetElementsFromApiResponse(HiDriveResponseFolderFile apiContents)
        {
            var folderContentList = new System.Collections.Generic.List<FolderElement>();
            foreach (var element in apiContents.members)
            {
                if (element.type == "dir")
                {
                    folderContentList.Add(new FolderElement("", element.name, element.id, element.parent_id));
                }
                else if (element.type == "file")
                {
                    folderContentList.Add(new FolderElement("", element.name, element.id, element.parent_id));
                }
                else throw new Exception("HiDriverApi > GetFolder > wrong element type");

            }
            return folderContentList.ToArray();
        }

        /// <summary>
        /// The reply is ignored and errors are swallowed, so the caller cannot tell whether the
        /// folder was made.
        /// </summary>
        public async Task CreateFolder(FolderElement folder)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.1/dir", Method.POST);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                request.AddParameter("path", folder.name);

                await client.Execute<HiDriveResponseFolderFile>(request);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Like CreateFolder, but with DELETE on the same path, and failures are not reported.
        /// </summary>
        public async Task DeleteFolder(FolderElement folder)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.1/dir", Method.DELETE);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                request.AddParameter("path", folder.name);

                await client.Execute<HiDriveResponseFolderFile>(request);
            }
            catch (Exception ex) { }
        }

        #endregion

        #region file handling

        /// <summary>
        /// Returns the raw reply bytes, or null on any exception.
        /// </summary>
        public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.0/file", Method.GET);
                request.AddHeader("Content-Type", "application/octet-stream");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                // Folder "/docs" and file "a.txt" give path "/docs/a.txt". No slash is trimmed, so
                // a folder name ending in "/" yields a doubled slash.
                request.AddParameter("path", folder.name + "/" + file.name);

                var response = await client.Execute(request);
                return response.RawBytes;
            }
            catch (Exception ex) { return null; }
        }

        /// <summary>
        /// Sends the target folder and file name as separate dir and name values, with the stream
        /// attached as "file".
        /// </summary>
        public async Task UploadFile(FolderElement folder, FileElement file, System.IO.MemoryStream content)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.0/file", Method.PUT);
                request.AddHeader("Content-Type", "application/octet-stream");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                request.AddParameter("dir", folder.name);
                request.AddParameter("name", file.name);
                request.AddFile("file", content, file.name);

                await client.Execute<HiDriveResponseFolderFile>(request);
            }
            // The caller must learn that the file was not stored.
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Builds the same joined path as DownloadFile, and failures are swallowed.
        /// </summary>
        public async Task DeleteFile(FolderElement folder, FileElement file)
        {
            try
            {
                RestClient client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/2.0/file", Method.DELETE);
                request.AddHeader("Content-Type", "application/octet-stream");
                request.AddHeader("Authorization", "Bearer " + AccessToken);
                request.AddParameter("path", folder.name + "/" + file.name);

                await client.Execute(request);
            }
            catch (Exception ex) { }
        }
        #endregion

        public Task<string> GetSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();
        }


        public Task<string> CreateSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();
        }

        public Task DeleteSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();
        }
    }
}
