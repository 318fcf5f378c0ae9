/*
 * Finds folders that hold many subfolders, asks the user to confirm them, and stores confirmed
 * ones as path and taggable entries in the user's preferences. AutoDiscover queries the Windows
 * Search index for directories whose names contain one of five terms and offers only the first
 * nine results overall. SelectFolder lets the user pick a folder instead. Both rely on
 * CheckTaggableSubdirectories, which skips paths already stored and shows a Yes/No box listing up
 * to ten subfolder names. AddDynamicFolder updates an existing entry or appends a new one, then
 * saves preferences.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// One stored entry; entries are matched by exact path string, so C:\A and C:\A\ count as
    /// different folders.
    /// </summary>
    public class DynamicFolder
    {
        public string path { get; set; }
        public bool taggable { get; set; }
    }

    class DynamicFolders
    {
        private static string translationResource = "class.dynamic-folders";

        /// <summary>
        /// Returns true if the user confirmed at least one folder. Any exception, for example an
        /// unavailable search provider, ends the remaining searches but keeps the result reached so
        /// far.
        /// </summary>
        public static bool AutoDiscover()
        {
            bool newCustomerFolderFound = false;
            int counter = 0;
            try
            {
                // Each term's connection and command are disposed when its search ends.
                foreach (string folderName in new string[] { "Klanten", "Projecten", "Projects", "Clients", "Dossiers" })
                using (OleDbConnection objConnection = new OleDbConnection("Provider=Search.CollatorDSO;Extended Properties=\"Application=Windows\""))
                {
                    // The term goes inside a LIKE pattern, so any directory whose name contains it
                    // matches, for example Old Projects for Projects.
                    string strQuery = "SELECT System.ItemUrl FROM SystemIndex WHERE System.ItemType = 'Directory' AND System.Itemname LIKE '%" + folderName + "%' ";
                    objConnection.Open();

                    // Create OLE DB Command object and 
                    // set its properties
                    using (OleDbCommand objCommand = new OleDbCommand(strQuery, objConnection))
                    // Execute the Query
                    using (OleDbDataReader objReader = objCommand.ExecuteReader())
                    {
                        // Retrieve records from the data reader
                        while (objReader.Read())
                        {
                            // The index returns a URL; LocalPath turns it into the Windows path
                            // that is stored and compared.
                            Uri uri = new Uri(objReader[0].ToString());
                            counter++;

                            // Limit to 10 folders, don't check more folders
                            if (counter < 10 && CheckTaggableSubdirectories(uri.LocalPath, 10))
                            {
                                // AddDynamicFolder is not awaited, so saving continues while
                                // discovery moves on.
                                AddDynamicFolder(uri.LocalPath, true);
                                newCustomerFolderFound = true;
                            }
                        }
                    }
                }
            }
            catch { }
            return newCustomerFolderFound;
        }


        /// <summary>
        /// With savePreferences the picked path is stored with taggable set to the user's answer
        /// and returned either way; without it the path is returned only on Yes. Threshold 0 means
        /// any subfolder triggers the prompt. For a path already stored, no prompt appears and
        /// saving sets that entry's taggable flag to false. Cancel, an empty selection or an error
        /// gives null.
        /// </summary>
        public static async Task<string> SelectFolder(bool savePreferences)
        {
            try
            {
                using (var fbd = new FolderBrowserDialog())
                {
                    DialogResult result = fbd.ShowDialog();

                    if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                    {
                        string path = fbd.SelectedPath;
                        if (savePreferences)
                        {
                            await DynamicFolders.AddDynamicFolder(path, DynamicFolders.CheckTaggableSubdirectories(path, 0));
                            return path;
                        } else
                        {
                            return DynamicFolders.CheckTaggableSubdirectories(path, 0) ? path : null;
                        }
                        
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Does nothing when preferences are not loaded; the first entry with the same path is
        /// updated, otherwise a new entry is appended, and either way preferences are saved.
        /// </summary>
        public static async Task AddDynamicFolder(string path, bool taggableFolder)
        {
            if (Preferences.userPreferences != null)
            {
                // Check if existing path exists, update if necessary
                foreach (DynamicFolder dynamicFolder in Preferences.userPreferences.document_folders.folders)
                {
                    if (dynamicFolder.path == path)
                    {
                        dynamicFolder.taggable = taggableFolder;
                        await Preferences.SavePreferences();
                        return;
                    }
                }

                // Add new entry
                DynamicFolder newDynamicFolder = new DynamicFolder();
                newDynamicFolder.path = path;
                newDynamicFolder.taggable = taggableFolder;
                Preferences.userPreferences.document_folders.folders.Add(newDynamicFolder);
                await Preferences.SavePreferences();
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes. Traced with 14 subfolders and threshold 10:
        /// ten names are listed, then the remaining text followed by 4... A missing or unreadable
        /// path returns false.
        /// </summary>
        public static bool CheckTaggableSubdirectories(string path, int countThreshold)
        {

            // Return false if path was already added to user preferences
            if (Preferences.userPreferences != null)
            {
                // Check if path already exists
                foreach (DynamicFolder dynamicFolder in Preferences.userPreferences.document_folders.folders)
                {
                    if (dynamicFolder.path == path)
                    {
                        return false;
                    }
                }
            }

            try
            {
                string[] dirs = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
                if (dirs.Length > countThreshold)
                {
                    int counter = 0;
                    string directories = "";
                    foreach (string dir in dirs)
                    {
                        if (counter == 10)
                        {
                            directories += Translation.Get("REMAINING", translationResource) + (dirs.Length - 10).ToString() + "..";
                            break;
                        }
                        counter++;

                        // The last separator-delimited segment is the subfolder's own name.
                        String[] subdirectories = dir.Split(System.IO.Path.DirectorySeparatorChar);
                        String subdirectory = subdirectories[subdirectories.Length - 1];
                        directories += "- " + subdirectory + Environment.NewLine;
                    }

                    // The caption lookup passes no resource name, unlike the other lookups here.
                    return MessageBox.Show(Translation.Get("CONFIRM_CUSTOMER_FOLDERS", translationResource) + Environment.NewLine + Environment.NewLine + directories, Translation.Get("FOLDERS"), MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
            }
            catch { }

            return false;
        }
    }
}
