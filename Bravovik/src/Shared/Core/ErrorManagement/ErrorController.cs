/*
 * Collects ErrorData entries in memory and writes Error-level entries and reported exceptions to
 * the error log with folder paths anonymized, then uploads the newest error log file to the
 * server. The ActiveFolder, RecoveryFolder and CurrentPath setters and CurrentFilename feed the
 * anonymizer. The anonymizer reads these values through BravovikClassStatics.errorController
 * rather than through this instance, so only the registered controller's values take effect. Each
 * logged error triggers a full upload.
 */
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Collections.Generic;
using System.IO;
using SystemFileSystem = System.IO.File;
using WinForms = System.Windows.Forms;

namespace Bravovik.Shared.Core.ErrorManagement {
    public class ErrorController {
        /// <summary>
        /// Grows without limit until Clear is called. Only Error-level entries also reach the log.
        /// </summary>
        private List<ErrorData> errorList;
        public string ActiveFolder {
            set {
                SpecialFolders["ActiveFolder"] = value;
            }
        }
        public string RecoveryFolder {
            set {
                SpecialFolders["RecoveryFolder"] = value;
            }
        }
        /// <summary>
        /// Removed from messages wherever it follows a slash or backslash, even outside the special
        /// folders.
        /// </summary>
        public string CurrentFilename { get; set; }
        public string CurrentPath {
            set {
                SpecialFolders["CurrentPath"] = value;
            }
        }
        /// <summary>
        /// Keys must match the ones ErrorAnonymizer checks ("Bravovik", "Temp", "RecoveryFolder").
        /// The setters above add or overwrite ActiveFolder, RecoveryFolder and CurrentPath.
        /// </summary>
        public Dictionary<string, string> SpecialFolders { get; private set; } = new Dictionary<string, string>() {
            { "Bravovik", FileSystem.GetAppDataPath(false, false) },
            { "Temp", FileSystem.GetAppDataPath(true, false) },
            { "StartupPath", WinForms.Application.StartupPath }
        };

        public ErrorController() {
            errorList = new List<ErrorData>();
        }

        /// <summary>
        /// add error in error list and write into errorlog if error is error
        /// </summary>
        /// <param name="data"></param>
        public void Add(ErrorData data) {
            errorList.Add(data);

            if(data.level == ErrorLevel.Error) {
                AddErrorLog(data);
            }
        }

        public void Clear() {
            errorList.Clear();
        }

        /// <summary>
        /// GetLast Error in list
        /// </summary>
        /// <returns>last Error or null if list is empty</returns>
        public ErrorData GetLastError() {
            if(errorList.Count > 0) {
                return errorList[errorList.Count - 1];
            }

            return null;
        }

        /// <summary>
        /// Builds the log text as the outer message followed by each differing inner message,
        /// separated by spaces. A newline follows, then the stack traces of the outer and inner
        /// exceptions. An inner message or trace is skipped only when it equals the one added last,
        /// so repeats from further back are still added.
        /// </summary>
        private string FormatErrorLog(string message, string stackTrace, Exception innerException) {
            string outMessage = ErrorAnonymizer.RemoveFolderNamesFromErrorMessage(message);
            string outStackTrace = "\n" + ErrorAnonymizer.AnonymizeStackTrace(stackTrace);

            while(innerException != null) {
                // If the inner message equals the previous one, Contains is also true, so the test
                // reduces to whether the two messages differ.
                if(innerException.Message != message || !message.Contains(innerException.Message)) {
                    message = innerException.Message;
                    outMessage += " " + ErrorAnonymizer.RemoveFolderNamesFromErrorMessage(message);
                }

                if(innerException.StackTrace != stackTrace) {
                    stackTrace = innerException.StackTrace;
                    outStackTrace += ErrorAnonymizer.AnonymizeStackTrace(stackTrace);
                }

                innerException = innerException.InnerException;
            }

            return outMessage + outStackTrace;
        }

        /// <summary>
        /// add error info but not error data to logs
        /// </summary>
        /// <param name="ex"></param>
        public void AddErrorLog(Exception ex, bool sendLogs = true) {
            string message = "ErrorController > ";

            BravovikLogger.log.Error(message + FormatErrorLog(ex.Message, ex.StackTrace, ex.InnerException));

            if(sendLogs) {
                SendErrorLogs();
            }
        }

        /// <summary>
        /// message sits between the prefix and the formatted exception with no separator, so
        /// callers end it with " &gt; ".
        /// </summary>
        public void AddErrorLog(string message, Exception ex, bool sendLogs = true) {
            string text = "ErrorController > ";

            BravovikLogger.log.Error(text + message + FormatErrorLog(ex.Message, ex.StackTrace, ex.InnerException));

            if(sendLogs) {
                SendErrorLogs();
            }
        }

        /// <summary>
        /// Unlike the public overloads, this one always uploads the logs. It logs reportMessage,
        /// not displayMessage.
        /// </summary>
        private void AddErrorLog(ErrorData data) {
            string message = "ErrorController > Error ";

            BravovikLogger.log.Error(message + data.code + " > " + FormatErrorLog(data.reportMessage, data.stackTrace, data.innerException));

            SendErrorLogs();
        }

        public void SendErrorLogs() {
            string errorlog = "";

            // Only files matching error_BackupClient_*.log in the logs folder are considered.
            DirectoryInfo logs = new DirectoryInfo(Path.Combine(FileSystem.GetAppDataPath(false, true), "logs"));
            FileInfo[] logfiles = logs.GetFiles("error_BackupClient_*.log");

            if(logfiles.Length > 0) {
                // Starts from the last file the directory listing returns and switches to any file
                // with a later creation time. With no log files, an empty string is sent.
                FileInfo lastErrorLog = logfiles[logfiles.Length - 1];

                foreach(var file in logfiles) {
                    if(file.CreationTime > lastErrorLog.CreationTime) {
                        lastErrorLog = file;
                    }
                }

                errorlog += FileSystem.ReadTextFromLocalAppData("logs", lastErrorLog.Name, true);
            }


            ErrorRequest request = new ErrorRequest() {
                error = errorlog
            };

            string sendStatus = "";

            try {
                sendStatus = Authentication.SendErrorLogs(request);
            } catch(NoInternetConnectionException ex) {
                // Failures are logged with sendLogs set to false, so a failing upload does not
                // call SendErrorLogs again and recurse.
                AddErrorLog("SendErrorLogs > No Internet Connection > ", ex, false);
            } catch(UnexpectedServerErrorException ex) {
                AddErrorLog("SendErrorLogs > Unexpected Server Error > ", ex, false);
            } catch(WrongTokenException ex) {
                AddErrorLog("SendErrorLogs > Wrong Token > ", ex, false);
            } catch(Exception ex) {
                AddErrorLog("SendErrorLogs > Exception > ", ex, false);
            }

            // Any reply other than this exact text counts as a failure, including the empty status
            // left when an exception was caught.
            if(sendStatus != "Error added to DB") {
                BravovikLogger.log.Error("Failed to send ErrorLogs > " + sendStatus);
            }
        }
    }
}
