/*
 * Client for a remote user web API whose methods each build a URL under one base address and
 * return the decoded reply. The synchronous methods issue a GET through a new WebClient, stored in
 * the shared mobileClient field, then decode the bytes as UTF-8 and deserialize them with Json.NET
 * into the expected type; any exception goes back to the caller. The two image uploads instead
 * POST a stream through a new HttpClient and return the response body as text, or an empty string
 * on failure. Every user-supplied query value passes through EncodeQueryValue so characters such
 * as spaces and ampersands cannot split the URL.
 */
using System;
using System.Collections.Generic;

using lantavik.Services.Data;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;

namespace lantavik.Services.Operation
{

    public class UserService
    {
        /// <summary>
        /// Base address every endpoint name is appended to; it ends with a slash so plain
        /// concatenation forms a valid path.
        /// </summary>
        private const string userServiceURL = "http://www.learnsite.example/api/user/";
        public EventHandler eventResult;
        /// <summary>
        /// Replaced by a new WebClient at the start of each synchronous call, so it only refers to
        /// the most recent request's client.
        /// </summary>
        private WebClient mobileClient;
        public UserService()
        {
        }

        public Services.Data.EUser GetUser(string userName, string password)
        {
            try
            {
                // Both user name and password are escaped before joining, so a password containing
                // "&" or "=" reaches the server intact.
                var reqUrl = userServiceURL + "GetUserNoImage?userName=" + EncodeQueryValue(userName) + "&&password=" + EncodeQueryValue(password);
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                // Json.NET maps the response fields onto EUser by property name; fields with no
                // matching property are ignored.
                var result = JsonConvert.DeserializeObject<Services.Data.EUser>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                // Every failure, from a bad URL through a network error or non-success HTTP status
                // to malformed JSON, reaches the caller as an exception.
                throw er;
            }
        }

        public Guid GetLoginTrxID(Guid userID)
        {
            try
            {
                var reqUrl = userServiceURL + "GetLoginTrxID?userID=" + userID.ToString();
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                // The response must be a JSON string holding a GUID, such as "\"…\"", or
                // deserialization throws.
                var result = JsonConvert.DeserializeObject<Guid>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        public Guid SetLogoutAndLogin(Guid userID, string fullName)
        {
            try
            {
                // The full name is escaped, so names containing spaces or non-ASCII letters
                // survive the query string.
                var reqUrl = userServiceURL + "SetLogoutAndLogin?userID=" + userID.ToString() + "&&fullName=" + EncodeQueryValue(fullName) ;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                var result = JsonConvert.DeserializeObject<Guid>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// GetLueDD, GetLueMM and GetLueYYYY share one pattern and differ only in endpoint name;
        /// each expects a JSON array of strings.
        /// </summary>
        public List<string> GetLueDD()
        {
            try
            {
                var reqUrl = userServiceURL + "GetLueDD" ;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                var result = JsonConvert.DeserializeObject<List<string>>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        public List<string> GetLueMM()
        {
            try
            {
                var reqUrl = userServiceURL + "GetLueMM" ;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                var result = JsonConvert.DeserializeObject<List<string>>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        public List<string> GetLueYYYY()
        {
            try
            {
                var reqUrl = userServiceURL + "GetLueYYYY"  ;
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                var response = mobileClient.DownloadData(getUri);
                var json = System.Text.Encoding.UTF8.GetString(response);
                var result = JsonConvert.DeserializeObject<List<string>>(json);
                mobileClient.Dispose();
                return result;

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Returns the server's reply text on a success status; a non-success status or any
        /// exception gives an empty string instead of throwing, so callers must test for "".
        /// </summary>
        public async Task<string> UploadImageProfile(string username, Stream item)
        {
            var reqUrl = userServiceURL + "UploadImageProfile?username=" + EncodeQueryValue(username);
            using (var client = new HttpClient())
            {
                try
                {
                    // The caller's stream is sent as the single part of a multipart body.
                    StreamContent content = new StreamContent(item);
                    MultipartContent body = new MultipartContent() {content };

                    HttpResponseMessage response = await client.PostAsync(new Uri(reqUrl), body);
                    if (response.IsSuccessStatusCode)
                    {
                        var json = System.Text.Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync());
                        return json;
                    }
                    return "";

                }
                catch (Exception er)
                {
                    // The error is only written to the console; callers see nothing but the empty
                    // return value.
                    Console.Write(er.Message);
                    return "";
                }
            }
        }

        /// <summary>
        /// Same flow as UploadImageProfile, differing only in the endpoint it posts to.
        /// </summary>
        public async Task<string> UploadImageIdentity(string username, Stream item)
        {
            var reqUrl = userServiceURL + "UploadImageIdentity?username=" + EncodeQueryValue(username);
            using (var client = new HttpClient())
            {
                try
                {
                    StreamContent content = new StreamContent(item);
                    MultipartContent body = new MultipartContent() { content };

                    HttpResponseMessage response = await client.PostAsync(new Uri(reqUrl), body);
                    if (response.IsSuccessStatusCode)
                    {
                        var json = System.Text.Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync());
                        return json;
                    }
                    return "";

                }
                catch (Exception er)
                {
                    Console.Write(er.Message);
                    return "";
                }
            }
        }

        /// <summary>
        /// Sends every profile field as an escaped query value on a GET request; the reply body is
        /// discarded, so success is signalled only by the absence of an exception.
        /// </summary>
        public void UpdateProfileByPhone(Guid studentId, string identityNo, string profileImage, string identityImage, string firstName, string lastName, string phone, string birthDateString)
        {
            try
            {
                var reqUrl = userServiceURL + "UpdateProfileByPhone?studentId=" + studentId.ToString() + "&&identityNo=" + EncodeQueryValue(identityNo) + "&&profileImage=" + EncodeQueryValue(profileImage) +
                    "&&identityImage=" + EncodeQueryValue(identityImage) + "&&firstName=" + EncodeQueryValue(firstName) + "&&lastName=" + EncodeQueryValue(lastName) + "&&phone=" + EncodeQueryValue(phone) +
                    "&&birthDateString=" + EncodeQueryValue(birthDateString)+"&&";
                mobileClient = new WebClient();
                Uri getUri = new Uri(reqUrl, UriKind.Absolute);
                // DownloadData throws a WebException on a non-success HTTP status, and that
                // exception is rethrown to the caller.
                mobileClient.DownloadData(getUri);
                mobileClient.Dispose();
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Maps null to an empty string and otherwise percent-encodes the value, so "a b&amp;c"
        /// becomes "a%20b%26c" and cannot break the query into extra parameters.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }



    }

}
