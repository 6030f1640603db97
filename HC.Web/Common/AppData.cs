namespace HC.Web.Common
{
    using System;
    using System.IO;
    using System.Web.Hosting;
    using System.Xml.Serialization;

    /// <summary>
    /// The panel's own data, as XML files read and written with XmlSerializer. A file written at run
    /// time goes to the data folder (HC_DATA_DIR, else App_Data/Run); a read takes that copy when
    /// there is one, else the file shipped in App_Data.
    /// </summary>
    public static class AppData
    {
        private static readonly object Sync = new object();

        public static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("HC_DATA_DIR");
                return string.IsNullOrEmpty(folder) ? HostingEnvironment.MapPath("~/App_Data/Run") : folder;
            }
        }

        /// <summary>The file's run-time copy if there is one, else the shipped one; null when neither exists.</summary>
        public static string PathOf(string fileName)
        {
            string written = Path.Combine(DataFolder, fileName);
            if (File.Exists(written))
            {
                return written;
            }
            string shipped = HostingEnvironment.MapPath("~/App_Data/" + fileName);
            return File.Exists(shipped) ? shipped : null;
        }

        public static T Read<T>(string fileName) where T : class
        {
            lock (Sync)
            {
                string path = PathOf(fileName);
                if (path == null)
                {
                    return null;
                }
                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
        }

        public static void Write<T>(string fileName, T value)
        {
            lock (Sync)
            {
                string path = Path.Combine(DataFolder, fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var stream = File.Create(path))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, value);
                }
            }
        }
    }
}
