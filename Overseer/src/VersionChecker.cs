/*
 * Asks the update server for the latest version of Overseer (first line of its answer, optionally
 * followed by the download address on the second). When the server can't be reached or answers
 * something else, Failure is set and no new version is reported.
 */
using System;
using NorroVio;

namespace Overseer
{
    public class VersionChecker
    {
        public bool Failure { get; private set; }
        public bool NewVersionAvailable { get; private set; }
        public Version CurrentVersion { get; private set; }
        public Version LatestVersion { get; private set; }
        public string NewVersionPath { get; private set; }

        public VersionChecker()
        {
            CurrentVersion = new Version(ThisAssembly.AssemblyVersion);
            LatestVersion = CurrentVersion;
            NewVersionPath = UpdateServer.Address + "Download.aspx";
            try
            {
                string[] lines = UpdateServer.Ask("LatestVersion.aspx?product=Overseer").Split('\n');
                LatestVersion = new Version(lines[0].Trim());
                if (lines.Length > 1 && "" != lines[1].Trim())
                {
                    NewVersionPath = lines[1].Trim();
                }
                NewVersionAvailable = LatestVersion > CurrentVersion;
            }
            catch (Exception ex)
            {
                Failure = true;
                Log.Write("VersionChecker: {0}", ex.Message);
            }
        }
    }
}
