using System;
using System.IO;

namespace Calrero.IO
{
    /// <summary>
    /// Suggests the per-user settings folders: the roaming and the local application-data folder,
    /// each followed by the company name and then the application name.
    /// </summary>
    public class SuggestSettingDirectory
    {
        public SuggestSettingDirectory(string companyName, string appName)
        {
            RoamingSettingDirectoryFullPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName, appName);
            LocalSettingDirectoryFullPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName, appName);
        }

        public string RoamingSettingDirectoryFullPath { get; private set; }

        public string LocalSettingDirectoryFullPath { get; private set; }

        public void CreateRoamingDirectory()
        {
            Directory.CreateDirectory(RoamingSettingDirectoryFullPath);
        }

        public void CreateLocalDirectory()
        {
            Directory.CreateDirectory(LocalSettingDirectoryFullPath);
        }
    }
}
