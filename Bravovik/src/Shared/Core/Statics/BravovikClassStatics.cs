/*
 * Holds the shared cloud manager, task manager, error controller and an invalidation callback as
 * global statics. They stay null until assigned, and ErrorAnonymizer and ChunkFunctions read them
 * directly.
 */
using Bravovik.Shared.Core.Cloud;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.TaskManagement;

namespace Bravovik.Shared.Core.Statics {
    public class BravovikClassStatics {

        #region Managers

        public static CloudManager cloudmanager;
        public static TaskManager taskmanager;
        public static ErrorController errorController;

        #endregion

        #region Global Callback

        public delegate void InvalidaterDelegate();
        public static InvalidaterDelegate Invalidater;

        #endregion
    }
}
