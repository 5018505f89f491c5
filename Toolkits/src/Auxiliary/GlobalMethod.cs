using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Toolkits.Data;

namespace Toolkits.Auxiliary
{
    public static class GlobalMethod
    {
        /// <summary>
        /// Decodes the image once and keeps it in GlobalData.DicImages under its uri.
        /// </summary>
        public static ImageSource GetImage(string uri, UriType type)
        {
            BitmapSource image;
            if (!GlobalData.DicImages.TryGetValue(uri, out image))
            {
                image = new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
                GlobalData.DicImages.Add(uri, image);
            }
            return image;
        }

        /// <summary>
        /// Runs the action once after the delay, on the dispatcher of the calling thread.
        /// </summary>
        public static void SetTimeout(Action action, int milliseconds)
        {
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(milliseconds) };
            EventHandler handler = null;
            handler = (s, e) =>
            {
                timer.Stop();
                timer.Tick -= handler;
                action();
            };
            timer.Tick += handler;
            timer.Start();
        }
    }
}
