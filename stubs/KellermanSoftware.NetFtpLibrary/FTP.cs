// Stand-in for the maker's KellermanSoftware.NetFtpLibrary (not served by any registry): an FTP client that
// hands on to System.Net.FtpWebRequest. Each call is one request; Connect logs in by listing the root, so
// a wrong host, user name or password surfaces there as a WebException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace KellermanSoftware.NetFtpLibrary
{
    public class FTP : IDisposable
    {
        public delegate void CustomLoggerEventHandler(object sender, string message);

        /// <summary>Receives a line for each request and its reply.</summary>
        public CustomLoggerEventHandler CustomLogger;

        /// <summary>Host name or address, optionally with ":port" or an ftp:// prefix.</summary>
        public string HostAddress { get; set; }

        [Obsolete("Use HostAddress")]
        public string Host
        {
            get => HostAddress;
            set => HostAddress = value;
        }

        public string UserName { get; set; }

        public string Username
        {
            get => UserName;
            set => UserName = value;
        }

        public string Password { get; set; }

        /// <summary>Explicit TLS (AUTH TLS) on the control and data connections.</summary>
        public bool EnableSSL { get; set; }

        private readonly string _connectionGroup = Guid.NewGuid().ToString();

        /// <summary>Logs in and lists the root folder; throws when the server refuses.</summary>
        public void Connect()
        {
            GetDirectoryListing();
        }

        /// <summary>Closes the connections this client kept open.</summary>
        public void Disconnect()
        {
            if (string.IsNullOrEmpty(HostAddress))
                return;
            ServicePoint servicePoint = ServicePointManager.FindServicePoint(GetUri("/"));
            servicePoint.CloseConnectionGroup(_connectionGroup);
        }

        /// <summary>The names in the root folder.</summary>
        public List<string> GetDirectoryListing()
        {
            return List("/");
        }

        /// <summary>True when the folder can be listed.</summary>
        public bool DirectoryExists(string directory)
        {
            try
            {
                List(directory);
                return true;
            }
            catch (WebException ex) when (ex.Response is FtpWebResponse response
                                          && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
            {
                return false;
            }
        }

        /// <summary>Uploads the local file to the remote file path (e.g. /downloads/MyApp.json).</summary>
        public void UploadFile(string localFile, string remotePath)
        {
            FtpWebRequest request = CreateRequest(remotePath, WebRequestMethods.Ftp.UploadFile);
            using (Stream requestStream = request.GetRequestStream())
            using (FileStream fileStream = File.OpenRead(localFile))
            {
                fileStream.CopyTo(requestStream);
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                Log(response.StatusDescription);
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        private List<string> List(string directory)
        {
            FtpWebRequest request = CreateRequest(directory.EndsWith("/") ? directory : directory + "/", WebRequestMethods.Ftp.ListDirectory);
            List<string> names = new List<string>();
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0)
                        names.Add(line);
                }

                Log(response.StatusDescription);
            }

            return names;
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            Uri uri = GetUri(path);
            Log(method + " " + uri);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = new NetworkCredential(UserName, Password);
            request.EnableSsl = EnableSSL;
            request.UsePassive = true;
            request.KeepAlive = true;
            request.ConnectionGroupName = _connectionGroup;
            return request;
        }

        private Uri GetUri(string path)
        {
            if (string.IsNullOrEmpty(HostAddress))
                throw new InvalidOperationException("No FTP host address is set.");
            string host = HostAddress.Contains("://") ? HostAddress.TrimEnd('/') : "ftp://" + HostAddress.TrimEnd('/');
            return new Uri(host + "/" + (path ?? string.Empty).TrimStart('/'));
        }

        private void Log(string message)
        {
            CustomLogger?.Invoke(this, message?.TrimEnd());
        }
    }
}
