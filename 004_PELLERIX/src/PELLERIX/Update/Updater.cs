/*
 * Asks a remote update service whether a newer build of a product exists, publishes the result as
 * UpdateInfo and raises UpdateFound, then downloads the announced file over HTTP into a folder.
 * CheckForUpdate must run and find an update before DownloadUpdate does anything, because the
 * download reads its URL from _updateInfo. DownloadUpdate only starts an asynchronous request;
 * getDownloadResponseCallback finishes the work on another thread, sharing downloadTarget and
 * _abortDownload with it. Progress, completion and errors are reported through events raised from
 * that thread.
 */
using System;
using System.Threading;
using System.Net;
using System.IO;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace PELLERIX.Update
{
    public class Updater : INotifyPropertyChanged
    {
        private string _productGuid;
        private string _productVersion;
        private Thread _updateThread;
        private UpdateInfo _updateInfo;
        
        //Events / Delegates
        public delegate void UpdateFoundHandler(UpdateInfo update);
        /// <summary>
        /// Backing delegate for the UpdateFound event; CheckForUpdate invokes it once per newer
        /// version found.
        /// </summary>
        private UpdateFoundHandler _UpdateFound;

        /// <summary>
        /// Folder given to DownloadUpdate, kept for the response callback, which builds the file
        /// path from it.
        /// </summary>
        private string downloadTarget;

        public delegate void DownloadCompletedHandler();
        private DownloadCompletedHandler _DownloadCompleted;

        public delegate void DownloadErrorHandler(Exception ex);
        private DownloadErrorHandler _DownloadErrorEvent;

        /// <summary>
        /// Full path of the written file, set by the callback before writing starts.
        /// </summary>
        public string DownloadedFile;
        /// <summary>
        /// Taken from the response's Content-Length header, so it is known before the first
        /// Progress call.
        /// </summary>
        public int TotalBytes;

        public delegate void DownloadProgressHandler(int p);
        private DownloadProgressHandler _ProgressEvent;
        
        /// <summary>
        /// Set by AbortDownload from the caller's thread and polled by the download loop after each
        /// chunk.
        /// </summary>
        internal bool _abortDownload;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first so a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event UpdateFoundHandler UpdateFound
        {
            add
            {
                _UpdateFound += value;
            }
            remove
            {
                _UpdateFound -= value;
            }
        }

        /// <summary>
        /// The version is compared as four dotted numeric parts by getVersionFromString.
        /// </summary>
        public Updater(string productGuid, string productVersion)
        {
            _productGuid = productGuid;
            _productVersion = productVersion;
        }

        public UpdateInfo UpdateInfo
        {
            get
            { 
                return _updateInfo;
            }
            private set
            {
                _updateInfo = value;
                this.OnPropertyChanged("UpdateInfo");
            }
        }

        internal long getVersionFromString(string version)
        {   
            long v=-1;
            string[] sv = version.Split('.');
            if (sv.Length == 4)
            {
                v = (Convert.ToInt64(sv[0]) * 1000000000000) + (Convert.ToInt64(sv[1]) * 1000000000) + (Convert.ToInt64(sv[2]) * 10000) + Convert.ToInt64(sv[3]);
            }
            return v;
        }

        public async System.Threading.Tasks.Task CheckForUpdate()
        {
            // Cleared first, raising PropertyChanged, so a failed or empty check never leaves a
            // stale result behind.
            this.UpdateInfo = null;
            //Server abfragen auf verfügbare Updates
            //Antwort der UpdateInfo-Klasse zuweisen und UpdateFound Event auslösen
            try
            {
                using UpdateService2.UpdateServiceClient updateClient = ServiceAddress == null ? new UpdateService2.UpdateServiceClient()
                    : ServiceAddress.StartsWith("https") ? new UpdateService2.UpdateServiceClient(UpdateService2.UpdateServiceClient.EndpointConfiguration.soap, ServiceAddress)
                    : new UpdateService2.UpdateServiceClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(ServiceAddress));

                // A null product means the service knows of no update; the method then returns
                // with UpdateInfo still null.
                UpdateService2.UpdateProduct p = await updateClient.GetUpdateAsync(_productGuid);
                
                if (p != null)
                {
                    // If the installed version is not four parts it becomes -1, so any valid
                    // server version counts as newer; equal versions do not.
                    if (getVersionFromString(p.Version) > getVersionFromString(_productVersion))
                    {
                        // The setter raises PropertyChanged here, before the fields below are
                        // filled, and not again for them.
                        this.UpdateInfo = new UpdateInfo();
                        this.UpdateInfo.ProductName = p.Name;
                        this.UpdateInfo.UpdateVersion = p.Version;
                        this.UpdateInfo.UpdateDownloadURL = p.DownloadURL;
                        foreach (var i in p.InfoURLs)
                        {
                            this.UpdateInfo.Info.Add(new UpdateInfoURL() { Language = i.Language, URL = i.URL });
                        }
                                         
                        // Subscribers receive the same object that UpdateInfo now holds.
                        if (_UpdateFound != null)
                        {
                            _UpdateFound(this.UpdateInfo);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sent as the User-Agent header of the download request only, not of the service call.
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        /// Address of the update service; null keeps the generated default. An http address gets
        /// a binding without transport security.
        /// </summary>
        public static string ServiceAddress { get; set; }

        public event DownloadCompletedHandler DownloadCompleted
        {
            add
            {
                _DownloadCompleted += value;
            }
            remove
            {
                _DownloadCompleted -= value;
            }
        }

        public event DownloadErrorHandler DownloadError
        {
            add
            {
                _DownloadErrorEvent += value;
            }
            remove
            {
                _DownloadErrorEvent -= value;
            }
        }


        public event DownloadProgressHandler Progress
        {
            add
            {
                _ProgressEvent += value;
            }
            remove
            {
                _ProgressEvent -= value;
            }
        }

        public void DownloadUpdate(string targetDir)
        {
            // Without a prior successful CheckForUpdate this call does nothing and raises no
            // event.
            if (_updateInfo != null && _updateInfo.UpdateDownloadURL!="")
            {
                downloadTarget = targetDir;
                // Reset so an earlier AbortDownload does not cancel this new download.
                _abortDownload = false;

                try
                {
                    HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(_updateInfo.UpdateDownloadURL);
                    req.UserAgent = UserAgent;
                    req.Method = "GET";

                    // Returns at once; the response is handled by getDownloadResponseCallback.
                    req.BeginGetResponse(new AsyncCallback(getDownloadResponseCallback), req);
                }
                catch (Exception ex)
                {
                    // Only failures while creating the request arrive here, synchronously on the
                    // caller's thread.
                    if (_DownloadErrorEvent != null)
                    {
                        _DownloadErrorEvent(ex);
                    }
                }
            }
        }

        public void AbortDownload()
        {
            _abortDownload = true;
        }

        internal void getDownloadResponseCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)asynchronousResult.AsyncState;
                using HttpWebResponse response = (HttpWebResponse)req.EndGetResponse(asynchronousResult);
                using Stream s = response.GetResponseStream();
                TotalBytes = (int)response.ContentLength;

                string filename = _updateInfo.UpdateDownloadURL.Substring(_updateInfo.UpdateDownloadURL.LastIndexOf("/") + 1);


                DownloadedFile = Path.Combine(downloadTarget, filename);
                
                // Any earlier file of the same name is removed before the new one is created.
                if (File.Exists(DownloadedFile)) {File.Delete(DownloadedFile);}
                
                using FileStream fw= new FileStream(DownloadedFile,FileMode.Create,FileAccess.ReadWrite);
                

                int total = 0;
                int read = 0;
                do
                {
                    byte[] buffer = new byte[8096];

                    read = s.Read(buffer, 0, 8096);
                    fw.Write(buffer, 0, read);

                    total += read;

                    // Reports the running byte count, not a percentage; callers can relate it to
                    // TotalBytes.
                    if (this._ProgressEvent != null) { this._ProgressEvent(total); }

                    // Ends the loop after the current chunk is written, leaving a partial file on
                    // disk.
                    if (this._abortDownload) { read = 0; }
                } while (read>0);

                fw.Close();
                

                // An aborted download raises neither DownloadCompleted nor DownloadError.
                if (_DownloadCompleted != null && _abortDownload==false)
                {
                    _DownloadCompleted();
                }
            }

            catch (Exception ex)
            {
                // Failures in the response, the stream or file access are all reported through
                // DownloadError on the callback thread.
                if (this._DownloadErrorEvent != null) { this._DownloadErrorEvent(ex); }
            }
        }
    }
}
