/*
 * Strips local folder paths from stack traces and error messages before they are logged. In stack
 * traces, each line loses everything from the drive letter to the last backslash. In messages,
 * each special folder of the global ErrorController is replaced by its key, and a few localized
 * framework messages are rewritten into fixed texts.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Bravovik.Shared.Core.ErrorManagement {
    public class ErrorAnonymizer {

        public static string AnonymizeStackTrace(string stackTrace) {
            if(stackTrace != null) {
                string[] parts = stackTrace.Split('\n');
                string out_stackTrace = "";

                // Every line, including the last one, gets a trailing newline, and a carriage
                // return at the end of a line stays in place.
                foreach(string part in parts) {
                    int first = part.IndexOf("\\") - 2;
                    int last = part.LastIndexOf("\\") + 1;
                    if(first > 0) {
                        out_stackTrace += (part.Substring(0, first)) + (part.Substring(last)) + "\n";
                    } else {
                        out_stackTrace += part + "\n";
                    }
                }

                return out_stackTrace;
            }

            // A null trace yields a fixed placeholder text rather than an empty string.
            return "leerer StackTrace";
        }

        public static string RemoveFolderNamesFromErrorMessage(string message) {

            //replacing folders with tags marking special folders
            foreach(KeyValuePair<string, string> data in Statics.BravovikClassStatics.errorController.SpecialFolders) {
                string replacement = data.Key;
                if(data.Key == "RecoveryFolder" && Path.GetFileName(data.Value) == "Neuer Ordner") {
                    replacement = "Neuer Ordner";
                    message = message.Replace("Ein Teil des Pfades \"" + data.Value + "\\" + Statics.BravovikClassStatics.errorController.CurrentFilename + "\" konnte nicht gefunden werden.", "Es wurde ein Download in \"Neuer Ordner\" gestartet, der Pfad konnte aber nicht gefunden werden. Wahrscheinlich FolderDialog-Fehler.");
                }

                // Takes the text from the first double quote to the last, quotes included. This
                // has to happen before data.Value is replaced below, or the path would already be
                // a tag and the Contains check would fail.
                int first = message.IndexOf("\"");
                int last = message.LastIndexOf("\"");
                string fileName = "";
                if(first >= 0 && last > first) {
                    string fileNamePath = message.Substring(first, last - first + 1);
                    if(fileNamePath != null && fileNamePath.Contains(data.Value)) {
                        fileName = Path.GetFileNameWithoutExtension(fileNamePath.Substring(1, fileNamePath.Length - 2));
                        // Removing the quoted path leaves two spaces where it stood, which is why
                        // the replacements below search for text with a double space after
                        // "Datei".
                        message = message.Replace(fileNamePath, "");
                    }
                }

                if(data.Key == "Bravovik") {
                    // Only these fixed names are revealed. Any other file in the folder is
                    // reported generically.
                    bool sendfilename = fileName == "cloudroot" || fileName == "backuptree" || fileName == "backupfolders" || fileName == "sessionData" || fileName == "companyData" || fileName == "IntervallData" || fileName == "LastBackupDate" || fileName == "bravovikCloudFile" || fileName == "temproot1" || fileName == "temproot2";
                    message = message.Replace("Die Datei  konnte nicht gefunden werden.", (sendfilename ? "Die Datei " + fileName : "Eine Datei") + " im Bravovik-Ordner in AppData konnte nicht gefunden werden.");
                }

                if(data.Key == "Temp") {
                    message = message.Replace("Die Datei  konnte nicht gefunden werden.", "Eine Datei im Temp-Ordner in AppData konnte nicht gefunden werden.");
                }


                message = message.Replace(data.Value, replacement);
            }
            // Drops the current file name where it follows a slash or backslash, which also covers
            // paths outside every special folder.
            if(!String.IsNullOrEmpty(Statics.BravovikClassStatics.errorController.CurrentFilename)) {
                message = message.Replace("\\" + Statics.BravovikClassStatics.errorController.CurrentFilename, "");
                message = message.Replace("/" + Statics.BravovikClassStatics.errorController.CurrentFilename, "");
            }
            return message;
        }
    }
}
