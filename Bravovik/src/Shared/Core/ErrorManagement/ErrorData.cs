/*
 * Carries one error or message through the error system. Each constructor sets level to Message
 * unless a level is given, sets function and errorImage to None, and sets both message texts.
 * code, flags, functionData, stackTrace and innerException keep their defaults. ErrorController
 * builds its log line from reportMessage, code, stackTrace and innerException, and does so only
 * for ErrorLevel.Error, not from displayMessage.
 */
using System;

namespace Bravovik.Shared.Core.ErrorManagement {
    public class ErrorData {
        public ErrorLevel level;
        public CallbackFunctionsEnum function;
        public string displayMessage;
        public string reportMessage;
        public int code;
        public object functionData;
        public ErrorFlags flags;
        public string stackTrace;
        public Exception innerException;
        public ErrorImageEnum errorImage;

        public ErrorData() {
            level = ErrorLevel.Message;
            function = CallbackFunctionsEnum.None;
            displayMessage = "";
            reportMessage = "";
            errorImage = ErrorImageEnum.None;
        }

        /// <summary>
        /// The message goes only into displayMessage and reportMessage stays empty, so an entry
        /// built this way is logged without message text unless reportMessage is set.
        /// </summary>
        public ErrorData(string aMessage) {
            level = ErrorLevel.Message;
            function = CallbackFunctionsEnum.None;
            displayMessage = aMessage;
            reportMessage = "";
            errorImage = ErrorImageEnum.None;
        }

        public ErrorData(string aMessage, ErrorLevel aLevel) {
            level = aLevel;
            function = CallbackFunctionsEnum.None;
            displayMessage = aMessage;
            reportMessage = "";
            errorImage = ErrorImageEnum.None;
        }

        public ErrorData(string aMessage, ErrorLevel aLevel, CallbackFunctionsEnum aFunction) {
            level = aLevel;
            function = aFunction;
            displayMessage = aMessage;
            reportMessage = "";
            errorImage = ErrorImageEnum.None;
        }
    }
}
