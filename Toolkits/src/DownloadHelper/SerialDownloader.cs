/*
 * Downloads uris one at a time through a WebClient, keeping a waiting list ordered by priority and
 * a loading list, and records finished uris in loadedUri. AddUri queues a uri and starts it when
 * nothing is loading; the completion handler moves the uri to loadedUri or schedules a retry, then
 * starts the first waiting uri. SetImageSource shows an image at once when its uri is already
 * loaded; otherwise it queues the uri and can poll every two seconds until the uri is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Toolkits.Auxiliary;
using System.Net;
using Toolkits.Data;

namespace Toolkits.DownloadHelper
{
    /// <summary>
    /// 图片等下载工具
    /// </summary>
    public class SerialDownloader : DownloadBase
    {
        /// <summary>
        /// Last progress value reported for the running download; one value serves all downloads
        /// because they run one at a time.
        /// </summary>
        public static int ProgressPercentage { get; private set; }

        private static WebClient webClient = null;

        /// <summary>
        /// Holds at most one uri: AddUri adds only when it is empty, and the completion handler
        /// removes it.
        /// </summary>
        private static readonly List<string> loadingUri = new List<string>();
        public static List<string> LoadingUri
        {
             get
             {
                return loadingUri;
             }
        }

        private static readonly List<string> waitingUri = new List<string>();
        public static List<string> WaitingUri
        {
            get
            {
                return waitingUri;
            }
        }

        public static void SetImageSource(Image image, string uri, DownloadPriority priority, bool isWaiting)
        {
            // GetImage is called only once the uri is in loadedUri; until then the image shows
            // nothing.
            if (loadedUri.Contains(uri))
            {
                image.Source = GlobalMethod.GetImage(uri, UriType.Default);
            }
            else
            {
                image.Source = null;
                AddUri(uri, priority);
                if (isWaiting)
                {
                    // The timer ticks every 2 seconds until the uri appears in loadedUri, then
                    // stops and detaches its handler.
                    System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(2000) };
                    EventHandler handler = null;
                    handler = (s, e) =>
                    {
                        if (loadedUri.Contains(uri))
                        {
                            timer.Stop();
                            timer.Tick -= handler;
                            image.Source = GlobalMethod.GetImage(uri, UriType.Default);
                        }
                    };
                    timer.Tick += handler;
                    timer.Start();
                }
            }
        }

        public static void AddUri(string uri, DownloadPriority priority)
        {
            if (!waitingUri.Contains(uri))
            {
                // The index scales the priority against Lowest: a priority value of 0 goes to the
                // front and Lowest goes to the end; half of Lowest with 6 waiting goes to index 3.
                // A uri already waiting keeps its place.
                waitingUri.Insert(
                    (int)((int)priority / (double)DownloadPriority.Lowest * (waitingUri.Count)),
                    uri
                    );
            }
            // Starts the given uri, which need not be first in the queue; while another download
            // runs, the uri only waits.
            if (loadingUri.Count == 0)
            {
                webClient = new WebClient();
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
                webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
                // The uri string is passed as user state so the completion handler knows which
                // entry finished.
                webClient.OpenReadAsync(new Uri(uri, UriKind.RelativeOrAbsolute), uri);

                loadingUri.Add(uri);
            }
        }

        static void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            WebClient web = sender as WebClient;
            // Removing with new delegates works because delegates to the same static method
            // compare equal; each download gets its own WebClient.
            web.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            web.OpenReadCompleted -= new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
            string uri = e.UserState.ToString();
            // A failed uri leaves waitingUri and loadingUri so the next download starts; after
            // 5 seconds it is queued again at the end.
            if (e.Error != null)
            {
                Error += 1;
                loadingUri.Remove(uri);
                waitingUri.Remove(uri);
                Action retry = () =>
                {
                    if (!waitingUri.Contains(uri))
                    {
                        waitingUri.Add(uri);
                    }
                    AddUri(waitingUri[0], DownloadPriority.Highest);
                };
                GlobalMethod.SetTimeout(retry, 5000);
            }
            else
            {
                // The stream is closed unread; success only marks the uri as loaded.
                e.Result.Close();
                loadingUri.Remove(uri);
                waitingUri.Remove(uri);
                loadedUri.Add(uri);
            }
            // The head of the queue is already waiting, so passing Highest does not move it;
            // AddUri only starts it.
            if (waitingUri.Count > 0)
            {
                AddUri(waitingUri[0], DownloadPriority.Highest);
            }
        }

        static void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            ProgressPercentage = (e.ProgressPercentage);
        }
    }
}
