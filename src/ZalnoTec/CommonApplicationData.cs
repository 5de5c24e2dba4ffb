/*
 * Works out a company and application folder under either the machine-wide or the current user's
 * application data root, creates it if missing, and gives back its path through ToString.
 */
using System;
using System.IO;

namespace ZalnoTec
{
    /// <summary>
    /// The program's folder under the common (all users) application data folder.
    /// </summary>
    public class CommonApplicationData
    {
        private readonly string folder;

        public CommonApplicationData(string companyFolder, string applicationFolder, bool allUsers)
        {
            // When allUsers is false, the folder goes under the current user's roaming application
            // data instead of the shared root.
            Environment.SpecialFolder root = allUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData;
            folder = Path.Combine(Path.Combine(Environment.GetFolderPath(root), companyFolder), applicationFolder);
            // CreateDirectory also creates a missing company folder, so this one call builds both
            // levels.
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
        }

        public override string ToString()
        {
            return folder;
        }
    }
}
