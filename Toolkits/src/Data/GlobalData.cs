/*
 * Holds process-wide static state: string-keyed caches of XML elements, resource streams and
 * bitmaps, plus one Random instance shared by the program.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Toolkits.Struct;
using System.Xml.Linq;

namespace Toolkits.Data
{
    public static class GlobalData
    {
        public static Dictionary<string, XElement> Infos = new Dictionary<string, XElement>();
        public static Dictionary<string, StreamResourceInfo> Res = new Dictionary<string, StreamResourceInfo>();
        public static Dictionary<string, BitmapSource> DicImages = new Dictionary<string, BitmapSource>();

        public static Random RandomSeed = new Random();
    }
}
