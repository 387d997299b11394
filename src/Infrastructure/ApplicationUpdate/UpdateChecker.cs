using System;
using System.IO;

namespace RensaFen.Infrastructure.ApplicationUpdate
{
    public class UpdateChecker : IUpdateChecker
    {
        /// <summary>
        /// Any failure, network or parse, is swallowed and reported as no update, so startup never
        /// blocks on it.
        /// </summary>
        public bool IsNewVersionAvailable()
        {
            var currentSoftwareVersion = ApplicationInfo.Version;
            try
            {
                System.Version latestSoftwareVersion;
                using (var reader = new StreamReader(WebRequestFactory.BuildRequest("https://updates.example/checkversion.php").GetResponse().GetResponseStream()))
                {
                    // The first response line must parse as a version such as 1.2.3; otherwise the
                    // catch returns false.
                    latestSoftwareVersion = new System.Version(reader.ReadLine());
                }
                return currentSoftwareVersion < latestSoftwareVersion;
            }
            catch (Exception) {}

            return false;
        }
    }
}
