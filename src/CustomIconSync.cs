/*
 * Uploads the icon of the detected web app or native program to a remote icons endpoint, at most
 * once per identifier. ProcessWebIcon downloads the browser's favicon, accepting only .png or .ico
 * and converting icons to PNG. ProcessNativeIcon extracts the icon associated with the active
 * program's file. Both hand PNG bytes to UploadIcon. The syncedIcons list marks what was handled;
 * Init loads it from a JSON file under local application data and starts a 15-minute timer that
 * writes it back, and because loading replaces the list object, entries added before Init are
 * lost.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Timers;
using System.Web.Script.Serialization;

namespace GarreRia
{

    class CustomIconSync
    {

        /// <summary>
        /// Holds web identifiers and raw native process names; a native name is stored with its
        /// spaces, while the uploaded identifier has them turned into underscores.
        /// </summary>
        public static List<string> syncedIcons = new List<string>();
        static Timer saveSyncedIconInterval;
        /// <summary>
        /// Built when the class is first used, so Partners.config must be set by then.
        /// </summary>
        static string syncListLocation = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Partners.config.name + @"\syncedIcons.json";

        public static void Init()
        {
            saveSyncedIconInterval = new Timer(900000); // Save synced icons every 15 minutes
            saveSyncedIconInterval.Elapsed += SaveSyncedInterval;
            saveSyncedIconInterval.AutoReset = true;
            saveSyncedIconInterval.Enabled = true;
            LoadSyncedIcons();
        }

        public static void ProcessWebIcon()
        {
            if (!AppFeatures.FeatureAvailable("custom_icon_upload")) { return; }
            if (Detection.detBrowserFavicon == null || Detection.detBrowserFavicon == "")
            {
                return;
            }

            // Generate unique identifier for this webapp
            string identifier = Detection.detBrowserHostname != "" ? Detection.detBrowserHostname.Replace("www.", "").Replace(".", "_") : Detection.detBrowserApplication;
            if (identifier == "" || syncedIcons.Contains(identifier))
            {
                return; // Application was incorrectly detected or already synced
            }

            // Attempt to construct full url of icon
            try
            {
                // A relative or malformed favicon address throws here, and the empty catch ends
                // the method before the identifier is recorded.
                Uri url = new Uri(Detection.detBrowserFavicon);
                string url_extension = Path.GetExtension(url.AbsolutePath);
                // The test is case-sensitive and looks only at the path, so .PNG is rejected and a
                // query string does not matter.
                if (url_extension != ".png" && url_extension != ".ico") { return; } // Unsupported image format

                // Add detected identifier to synced icons-list; the save timer reads it from a
                // pool thread, so it is changed under its lock.
                lock (syncedIcons)
                    syncedIcons.Add(identifier);

                // The identifier is already recorded, so a failed download, conversion or upload
                // is not retried for it.
                byte[] data;
                using (WebClient wc = new WebClient())
                {
                    data = wc.DownloadData(Detection.detBrowserFavicon);
                }
                MemoryStream iconStream = new MemoryStream(data);
                // PNG bytes are uploaded as downloaded; icon data is drawn onto a bitmap and
                // re-encoded as PNG into a new stream.
                if (url_extension == ".ico")
                {
                    using (Icon ico = new Icon(iconStream))
                    using (Bitmap bm = CustomIconSync.FromIconToBitmap(ico))
                    {
                        iconStream = new MemoryStream();
                        bm.Save(iconStream, ImageFormat.Png);
                    }
                }

                // UploadIcon is async void, so this returns at its first await and upload failures
                // never reach here.
                UploadIcon("web", identifier, iconStream);
            }
            catch { }

        }

        public static void ProcessNativeIcon()
        {
            if (!AppFeatures.FeatureAvailable("custom_icon_upload")) { return; }
            if (Detection.activeProcessName == null || Detection.activeProcessName == "" || Detection.activeProcessLocation == "" || syncedIcons.Contains(Detection.activeProcessName))
            {
                return; // Default icons or already synced application
            }

            // Export active process icon
            try
            {
                // When no icon can be extracted, IconFromFilePath returns null, FromIconToBitmap
                // throws, and the catch skips both the upload and recording the process.
                MemoryStream iconStream = new MemoryStream();
                using (Icon mainIcon = CustomIconSync.IconFromFilePath(Detection.activeProcessLocation))
                using (Bitmap bitmap = FromIconToBitmap(mainIcon))
                {
                    // Every pixel with the top-left pixel's colour becomes transparent, not only
                    // the background.
                    bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
                    bitmap.Save(iconStream, ImageFormat.Png);
                }

                // Construct identifier
                string identifierTitle = Detection.activeProcessName.Replace(" ", "_");
                // The process is recorded after this call returns, so it counts as synced even if
                // the upload later fails.
                UploadIcon("native", identifierTitle, iconStream);

                // Add to synced icons
                lock (syncedIcons)
                    syncedIcons.Add(Detection.activeProcessName);
            }
            catch { }
        }


        /// <summary>
        /// Posts JSON with type, identifier and base64 contents; the response is not inspected and
        /// all errors are swallowed.
        /// </summary>
        private async static void UploadIcon(string type, string identifier, MemoryStream stream)
        {
            try
            {
                string encodedImage = Convert.ToBase64String(stream.ToArray());
                var data = new
                {
                    type = type,
                    identifier = identifier,
                    contents = encodedImage,
                };

                string serializedData = JsonConvert.SerializeObject(data);
                object icoResponse = await Requests.Execute("post", "https://app.worktracker.example/api/icons", serializedData, false, Requests.ResponseType.BOOL, App.sourcesPortalToken);
            }
            catch { }
        }

        /// <summary>
        /// A file containing null yields an empty list; a missing file or a read or parse error
        /// keeps the current list.
        /// </summary>
        private static void LoadSyncedIcons()
        {
            try
            {
                if (File.Exists(syncListLocation))
                {
                    syncedIcons = new JavaScriptSerializer().Deserialize<List<string>>(File.ReadAllText(syncListLocation));
                    if (syncedIcons == null)
                    {
                        syncedIcons = new List<string>();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on a thread-pool thread; serializes under the lock, then overwrites the whole file
        /// outside it.
        /// </summary>
        private static void SaveSyncedInterval(Object source, ElapsedEventArgs e)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(syncListLocation));
                string serialized;
                lock (syncedIcons)
                    serialized = new JavaScriptSerializer().Serialize(syncedIcons);
                File.WriteAllText(syncListLocation, serialized);
            }
            catch { }
        }

        #region Image Utilities
        public static Icon IconFromFilePath(string filePath)
        {
            Icon result = null;
            try
            {
                result = Icon.ExtractAssociatedIcon(filePath);
            }
            catch (Exception) { }
            return result;
        }
        /// <summary>
        /// The caller owns the returned bitmap, which has the icon's size and a transparent
        /// background.
        /// </summary>
        public static Bitmap FromIconToBitmap(Icon icon)
        {
            var bitmap = new Bitmap(icon.Width, icon.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Transparent);
                graphics.DrawIcon(icon, new Rectangle(0, 0, icon.Width, icon.Height));
            }

            return bitmap;
        }
        public static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
            #endregion


    }
}
