/*
 * Keeps Dropbox connection state: an access token that starts empty, a client, OAuth2 state, Uid
 * and a redirect URI.
 */
using RallaVan.AlphaCloudApi.AlphaStructures;
using Dropbox.Api;
using Dropbox.Api.Files;

namespace RallaVan.AlphaCloudApi.Cloud.Api {
    public class ExampleApi : IGeneralApi {

        private string Oauth2State { get; set; }

        /// <summary>
        /// A new instance reports false, since the constructor sets the token to empty.
        /// </summary>
        public bool HasAccessToken => AccessToken != "";

        private string AccessToken { get; set; }

        private string Uid { get; set; }



        public int CloudId { get; }

        /// <summary>Dropbox's client.</summary>
        public DropboxClient Client { get; private set; }

        private string RedirectUri { get; set; } = "http://localhost:5000/Home/Auth";

        public ExampleApi() {
            AccessToken = "";
        }
    }
}
