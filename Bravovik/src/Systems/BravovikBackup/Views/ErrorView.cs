/*
 * Shows the most recent error from the error controller as a full view and turns its callback
 * function and flags into buttons and recovery steps. The constructor reads the error once into
 * actualError and sets the image, texts and visible buttons. For offline errors whose saved
 * request data passes HasDataErrors, it also starts a 15-second timer that calls
 * ExecuteServerFunction, which resends the saved request and opens the next view once it succeeds.
 * The button handlers branch on the same error: they return to an earlier view, log in again, or
 * clear session, company and controller state and go to login. Helpers marked internal static are
 * reachable by other code, and they record failures as new errors before opening the error view.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.SystemFunctions;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.Core.General;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.Helpers;
using Bravovik.Shared.Core.UnifiedCloud;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class ErrorView : TemplateView
    {
        /// <summary>
        /// Read once in the constructor and shared by every handler. It stays null when the
        /// controller has no error. ResendPurchaseRequest can rewrite its function, data and flags
        /// so that later retries send less.
        /// </summary>
        ErrorData actualError;
        /// <summary>
        /// Created only for NoInternet errors whose saved data is valid, and null otherwise. That
        /// is why each use checks for null or uses ?. before calling Stop.
        /// </summary>
        private Timer serverFunctionTimer;

        public ErrorView() : base()
        {
            InitializeComponent();
            // The loading indicator may still be showing from the action that failed, so it is
            // hidden before anything else is set up.
            GeneralPage.HideLoadingIndicator();

            // Taking the error here, rather than at click time, keeps every handler working on the
            // same error even if the controller records new ones later.
            actualError = BravovikClassStatics.errorController.GetLastError();

            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            
            // Errors of level Error block returning to the last view, and warnings and messages
            // allow it. A null error also gives true, because null compared with ErrorLevel.Error
            // is false.
            backToLastView = actualError?.level == ErrorLevel.Error ? false : true;

            // The three buttons are styled before the null check, so the OK button is drawn
            // correctly even when there is no error to show.
            labelClose.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            labelRepeat.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            labelSend.SetBigDefaultBtn(Properties.Resources.ResourceManager);

            // With no error, the designer defaults stay: the placeholder text, the error image and
            // only the OK button. Clicking it falls through to opening the last view.
            if (actualError == null)
            {
                return;
            }

            //Fehlerbild setzen
            if (actualError.errorImage != ErrorImageEnum.None)
            {
                switch (actualError.errorImage)
                {
                    case ErrorImageEnum.Error:
                        errorPic.Image = Properties.Resources.Error_Bravovik_140x140;
                        break;
                    case ErrorImageEnum.Warning:
                        errorPic.Image = Properties.Resources.Sorry_Bravovik_140x140;
                        break;
                    case ErrorImageEnum.Message:
                        errorPic.Image = Properties.Resources.Sorry_Bravovik_140x140;
                        break;
                    case ErrorImageEnum.Hdd:
                        errorPic.Image = Properties.Resources.Festplattenspeicher_Bravovik_140x140;
                        break;
                    case ErrorImageEnum.Memory:
                        errorPic.Image = Properties.Resources.RAM_Bravovik_140x140;
                        break;
                }
            }
            else
            {
                switch (actualError.level)
                {
                    case ErrorLevel.Error:
                        errorPic.Image = Properties.Resources.Error_Bravovik_140x140;
                        break;
                    case ErrorLevel.Warning:
                        errorPic.Image = Properties.Resources.Sorry_Bravovik_140x140;
                        break;
                    case ErrorLevel.Message:
                        errorPic.Image = Properties.Resources.Sorry_Bravovik_140x140;
                        break;
                }
            }

            // Upper-cased to match the all-caps designer labels. HasDataErrors may append a German
            // note to this text later in the constructor.
            errorLabel.Text = actualError.displayMessage.ToUpper();
            // The designer hides the send button; an error can be reported (the offline case hides it again below).
            labelSend.Visible = true;

            // The configuration shortcut only makes sense while a session exists, so it shows only
            // when a session token is present.
            pictureBoxConfiguration.Visible = SessionData.GetSessionToken() == null ? false : true;

            if (actualError != null)
            {
                //Funktion
                if (actualError.function == CallbackFunctionsEnum.DifferentDataLogin || actualError.function == CallbackFunctionsEnum.DifferentDataRegister)
                {
                    labelRepeat.Text = "ABBRECHEN";
                    labelRepeat.Visible = true;
                    if (actualError.function == CallbackFunctionsEnum.DifferentDataLogin)
                    {
                        labelClose.Text = "LOGIN";
                    }
                }
                else if (actualError.function == CallbackFunctionsEnum.CancelBackup)
                {
                    labelRepeat.Text = "ZURÜCK";
                    labelRepeat.Visible = true;
                }
                else if (actualError.flags.HasFlag(ErrorFlags.NoInternet))
                {
                    labelClose.Text = "ABBRECHEN UND AUSLOGGEN";
                    labelRepeat.Text = "WIEDERHOLEN";

                    // Offline, the error report cannot be sent and the configuration view is not
                    // offered, so both are hidden again.
                    labelSend.Visible = false;
                    pictureBoxConfiguration.Visible = false;

                    // The repeat button and the automatic retry are offered only when the saved
                    // data has the expected type. Otherwise only the close button with logout
                    // remains.
                    if (!HasDataErrors())
                    {
                        labelRepeat.Visible = true;
                        // The timer starts enabled with a 15,000 ms interval. The direct call
                        // right after it tries once at once, so the first retry does not wait 15
                        // seconds.
                        serverFunctionTimer = new Timer() { Interval = 15000, Enabled = true };
                        serverFunctionTimer.Tick += ExecuteServerFunction;
                        ExecuteServerFunction(null, null);
                    }
                }

                // Either this specific error code or the SwitchToLogout function means the session
                // has ended. In that case all local login state is torn down while the view is
                // still showing, before the user presses a button.
                if (actualError.code == 10103006 || actualError.function == CallbackFunctionsEnum.SwitchToLogout)
                {
                    GeneralPage.StopTimersAfterLogout();
                    // After logout the token timer is set to 500 ms, a much shorter interval than
                    // the 15,000 ms used elsewhere in this class.
                    GeneralPage.tokenTimer.Interval = 500;

                    FileSystem.DeleteFileFromLocalAppData(Config.sessionDataFilePath);
                    SessionData.Clear();
                    CompanyData.Clear();
                    // Dropping the cloud manager and the backup controller means that the next
                    // login builds them fresh, as DoLogin does with new BackupController.
                    BravovikClassStatics.cloudmanager = null;
                    Program.backupController = null;
                    BravovikClassStatics.errorController.Clear();
                    Config.isBackupFolderLoaded = false;
                }
            }

            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Handles the second button, whose text the constructor sets to ABBRECHEN, ZURÜCK or
        /// WIEDERHOLEN.
        /// </summary>
        private void LabelRepeat_Click(object sender, EventArgs e)
        {
            if (actualError != null)
            {
                if (actualError.flags.HasFlag(ErrorFlags.NoInternet))
                {
                    // For offline errors this runs the same retry that the timer runs. A null
                    // sender keeps it out of the automatic-retry log line. None of the NoInternet
                    // functions match the switch below.
                    ExecuteServerFunction(null, null);
                }

                switch (actualError.function)
                {
                    // Cancelling a login with different data drops the entered password and all
                    // session and company data before going back.
                    case CallbackFunctionsEnum.DifferentDataLogin:
                        TempData.password = null;
                        SessionData.Clear();
                        CompanyData.Clear();
                        GeneralPage.OpenNewView(GeneralPage.lastView);
                        return;
                    case CallbackFunctionsEnum.DifferentDataRegister:
                        // Registration has no session yet, so only the company data entered for it
                        // is cleared.
                        CompanyData.Clear();
                        GeneralPage.OpenNewView(GeneralPage.lastView);
                        return;
                    case CallbackFunctionsEnum.CancelBackup:
                        GeneralPage.OpenNewView(GeneralPage.lastView);
                        return;
                }
            }
        }

        /// <summary>
        /// Async void because it awaits the backup cancellation. Exceptions that escape it are not
        /// observed by the caller.
        /// </summary>
        private async void LabelClose_Click(object sender, EventArgs e)
        {
            if (actualError != null)
            {
                //Im Offlinemodus abbrechen und ausloggen, zu Login
                if (actualError.flags.HasFlag(ErrorFlags.NoInternet))
                {
                    // The timer is stopped first, so that a tick cannot reopen a view while the
                    // teardown runs.
                    serverFunctionTimer?.Stop();
                    if (Program.backupController != null)
                        await Program.backupController.CancelBackup();

                    FileSystem.DeleteFileFromLocalAppData(Config.sessionDataFilePath);
                    CompanyData.Clear();
                    BravovikClassStatics.cloudmanager = null;
                    Program.backupController = null;

                    BravovikClassStatics.errorController.Clear();
                    Config.isBackupFolderLoaded = false;

                    GeneralPage.StopTimersAfterLogout();
                    GeneralPage.tokenTimer.Interval = 500;
                    GeneralPage.OpenNewView(ViewEnum.login);
                }

                switch (actualError.function)
                {
                    //Einfach vorherige Seite aufrufen
                    case CallbackFunctionsEnum.None:
                        // A process view is not returned to directly, because the process it
                        // showed has ended with this error, so the main view opens instead.
                        if (GeneralPage.lastView == ViewEnum.backupProcess || GeneralPage.lastView == ViewEnum.recoveryProcess)
                            GeneralPage.OpenNewView(ViewEnum.main);
                        else
                            GeneralPage.OpenNewView(GeneralPage.lastView);
                        break;

                    //Ausloggen, zu Login
                    case CallbackFunctionsEnum.SwitchToLogout:
                        GeneralPage.OpenNewView(ViewEnum.login);
                        break;

                    //Mit vorhandenen Daten einloggen
                    case CallbackFunctionsEnum.DifferentDataLogin:
                        CompanyData.Clear();
                        // Logs in with the email already in the session and the password kept in
                        // TempData, passing errorLabel so the unverified-email note appears in
                        // this view.
                        DoLogin(errorLabel);
                        break;

                    //Neu eingeben
                    case CallbackFunctionsEnum.DifferentDataRegister:
                        CompanyData.Clear();
                        GeneralPage.OpenNewView(ViewEnum.register);
                        break;

                    //Backup Abbruch
                    case CallbackFunctionsEnum.CancelBackup:
                        await Program.backupController.CancelBackup();

                        // The server logout runs on a background task so the UI thread is not held
                        // up by the request. SessionData is cleared only after Logout returns,
                        // inside that task, while the local teardown below goes on at once.
                        new Task(() =>
                        {
                            Authentication.Logout();
                            SessionData.Clear();
                        }).Start();

                        FileSystem.DeleteFileFromLocalAppData(Config.sessionDataFilePath);
                        CompanyData.Clear();
                        BravovikClassStatics.cloudmanager = null;
                        Program.backupController = null;

                        BravovikClassStatics.errorController.Clear();
                        Config.isBackupFolderLoaded = false;

                        GeneralPage.StopTimersAfterLogout();
                        GeneralPage.tokenTimer.Interval = 500;

                        GeneralPage.OpenNewView(ViewEnum.login);
                        break;
                }
                // With an error present, the handler always ends here, so the final line runs only
                // when the constructor found no error.
                return;
            }
            GeneralPage.OpenNewView(GeneralPage.lastView);
        }

        private void LabelSend_Click(object sender, EventArgs e)
        {
            // Sends the collected error logs. The button shows for every loaded error except
            // offline ones.
            BravovikClassStatics.errorController.SendErrorLogs();
        }

        private void PictureBoxConfiguration_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }

        /// <summary>
        /// Also the login of LoginView; messageLabel shows the unverified-email note.
        /// </summary>
        internal static void DoLogin(Label messageLabel)
        {
            // The indicator is shown here and hidden in the finally block, so every path,
            // including the error views opened in the catch blocks, ends with it hidden.
            GeneralPage.ShowLoadingIndicator();

            try
            {
                // The login takes SessionData.email and TempData.password, so both must be set
                // before calling. LoginStatus is matched against exact server strings.
                var responseData = Authentication.Login(SessionData.email, TempData.password);

                //Login durchgeführt
                if (responseData.LoginStatus == "Successfull")
                {
                    // The user folder name is the MD5 hash of the email, so each account gets its
                    // own app-data folder, and it is created if missing.
                    FileSystem.userFolder = Hashing.GetMD5HashFromString(SessionData.email);
                    if (!System.IO.Directory.Exists(FileSystem.GetAppDataPath(false, false)))
                    {
                        System.IO.Directory.CreateDirectory(FileSystem.GetAppDataPath(false, false));
                    }
                    SessionData.loginToken = responseData.SessionToken;

                    // New controllers are built for the logged-in user. The main view opens only
                    // when the backup controller has root keys, and otherwise no view is opened
                    // from here.
                    Program.backupController = new BackupController();
                    Program.deviceController = new DeviceController();


                    GeneralPage.isJustLoggedIn = true;
                    GeneralPage.StartTimersAfterLogin();

                    //zu backup
                    if (Program.backupController.HasRootKeys)
                        GeneralPage.OpenNewView(ViewEnum.main);
                }
                //Email noch nicht bestätigt
                else if (responseData.LoginStatus == "User is not verified")
                {
                    // For an unverified account the note is written into the passed label, and the
                    // current view stays open.
                    messageLabel.Text = "DEINE EMAIL WURDE NOCH NICHT BESTÄTIGT. BITTE PRÜFE DEIN EMAIL-POSTFACH.";
                }
                //Fehlerhafte Daten, zurück zum login
                else
                {
                    // LoginView reads these static fields when it opens and shows the message
                    // there.
                    LoginView.errorMessage = "EMAIL ODER PASSWORT SIND FALSCH";
                    LoginView.showErrorMessage = true;
                    GeneralPage.OpenNewView(ViewEnum.login);
                }
            }
            catch (NoInternetConnectionException exc)
            {
                // No connection during login becomes a plain Error with function None, so the
                // error view later offers only OK, which goes back to the last view.
                ErrorData errorObject = new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.None,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                };
                BravovikClassStatics.errorController.Add(errorObject);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (UnexpectedServerErrorException exc)
            {
                ErrorData errorObject = new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.None,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = "Aufgerufene Funktion: Login\n\n" + exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                };
                BravovikClassStatics.errorController.Add(errorObject);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (Exception exc)
            {
                // Any other failure is recorded with function DifferentDataLogin, so the error
                // view offers LOGIN to try again and ABBRECHEN to clear the data.
                ErrorData errorObject = new ErrorData()
                {
                    code = 00000123,
                    function = CallbackFunctionsEnum.DifferentDataLogin,
                    level = ErrorLevel.Error,
                    displayMessage = "Beim Login ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                    reportMessage = "Aufgerufene Funktion: Login\n\n" + exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                };
                BravovikClassStatics.errorController.Add(errorObject);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            finally
            {
                GeneralPage.HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Timer to repeat the action, if the error was caused by a missing internet connection.
        /// Opens the main view, if the action was succesfull:
        /// Custom action (for just missing internet...):
        /// Resend Feedback -> open main view
        /// Resend Registration -> open welcome view
        /// Resend Purchase -> open main view
        /// Resend recovery/backup -> handled by TaskManager task (once the connection is working again)
        /// </summary>
        private async void ExecuteServerFunction(object sender, EventArgs e)
        {
            // Without a case that changes it, the retry returns to the last view. This is the
            // outcome for cloud-root verification, occupied space, token refresh, company data and
            // the two waiting cases.
            ViewEnum view = GeneralPage.lastView;

            // Named for the report message in the UnexpectedServerErrorException handler. The
            // cases that do not set it report "none".
            string calledFunction = "none";

            // Timer ticks pass the timer as sender, while the constructor and the repeat button
            // pass null, so only automatic repeats are logged.
            if (sender != null)
            {
                BravovikLogger.log.Debug("Automatische Wiederholung der Serverfunktion");
            }

            try
            {
                switch (actualError.function)
                {
                    case CallbackFunctionsEnum.NoInternetFeedback:
                        calledFunction = "SendFeedback";
                        // On a failed but answered feedback call the user is taken back to the
                        // feedback view to send again. The same pattern holds for registration and
                        // storage offers.
                        if (ResendFeedback())
                        {
                            view = ViewEnum.main;
                        }
                        else
                        {
                            view = ViewEnum.feedback;
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetRegister:
                        calledFunction = "Register";
                        if (ResendRegistration())
                        {
                            view = ViewEnum.welcome;
                        }
                        else
                        {
                            view = ViewEnum.choosePassword;
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetPurchase:
                        calledFunction = "BuyStorage";
                        // A purchase rejected by the server adds a warning in
                        // ResendPurchaseRequest and opens the error view, which shows that
                        // warning.
                        if (ResendPurchaseRequest(false))
                        {
                            view = ViewEnum.main;
                        }
                        else
                        {
                            view = ViewEnum.error;
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetUpdateCompany:
                        calledFunction = "UpdateCompany + BuyStorage";
                        if (ResendPurchaseRequest(true))
                        {
                            view = ViewEnum.main;
                        }
                        else
                        {
                            view = ViewEnum.error;
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetCloudRootVerification:
                        // Awaited, so the timer is stopped and the view opened only after the
                        // verification task completes.
                        await BravovikDataStatics.cloudRoot.StartCloudRootVerification(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot);
                        break;
                    case CallbackFunctionsEnum.NoInternetOccupiedSpace:
                        calledFunction = "GetOccupiedSpace";
                        RetryGetCloudOccupiedSpace();
                        break;
                    case CallbackFunctionsEnum.NoInternetTokenRefresh:
                        calledFunction = "RefreshToken";
                        RetryRefreshToken();
                        // After a successful token refresh the paused backup resumes, the token
                        // timer is set to the next refresh, and the login timers start again.
                        Program.backupController.TogglePauseBackup(false);
                        ScheduleTokenRefresh();
                        GeneralPage.StartTimersAfterLogin();
                        break;
                    case CallbackFunctionsEnum.NoInternetGetCompanyData:
                        RetryGetCompanyData();
                        break;
                    case CallbackFunctionsEnum.NoInternetRequestOffer:
                        if (RetryRequestStorageOffer())
                        {
                            view = ViewEnum.main;
                        }
                        else
                        {
                            view = ViewEnum.requestOffer;
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetRecovery:
                        // Recovery and backup are not resent from here. The view waits, checking
                        // once per second, until the task manager reports a connection, and then
                        // returns to the last view. The timer is stopped on each pass so that
                        // ticks do not start more waiting loops. On the first call from the
                        // constructor the timer already exists and is stopped on the first pass.
                        while (!BravovikClassStatics.taskmanager.connected)
                        {
                            if (serverFunctionTimer != null)
                            {
                                serverFunctionTimer.Stop();
                            }
                            await Task.Delay(1000);
                        }
                        break;
                    case CallbackFunctionsEnum.NoInternetCloudBackup:
                        while (!BravovikClassStatics.taskmanager.connected)
                        {
                            if (serverFunctionTimer != null)
                            {
                                serverFunctionTimer.Stop();
                            }
                            await Task.Delay(1000);
                        }
                        break;
                }

                // The timer is stopped here only after the switch succeeds. Token and server errors
                // stop it in their catch; other exceptions leave the retries running.
                if (serverFunctionTimer != null)
                {
                    serverFunctionTimer.Stop();
                }

                // Reached only on success, so a failed attempt leaves this view and the running
                // timer in place for the next tick.
                GeneralPage.OpenNewView(view);
            }
            catch (NoInternetConnectionException)     //catch NoInternet (don't, as this will be caused recurringly)
            {
                //Wenn es keinen Erfolgt gab, wird das Formular, welches neuen Aufruf simuliert bleiben und dadurch dieses Event erneut ausgelöst
            }
            catch (WrongTokenException exc)
            {
                // A rejected token ends the session: the new error carries SwitchToLogout, whose
                // constructor branch clears all login state.
                serverFunctionTimer?.Stop();
                ErrorData errorObject = new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.SwitchToLogout,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                };
                BravovikClassStatics.errorController.Add(errorObject);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (UnexpectedServerErrorException exc)
            {
                ErrorData errorObject = new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.None,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = $"Aufgerufene Funktion: {calledFunction}\n\n" + exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                };
                serverFunctionTimer?.Stop();
                BravovikClassStatics.errorController.Add(errorObject);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (Exception exc)
            {
                // Other exceptions are only logged, and the timer keeps running, so the retry
                // repeats every 15 seconds.
                BravovikClassStatics.errorController.AddErrorLog(exc, true);
            }
        }

        /// <summary>
        /// Tries to repeat the Feedback function with the saved data (errorObject.functionData)
        /// If error is called again, the function will throw an exception, 
        /// and return false in all other cases
        /// </summary>
        /// <returns></returns>
        private bool ResendFeedback()
        {
            // The cast relies on HasDataErrors having checked that functionData is a
            // FeedbackRequest. Success is recognised only by this exact reply text.
            string response = Authentication.SendFeedback((FeedbackRequest)actualError.functionData);
            if (response == "Thank you very much for you feedback!")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tries to repeat the Register function with the saved data (SolteRel/DataStructures/CompanyData)
        /// If error is called again, the function will throw an exception, 
        /// and return false in all other cases
        /// </summary>
        /// <returns></returns>
        internal static bool ResendRegistration()
        {
            // The request is rebuilt from CompanyData, the static store the registration form
            // filled, and no saved function data is used.
            string response = Authentication.Register(new RegisterRequest()
            {
                adminData = CompanyData.userData,
                compName = CompanyData.compData.compName
            });

            if (response.Equals("Successfull"))
            {
                // On success the new account's email and password are copied into the session and
                // temp data, so that a later login can use them.
                SessionData.email = CompanyData.userData.Email;
                TempData.password = CompanyData.userData.password;
                FileSystem.userFolder = Hashing.GetMD5HashFromString(SessionData.email);
                if (!System.IO.Directory.Exists(FileSystem.GetAppDataPath(false, false)))
                {
                    System.IO.Directory.CreateDirectory(FileSystem.GetAppDataPath(false, false));
                }

                // A fresh account gets new root keys and a cloud root with a random 16-byte ID.
                // The old cloudroot file is deleted and then written again as JSON.
                RootKeyPackageFunctions.CreateNewKeys();

                BravovikDataStatics.cloudRoot = new CloudRoot() { ID = RandomFunctions.GenerateRandom16BytesString() };

                FileSystem.DeleteFileFromLocalAppData(Config.cloudroot);
                FileSystem.WriteTextToLocalAppData(Config.cloudroot, BravovikDataStatics.cloudRoot.GetRootAsJSON(), false);

                return true;
            }
            else if (response == "Email already in use")
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tries to repeat the purchase with the saved data (errorObject.functionData)
        /// If error is called again, the function will throw an exception, 
        /// and return false in all other cases
        /// </summary>
        /// <returns></returns>
        private bool ResendPurchaseRequest(bool resendUpdateCompany)
        {
            BuyStorageRequest request;
            bool updateSuccessfull = false;

            if (resendUpdateCompany)
            {
                // HasDataErrors checked this layout: the first element is the UpdateRequest and
                // the second the BuyStorageRequest.
                var requests = (object[])actualError.functionData;

                var updateRequest = (UpdateRequest)requests[0];

                string updateResponse = Authentication.UpdateCompany(updateRequest);

                // The new billing address is copied into the company data before the reply is
                // checked, so it is kept even when the update is refused.
                CompanyData.compData.billingAddress = updateRequest.newBillingAddress.Copy();

                if (updateResponse == "Data updated!")
                {
                    updateSuccessfull = true;
                    // Saved only after the server confirms, and only then is the purchase request
                    // taken from the array.
                    Config.SaveCompanyDataFile();

                    request = (BuyStorageRequest)requests[1];
                }
                else
                {
                    // A refused update is recorded as a warning with function None, and no
                    // purchase is tried.
                    var newError = new ErrorData()
                    {
                        level = ErrorLevel.Warning,
                        function = CallbackFunctionsEnum.None,
                        displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = updateResponse,
                        code = 10103004
                    };
                    BravovikClassStatics.errorController.Add(newError);

                    return false;
                }
            }
            else
            {
                request = (BuyStorageRequest)actualError.functionData;
            }

            string response;

            try
            {
                response = Authentication.BuyStorage(request);

                // Either of these two server replies counts as success. The company data is then
                // fetched so that the new storage size appears.
                if (response.Equals("Successfully added payment!") || response.Equals("New information received and has been updated!"))
                {
                    GetCompanyDataAfterPurchase();
                    return true;
                }
                else
                {
                    // A refused purchase keeps function NoInternetPurchase, so the new warning can
                    // be offered for retry. It has no NoInternet flag, so the error view does not
                    // retry it automatically.
                    ErrorData errorObject = new ErrorData
                    {
                        level = ErrorLevel.Warning,
                        function = CallbackFunctionsEnum.NoInternetPurchase,
                        displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = response,
                        code = 10103003
                    };
                    BravovikClassStatics.errorController.Add(errorObject);

                    return false;
                }
            }
            catch (Exception exc)
            {
                //catch NoInternet (don't, as this will be caused recurringly)
                if (updateSuccessfull && exc.GetType() != typeof(NoInternetConnectionException))
                {
                    actualError.function = CallbackFunctionsEnum.NoInternetPurchase;
                    actualError.functionData = request;
                    actualError.flags = 0;
                }

                // The exception is always rethrown, so ExecuteServerFunction's catch blocks decide
                // whether the timer stops.
                throw;
            }
        }

        /// <summary>
        /// Tries to repeat the get occupied space function
        /// </summary>
        private void RetryGetCloudOccupiedSpace()
        {
            // The value is divided by 1,000,000,000, so 2,500,000,000 becomes 2.5, and is saved
            // with the company data file.
            CompanyData.occupiedSpace = Authentication.GetOccupiedSpace() / (1000.0f * 1000.0f * 1000.0f);
            Config.SaveCompanyDataFile();
        }

        /// <summary>
        /// Tries to repeat the token refresh
        /// </summary>
        internal static void RetryRefreshToken()
        {
            // The refreshed session is written to the session data file so that it lasts beyond
            // this run.
            Authentication.RefreshToken();
            Config.SaveSessionDataFile();
        }

        /// <summary>
        /// Sets the token timer to the next refresh; also used by the token timer.
        /// </summary>
        internal static void ScheduleTokenRefresh()
        {
            // The refresh is planned for RefreshBeforeExpirationTimeSpan before expiry. If there
            // is no token, or that moment has passed, the timer retries in 15,000 ms.
            if (SessionData.GetSessionToken() != null && DateTime.UtcNow < SessionData.Expiration - GeneralPage.RefreshBeforeExpirationTimeSpan)
            {
                // For example, with expiry in 60 minutes and a 5-minute lead, this gives 55
                // minutes, or 3,300,000 ms. The condition above makes the value always positive.
                double dueTime = (SessionData.Expiration - DateTime.UtcNow - GeneralPage.RefreshBeforeExpirationTimeSpan).TotalMilliseconds;

                // Timer.Interval is an int, so longer waits are capped at Int32.MaxValue ms, about
                // 24.8 days. The timer then fires early and schedules again.
                if (dueTime > Int32.MaxValue)
                {
                    dueTime = Int32.MaxValue;
                }

                GeneralPage.tokenTimer.Interval = Convert.ToInt32(dueTime);
            }
            else
            {
                GeneralPage.tokenTimer.Interval = 15000;
            }
        }

        /// <summary>
        /// Tries to get the data for this company
        /// </summary>
        private static void RetryGetCompanyData()
        {
            // Both company and user data are replaced with the server's reply and written to the
            // company data file.
            var response = Authentication.GetCompanyInfo();
            CompanyData.compData = response.compData;
            CompanyData.userData = response.userData;
            Config.SaveCompanyDataFile();
        }

        /// <summary>
        /// After a paid purchase: the bought size comes with the company data. A failed fetch is
        /// retried as a company-data fetch, never as the purchase, so nothing is bought twice.
        /// </summary>
        internal static void GetCompanyDataAfterPurchase()
        {
            try
            {
                // The purchase has already been paid at this point, so a failed fetch is only
                // turned into an error and never rethrown to the purchase code.
                RetryGetCompanyData();
            }
            catch (NoInternetConnectionException exc)
            {
                AddNoInternetGetCompanyData(exc);
            }
            catch (Exception exc)
            {
                BravovikClassStatics.errorController.AddErrorLog("ErrorView > GetCompanyDataAfterPurchase > ", exc, true);
            }
        }

        /// <summary>
        /// A company-data fetch without internet: the error view offers it again as NoInternetGetCompanyData.
        /// </summary>
        internal static void AddNoInternetGetCompanyData(NoInternetConnectionException exc)
        {
            BravovikClassStatics.errorController.Add(new ErrorData()
            {
                code = exc.HResult,
                function = CallbackFunctionsEnum.NoInternetGetCompanyData,
                flags = ErrorFlags.NoInternet,
                level = ErrorLevel.Error,
                displayMessage = exc.DisplayMessage,
                reportMessage = exc.Message,
                stackTrace = exc.StackTrace,
                innerException = exc.InnerException
            });
            // This runs right after the error is added to the controller.
            BravovikClassStatics.Invalidater();
        }

        /// <summary>
        /// Tries to repeat the request for another offer
        /// </summary>
        private bool RetryRequestStorageOffer()
        {
            var response = Authentication.RequestStorageOffer((StorageOfferRequest)actualError.functionData);
            // Only this exact reply counts as success. Any other reply sends the user back to the
            // request-offer view.
            if (response == "request received")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks that functionData has the exact runtime type the resend code casts to. Subclasses
        /// therefore fail too. On a failure a German note is appended to the error text and true is
        /// returned, which disables automatic retry.
        /// </summary>
        private bool HasDataErrors()
        {
            switch (actualError.function)
            {
                case CallbackFunctionsEnum.NoInternetFeedback:
                    if (actualError.functionData == null || actualError.functionData.GetType() != typeof(FeedbackRequest))
                    {
                        errorLabel.Text += "\nFehler in den Feedbackdaten. Automatisches Senden deaktiviert.";
                        return true;
                    }
                    break;
                // Registration reads CompanyData instead of functionData, so there is nothing here
                // to check.
                case CallbackFunctionsEnum.NoInternetRegister:
                    //may have already required data to complete the task
                    break;
                case CallbackFunctionsEnum.NoInternetPurchase:
                    if (actualError.functionData == null || actualError.functionData.GetType() != typeof(BuyStorageRequest))
                    {
                        errorLabel.Text += "\nFehler in den Bestelldaten. Automatisches Senden deaktiviert.";
                        return true;
                    }
                    break;
                case CallbackFunctionsEnum.NoInternetUpdateCompany:
                    if (actualError.functionData == null || actualError.functionData.GetType() != typeof(object[]))
                    {
                        errorLabel.Text += "\nFehler in den Bestelldaten. Automatisches Senden deaktiviert.";
                        return true;
                    }
                    var dataArray = (object[])actualError.functionData;
                    // Besides the array type, exactly two elements with exact types are needed,
                    // which is the layout ResendPurchaseRequest indexes into.
                    if (dataArray.Length != 2 || dataArray[0].GetType() != typeof(UpdateRequest) || dataArray[1].GetType() != typeof(BuyStorageRequest))
                    {
                        errorLabel.Text += "\nFehler in den Bestelldaten. Automatisches Senden deaktiviert.";
                        return true;
                    }
                    break;
                case CallbackFunctionsEnum.NoInternetRequestOffer:
                    if (actualError.functionData == null || actualError.functionData.GetType() != typeof(StorageOfferRequest))
                    {
                        errorLabel.Text += "\nFehler in den Bestelldaten. Automatisches Senden deaktiviert.";
                        return true;
                    }
                    break;
            }
            // Functions without a check here, such as token refresh or recovery, always count as
            // valid.
            return false;
        }
    }
}
