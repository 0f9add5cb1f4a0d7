using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api.GoogleDriveDataStructures;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
    public class GoogleDriveApi : IGeneralApi
    {
        #region Interface Implementation

        public int CloudId { get; }

        #endregion

        private string Oauth2State { get; set; }

        /// <summary>
        /// A token is present once a token exchange has set one; the constructor's empty string
        /// and the null of a refused exchange count as none.
        /// </summary>
        public bool HasAccessToken => !string.IsNullOrEmpty(AccessToken);

        private string AccessToken { get; set; }

        private string Uid { get; set; }

        private string RedirectUri { get; set; } = "http://localhost:5000/Home/Auth";

        //Vars: https://accounts.google.com/o/oauth2/{to be used as x}?{various}=oauth2
        private string protocol = "https";
        private string domain = "google.com";
        private string apidomain = "googleapis.com";
        // The appSetting GoogleDriveBaseUrl (e.g. the stand-in stubs/oauthclouds) replaces both hosts when set.
        private string baseUrl = ConfigurationManager.AppSettings["GoogleDriveBaseUrl"];
        private string responseType = "code";
        private string state = "YOUR_OAUTH_STATE";
        //clientid = clientkey
        private string clientID = "YOUR_CLIENT_ID";
        //clientsecret = appsecret
        private string clientSecret = "YOUR_CLIENT_SECRET";

        public GoogleDriveApi()
        {
            AccessToken = "";
        }

        public Uri Start()
        {
            return new Uri($@"{RootUrlBuilder("accounts").AbsoluteUri}o/oauth2/auth?response_type={responseType}&client_id={clientID}&redirect_uri={RedirectUri}&state={state}&scope=https://www.googleapis.com/auth/drive.file");
        }

        //to build the URL
        private Uri RootUrlBuilder(string subdomain)
        {
            return new Uri(baseUrl ?? $@"{protocol}://{subdomain}.{domain}");
        }

        //to build the URL
        private Uri ApiRootUrlBuilder(string subdomain)
        {
            return new Uri(baseUrl ?? $@"{protocol}://{subdomain}.{apidomain}");
        }

        #region Auth

        public async Task<bool> BrowserNavigating(Uri uri)
        {
            // This is a plain prefix match on the whole address, so a redirect with a different
            // port or casing is not treated as the callback.
            if (uri.AbsoluteUri.StartsWith(RedirectUri))
            {
                // Only the text between the first '?' and the next '?' is read. A redirect with no
                // '?' makes index 1 fail with an exception instead of returning false.
                var parameters = uri.AbsoluteUri.Split('?')[1].Split('&');
                foreach (var parameter in parameters)
                {
                    if (!parameter.StartsWith("code=")) continue;
                    // Only the part between the first and second '=' is kept, so a code that holds
                    // '=' is cut short. The first "code=" parameter wins and the rest are not
                    // checked. The redirect carries the code percent-encoded.
                    var code = Uri.UnescapeDataString(parameter.Split('=')[1]);
                    // The method returns true once the code has been exchanged, even when the
                    // exchange failed; HasAccessToken then reads false.
                    await CallAccessToken(code);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// https://accounts.google.com/o/oauth2/token Content/Type = application/x-www-form-urlencoded POST
        /// code=authorization_code You got from the prepare request
        /// grant_type=authorization_code
        /// client_id = your client id
        /// client_secret = your client secret
        /// </summary>
        /// <param name="authCode">code you got from the initial request.</param>
        /// <returns>sets the bearer token within the main class, therefore returns null.</returns>
        private async Task CallAccessToken(string authCode)
        {
            try
            {
                var rest = new RestClient(RootUrlBuilder("accounts"));
                var req = new RestRequest("/o/oauth2/token", Method.POST);
                req.AddParameter("grant_type", "authorization_code");
                req.AddParameter("code", authCode);
                req.AddParameter("client_id", clientID);
                req.AddParameter("client_secret", clientSecret);

                // With status codes ignored, an error reply still reaches the deserializer. If
                // access_token comes back null, AccessToken becomes null, which HasAccessToken
                // reads as no token.
                rest.IgnoreResponseStatusCode = true;
                var res = await rest.Execute<GoogleDriveGetTokenResponse>(req);
                // Any exception in the exchange is swallowed, which leaves the earlier AccessToken
                // in place. Callers only learn of a failure through HasAccessToken.
                AccessToken = res.Data.access_token;
            }
            catch (Exception)
            {
                //ignored
            }
        }

        #endregion

        public async Task<FolderElement> GetFolderWithId(FolderElement folder)
        {
            var getFolders = await GetFolder(folder);
            foreach (var folder2 in getFolders)
            {
                // The match is by exact, case-sensitive name, and the first hit is used. When two
                // folders share a name, the one listed first wins. The id is written back onto the
                // caller's own instance.
                if (folder.name == folder2.name)
                {
                    folder.id = folder2.id;
                    return folder;
                }
            }
            // Null means either no match or a failed listing. The callers below treat null as
            // "nothing to do".
            return null;
        }

        public async Task<FolderElement[]> GetFolder(FolderElement folder)
        {
            var rest = new RestClient(ApiRootUrlBuilder("www"));
            try
            {
                var items = new List<FolderElement>();
                // The files come a page at a time; every reply but the last names the next page.
                string pageToken = null;
                do
                {
                    //URI to receive FileList
                    var req = new RestRequest("/drive/v3/files", Method.GET);
                    req.AddHeader("Content-Type", "application/vnd.google-apps.folder");
                    req.AddHeader("Authorization", "Bearer " + AccessToken);
                    if (pageToken != null) req.AddParameter("pageToken", pageToken);
                    var res = await rest.Execute<GoogleDriveGetFolderResponse>(req);
                    var data = res.Data;
                    // If Data or files is null, this throws and the catch returns null, so callers
                    // cannot tell an empty listing apart from a failure.
                    foreach (var element in data.files)
                    {
                        // Only name and id are taken from the reply. The other two fields are always
                        // empty strings.
                        items.Add(new FolderElement("", element.name, element.id, ""));
                    }
                    pageToken = data.nextPageToken;
                }
                while (pageToken != null);
                return items.ToArray();
            }
            catch (Exception)
            {
                //ignored
            }
            
            return null;
        }

        public async Task CreateFolder(FolderElement folder)
        {

            //URI to create a Folder
            //POST https://www.googleapis.com/drive/v3/files
            var rest = new RestClient(ApiRootUrlBuilder("www"));
            // A folder is metadata alone, so it goes to the files endpoint, not to the upload one.
            var req = new RestRequest("/drive/v3/files", Method.POST);
            req.AddHeader("Content-Type", "application/vnd.google-apps.folder");
            req.AddHeader("Authorization", "Bearer " + AccessToken);
            req.AddParameter("uploadType", "media");
            var body = new GoogleDriveCreateFolderRequest { name = folder.name };
            req.AddBody(body);
            try
            {
                await rest.Execute<GoogleDriveCreateFolderResponse>(req);
            }
            catch (Exception)
            {
                //ignored
            }
        }

        public async Task DeleteFolder(FolderElement folder)
        {
            // The id comes from a name lookup, so deleting acts on the first folder with that
            // name.
            folder = await GetFolderWithId(folder);
            if (folder != null)
            {
                var rest = new RestClient(ApiRootUrlBuilder("www"));
                var req = new RestRequest("/drive/v3/files/" + folder.id, Method.DELETE);
                req.AddHeader("Content-Type", "application/vnd.google-apps.folder");
                req.AddHeader("Authorization", "Bearer " + AccessToken);
                try
                {
                    await rest.Execute(req);
                }
                catch (Exception)
                {
                    //ignored
                }
            }
        }

        public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
        {
            // If the lookup finds no folder, the method returns null before any request is made.
            folder = await GetFolderWithId(folder);
            if (folder != null)
            {
                var rest = new RestClient(ApiRootUrlBuilder("www"));
                // The file is found by its name, as DeleteFile finds it.
                var req = new RestRequest("/drive/v3/files/" + (await GetFolderWithId(new FolderElement("", file.name)))?.id, Method.GET);
                req.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                req.AddHeader("Authorization", "Bearer " + AccessToken);
                // The reply holds the download link only when the fields ask for it.
                req.AddParameter("fields", "webContentLink");
                try
                {
                    var res = await rest.Execute<GoogleDriveFolderFile>(req);

                    // The second request goes to whatever link the first reply holds. If that link
                    // is null, the exception is swallowed and null is returned.
                    var download = new RestClient(res.Data.webContentLink);
                    var req2 = new RestRequest(Method.GET);
                    var response = await download.Execute(req2);

                    // Null is returned whenever an exception occurs, so an empty array and a
                    // failure are different results.
                    return response.RawBytes;
                }
                catch (Exception)
                {
                    //ignored
                }
            }
            return null;
        }

        public async Task UploadFile(FolderElement folder, FileElement file, MemoryStream content)
        {
            //POST https://www.googleapis.com/upload/drive/v3/files
            var rest = new RestClient(ApiRootUrlBuilder("www"));
            var req = new RestRequest("/upload/drive/v3/files", Method.POST);
            // The body holds the metadata and then the content.
            req.AddHeader("Content-Type", "multipart/related");
            req.AddHeader("Authorization", "Bearer " + AccessToken);
            req.AddParameter("uploadType", "multipart", ParameterType.QueryString);
            // The file goes into the folder, which the metadata names by its id.
            var body = new GoogleDriveUploadFileRequest { name = file.name, parents = new[] { (await GetFolderWithId(folder))?.id } };
            req.AddBody(body);
            // The file name serves as both the form field name and the uploaded file name.
            req.AddFile(file.name, content, file.name);

            try
            {
                await rest.Execute<GoogleDriveFolderFile>(req);
            }
            catch (Exception)
            {
                // The caller must learn that the file was not stored.
                throw;
            }
        }

        public async Task DeleteFile(FolderElement folder, FileElement file)
        {
            // The listing holds the files of every folder, so the file is looked up by its own name
            // through it, by exact name.
            folder = await GetFolderWithId(new FolderElement("", file.name));
            if (folder != null)
            {
                var rest = new RestClient(ApiRootUrlBuilder("www"));
                // The request is built only when the name lookup above returned a match, and the
                // id it uses comes from that match.
                var req = new RestRequest("/drive/v3/files/" + folder.id, Method.DELETE);
                req.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                req.AddHeader("Authorization", "Bearer " + AccessToken);
                try
                {
                    await rest.Execute(req);
                }
                catch (Exception)
                {
                    //ignored
                }
            }
        }
    }
}
