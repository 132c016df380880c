// Stand-in for the sign-in of Google.Apis.Auth (ClientSecrets, UserCredential,
// GoogleWebAuthorizationBroker, TokenResponse) and Google.Apis.Core's FileDataStore. The user is
// signed in without a browser or a call to Google: the token is made here and written through
// the data store, under the file name Google's library gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;

namespace Google.Apis.Auth.OAuth2
{
    public class ClientSecrets
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }

    public class UserCredential
    {
        public UserCredential(string userId, TokenResponse token, string pasta)
        {
            UserId = userId;
            Token = token;
            Pasta = pasta;
        }

        public string UserId { get; }
        public TokenResponse Token { get; }

        /// <summary>The credential folder: the calendars are kept per folder and user.</summary>
        internal string Pasta { get; }
    }

    public static class GoogleWebAuthorizationBroker
    {
        /// <summary>Signs the user in without asking; the token stored before is kept.</summary>
        public static Task<UserCredential> AuthorizeAsync(ClientSecrets clientSecrets, IEnumerable<string> scopes, string user, CancellationToken taskCancellationToken, FileDataStore dataStore)
        {
            if (clientSecrets == null || string.IsNullOrEmpty(user) || dataStore == null)
                throw new ArgumentNullException(clientSecrets == null ? "clientSecrets" : string.IsNullOrEmpty(user) ? "user" : "dataStore");
            taskCancellationToken.ThrowIfCancellationRequested();
            TokenResponse token = dataStore.LeToken(user);
            if (token == null)
            {
                token = new TokenResponse { AccessToken = Guid.NewGuid().ToString("N") };
                dataStore.GravaToken(user, token);
            }
            return Task.FromResult(new UserCredential(user, token, dataStore.FolderPath));
        }
    }
}

namespace Google.Apis.Auth.OAuth2.Responses
{
    public class TokenResponse
    {
        public string AccessToken { get; set; }
    }
}

namespace Google.Apis.Util.Store
{
    /// <summary>One file per key, named "&lt;type full name&gt;-&lt;key&gt;", as Google's store names it.</summary>
    public class FileDataStore
    {
        public FileDataStore(string folder, bool fullPath = false)
        {
            FolderPath = fullPath ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            Directory.CreateDirectory(FolderPath);
        }

        public string FolderPath { get; }

        private string Arquivo(string key) => Path.Combine(FolderPath, typeof(TokenResponse).FullName + "-" + key);

        internal void GravaToken(string key, TokenResponse token) => File.WriteAllText(Arquivo(key), token.AccessToken);

        internal TokenResponse LeToken(string key) =>
            File.Exists(Arquivo(key)) ? new TokenResponse { AccessToken = File.ReadAllText(Arquivo(key)) } : null;
    }
}
