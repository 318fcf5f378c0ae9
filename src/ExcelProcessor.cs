/*
 * Merges Excel document messages, from the native app or a browser, into Detection's Excel fields.
 * Process ignores messages whose source does not match the active process, writes the previous log
 * when both doc id and filename change, then stores the new values and clears the Word fields so
 * only one document is current. It refreshes contact suggestions for native Excel, marks
 * first-time documents through CheckNewlyLoadedDocument, and reloads tags when the filename
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace GarreRia
{
    class ExcelProcessor
    {
        /// <summary>
        /// Filenames seen during this run; nothing here removes entries.
        /// </summary>
        private static List<string> loadedDocuments = new List<string>();

        public static void Process(string body, string source = null)
        {
            // A null source matches neither condition, so such messages are always processed.
            if ((source == "native" && Detection.activeProcessName != "excel") || (source == "web" && !Detection.supportedBrowsers.Contains(Detection.activeProcessName)))
            {
                return;
            }

            var incoming = JsonConvert.DeserializeObject<ExcelDataObject>(body);
            // Computed before Detection is overwritten: true only when no Excel document was
            // current and the message carries both docid and filename.
            var newlyLoaded = incoming.docid != "" && incoming.filename != "" && Detection.detExcelDocId == "" && Detection.detExcelFilename == "";
            // A change to a non-empty filename triggers the tag reload below.
            var newFileLoaded = Detection.detExcelFilename != incoming.filename && incoming.filename != "";

            // Both id and filename must differ; a change to only one keeps the current log open.
            if (Detection.detExcelDocId != incoming.docid && Detection.detExcelFilename != incoming.filename)
            {
                Logs.Log("Write excel log because filename updated");
                Detection.WriteLog();
            }
            Detection.detExcelDocId = incoming.docid;
            Detection.detExcelFilename = incoming.filename;
            Detection.detExcelDocName = incoming.docname;
            Detection.detExcelNewFile = incoming.newFile;
            Detection.detWordDocId = null;
            Detection.detWordFilename = null;
            Detection.detWordDocName = null;
            // Suggest Contacts
            if (Detection.activeProcessName == "excel")
            {
                ContactSuggest.SuggestActiveProcess();
            }
            // Newly loaded
            if (newlyLoaded)
            {
                CheckNewlyLoadedDocument();
            }
            if (newFileLoaded)
            {
                Tags.Reset();
                Tags.LoadCurrentActivityTag();
            }
        }

        /// <summary>
        /// True on the first sighting of a filename, false on every later one.
        /// </summary>
        private static void CheckNewlyLoadedDocument()
        {
            if (loadedDocuments.Contains(Detection.detExcelFilename))
            {
                Detection.detExcelNewlyLoaded = false;
                return;
            }
            Detection.detExcelNewlyLoaded = true;
            loadedDocuments.Add(Detection.detExcelFilename);
        }
    }
}
