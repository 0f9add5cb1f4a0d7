/*
 * Connects the program to Box cloud storage through an OAuth2 authorization-code flow and REST
 * calls. A caller first opens the Uri from Start in a browser, then passes each navigated Uri to
 * BrowserNavigating, which checks the returned state and exchanges the code for a bearer token
 * held in AccessToken. Every later request sends that token. Folder and file operations address
 * items by id, and when a caller gives only a slash-separated path, FindFolderID walks GetFolder
 * listings from the root id 0 to resolve it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
    //documentation under https://docs.box.com
    public class BoxApi : IGeneralApi
    {
        private string clientID = "YOUR_BOX_CLIENT_ID";
        private string clientSecret = "YOUR_BOX_CLIENT_SECRET";
        private string RedirectUri { set; get; } = "http://localhost:5000";
        private string Oauth2State { set; get; }
        private readonly string protocol = "https";
        private readonly string domain = "box.com";
        // The appSetting BoxBaseUrl (e.g. the stand-in stubs/oauthclouds) replaces the hosts when set.
        private readonly string baseUrl = ConfigurationManager.AppSettings["BoxBaseUrl"];
        private readonly string responseType = "code";
        private readonly string state = "YOUR_BOX_CLIENT_SECRET";
        /// <summary>
        /// HasAccessToken stays false until a token exchange stores a non-empty access_token,
        /// because the constructor starts AccessToken as an empty string.
        /// </summary>
        public bool HasAccessToken => !string.IsNullOrEmpty(AccessToken);
        private string AccessToken { get; set; }
        private string Uid { get; set; }
        public int CloudId { get; }

        public BoxApi()
        {
            AccessToken = "";
        }

        public Uri Start()
        {
            // Two GUIDs in "N" format give a 64-character hex value. It is kept so
            // BrowserNavigating can compare it with the state the redirect returns, and each Start
            // call replaces the previous value.
            Oauth2State = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            return
                new Uri(RootUrlBuilder("www").AbsoluteUri +
                        "/api/oauth2/authorize?response_type=" + responseType + "&client_id=" + clientID +
                        "&redirect_uri=" + RedirectUri + "&state=" + Oauth2State);
        }

        private Uri RootUrlBuilder(string subdomain)
        {
            return new Uri(baseUrl ?? $"{protocol}://{subdomain}.{domain}");
        }

        public async Task<bool> BrowserNavigating(Uri uri)
        {
            // Only redirects to RedirectUri are handled, and any other navigation returns false.
            // The query is the text after the first '?', split into name=value pairs.
            if (uri.AbsoluteUri.StartsWith(RedirectUri))
            {
                var split = uri.AbsoluteUri.Split('?')[1].Split('&');
                string code = null;
                string returnedState = null;
                foreach (var combination in split)
                {
                    if (code == null && combination.StartsWith("code="))
                    {
                        // Takes the text between the first and second '=', so "code=abc" yields
                        // "abc".
                        code = combination.Split('=')[1];
                    }
                    else if (returnedState == null && combination.StartsWith("state="))
                    {
                        // The state value is unescaped and cut at any '#' fragment before it is
                        // compared.
                        returnedState = Uri.UnescapeDataString(combination.Substring("state=".Length).Split('#')[0]);
                    }
                }
                if (code != null)
                {
                    var expectedState = Oauth2State;
                    // A redirect that carries a code is refused if no Start is pending or if its
                    // state differs, for example a state left over from an earlier Start call.
                    if (string.IsNullOrEmpty(expectedState) || returnedState != expectedState)
                    {
                        return false;
                    }
                    // Clearing the state before the exchange makes it single-use. A second
                    // delivery of the same redirect finds expectedState null and returns false.
                    Oauth2State = null;
                    await CallAccessToken(code);
                    // True means the exchange was attempted. HasAccessToken tells whether a token
                    // was actually stored.
                    return true;
                }
            }
            return false;
        }

        private async Task CallAccessToken(string authCode)
        {
            try
            {
                //get access token from code
                var client = new RestClient(RootUrlBuilder("api"));
                var request = new RestRequest("/oauth2/token", Method.POST);
                request.AddParameter("grant_type", "authorization_code");
                request.AddParameter("code", authCode);
                request.AddParameter("client_id", clientID);
                request.AddParameter("client_secret", clientSecret);

                // With status codes ignored, an error response is deserialized instead of raising,
                // so its missing access_token leaves HasAccessToken false.
                client.IgnoreResponseStatusCode = true;
                var response = await client.Execute<BoxDatastructures.BoxGetTokenResponse>(request);
                AccessToken = response.Data.access_token;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Resolves a slash-separated path to an id by listing one level per segment, starting from
        /// the root id 0. For "/a/b" the split is ["", "a", "b"]: the loop skips the empty first
        /// part, finds "a" in the root listing, then finds "b" inside a. A name containing no '/'
        /// skips the loop and returns 0.
        /// </summary>
        public async Task<int> FindFolderID(FolderElement folder)
        {
            //can find any folder by recursive calling the GetFolder, therefore it is always fairly save (might be very producing)
            var path = folder.name.Split('/');
            int id = 0;
            for (int i = 1; i < path.Length; i++)
            {
                // Each level makes a full listing, possibly over several pages, so the number of
                // requests grows with path depth.
                var folderContentList = await GetFolder(new FolderElement("", "", id + "", ""));
                var found = false;
                foreach (var folderContent in folderContentList)
                {
                    // When no entry matches a segment, the lookup stops with an exception. When
                    // several entries share a name, the last one wins.
                    if (folderContent.name == path[i])
                    {
                        id = int.Parse(folderContent.id);
                        found = true;
                    }
                }
                if (!found)
                {
                    throw new DirectoryNotFoundException(folder.name);
                }
            }
            return id;
        }

        public async Task<FolderElement[]> GetFolder(FolderElement folder)
        {
            var client = new RestClient(RootUrlBuilder("api"));
            try
            {
                var listOfFolders = new List<FolderElement>();
                // The entries come a page at a time; the next page starts one limit further on,
                // until the offset passes the total count.
                int offset = 0;
                BoxDatastructures.BoxItemCollection page;
                do
                {
                    var request = new RestRequest($"/2.0/folders/{folder.id}", Method.GET);
                    request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                    request.AddHeader("Authorization", "Bearer " + AccessToken);
                    request.AddParameter("offset", offset + "");
                    var response = await client.Execute<BoxDatastructures.BoxGetFolderResponse>(request);
                    page = response.Data.item_collection;
                    foreach (var file in page.entries)
                    {
                        // Files and subfolders both come back as FolderElement entries carrying
                        // name, id and sequence_id, which is why FindFolderID can also resolve
                        // file ids.
                        listOfFolders.Add(new FolderElement("", file.name, file.id, file.sequence_id));
                    }
                    // With a limit of 100 and a total_count of 250, offsets 0, 100 and 200 are
                    // fetched, and the loop ends when the offset reaches 300.
                    offset += page.limit;
                }
                while (offset < page.total_count);
                return listOfFolders.ToArray();
            }
            catch (Exception e)
            {
            }
            // Any failure while listing, including one on a later page, discards the entries
            // already collected and yields null.
            return null;
        }

        public async Task CreateFolder(FolderElement folder)
        {
            var client = new RestClient(RootUrlBuilder("api"));
            var request = new RestRequest("/2.0/folders", Method.POST);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            // The new folder is created under folder.parentId with folder.name as its name. No
            // path resolution happens here, so parentId must already be an id.
            var requestFolder = new BoxDatastructures.BoxRequestCreateFolder(folder.name,
                new BoxDatastructures.BoxRequestParent(folder.parentId));
            request.AddBody(requestFolder);
            try
            {
                await client.Execute<BoxDatastructures.BoxResponseCreateFolder>(request);
            }
            catch (Exception e)
            {
                // ignored
            }
        }

        public async Task DeleteFolder(FolderElement folder)
        {
            // Without an id, the folder's name is treated as a full path and resolved first, and
            // the resolved id is assigned to folder.id.
            if (folder.id == string.Empty)
            {
                //need ID for API call
                folder.id = await FindFolderID(folder) + "";
            }

            var client = new RestClient(RootUrlBuilder("api"));
            var request = new RestRequest($"/2.0/folders/{folder.id}", Method.DELETE);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            try
            {
                await client.Execute(request);
            }
            catch (Exception e)
            {
            }
        }

        public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
        {
            if (file.id == string.Empty)
            {
                //need ID for API call
                file.id = await FindFolderID(new FolderElement("", folder.name + "/" + file.name)) + "";
            }

            var client = new RestClient(RootUrlBuilder("api"));
            var request = new RestRequest($"/2.0/files/{file.id}/content", Method.GET);
            request.AddHeader("Content-Type", "application/octet-stream");
            request.AddHeader("Authorization", "Bearer " + AccessToken);

            try
            {
                var response = await client.Execute(request);
                // The response body is returned as raw bytes. Null comes back only when the
                // request throws.
                return response.RawBytes;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        public async Task UploadFile(FolderElement folder, FileElement file, MemoryStream content)
        {
            if (folder.id == string.Empty)
            {
                //need ID for API call
                folder.id = await FindFolderID(folder) + "";
            }

            // Uploads go to the upload host, not the api host used by the other calls.
            var client = new RestClient(RootUrlBuilder("upload"));
            var request = new RestRequest("/2.0/files/content", Method.POST);
            request.AddHeader("Content-Type", "application/octet-stream");
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            request.ContentCollectionMode = ContentCollectionMode.MultiPart;
            // The attributes part carries the file name and the target folder id, and the content
            // goes in a separate multipart part named "file".
            request.AddParameter("attributes",
                new BoxDatastructures.BoxRequestAttributes(file.name, new BoxDatastructures.BoxRequestParent(folder.id)));
            request.AddFile("file", content, file.name);
            try
            {
                await client.Execute(request);
            }
            catch (Exception e)
            {
                // The caller must learn that the file was not stored.
                throw;
            }
        }

        public async Task DeleteFile(FolderElement folder, FileElement file)
        {
            if (file.id == string.Empty)
            {
                //need ID for API call
                file.id = await FindFolderID(new FolderElement("", folder.name + "/" + file.name)) + "";
            }

            var client = new RestClient(RootUrlBuilder("api"));
            var request = new RestRequest($"/2.0/files/{file.id}", Method.DELETE);
            request.AddHeader("Content-Type", "application/octet-stream");
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            try
            {
                await client.Execute(request);
            }
            catch (Exception e)
            {
            }
        }

        public Task<string> GetSharingLink(FolderElement folder, FileElement file)
        {
            // The three sharing-link members are not implemented for this provider, and each one
            // throws NotSupportedException when called.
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
