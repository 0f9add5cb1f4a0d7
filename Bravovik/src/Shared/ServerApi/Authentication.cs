using System;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Systems.Core.General;

namespace Bravovik.Shared.ServerApi
{
    /// <summary>
    /// Static wrappers around the cloud API. ServerRequest already throws when the outer envelope
    /// carries an error. The errorMessage checks here read the body's own field.
    /// </summary>
    public class Authentication
    {
        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is only used by the interface of the BravovikBackup-Server during company registration.
        /// <summary>
        /// <returns> a string containing server status information. </returns>
        public static string Register(RegisterRequest registerRequest)
        {
            // Returns the body's error text if it is set, otherwise the status, which can be null.
            RegisterResponse response = ServerRequest.SendRequest<RegisterRequest, RegisterResponse>("/company/register", "POST", registerRequest);

            if (response.errorMessage != null)
                return response.errorMessage;
            else
                return response.registerStatus;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is used both by the BravovikBackup-Server and the BravovikBackup-Client to log in.
        /// <summary>
        /// <returns> a LoginResponse. </returns>
        public static LoginResponse Login(string email, string password)
        {
            // Credentials are sent as given, without the session email or token. The response,
            // including its errorMessage, is returned unchecked for the caller to inspect.
            LoginRequest loginRequest = new LoginRequest {
                email = email,
                password = password,
            };

            LoginResponse response = ServerRequest.SendRequest<LoginRequest, LoginResponse>("/users/login", "POST", loginRequest);
            return response;
        }

        /// <summary>
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is only used by the BravovikBackup-Server when a company admin buys more Cloud Storage Space.
        /// <summary>
        /// <returns> the payment status</returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static string BuyStorage(BuyStorageRequest buyStorageRequest)
        {
            BuyStorageResponse buyStorageResponse = ServerRequest.SendRequest<BuyStorageRequest, BuyStorageResponse>("/payment/receivedata", "POST", buyStorageRequest);

            // Only the exact text "Wrong token" becomes an exception. Any other error text is
            // returned like a status, so callers must compare the result to tell success from
            // failure.
            if (buyStorageResponse.errorMessage != null) {
                if (buyStorageResponse.errorMessage == "Wrong token")
                    throw new WrongTokenException(buyStorageResponse.errorMessage);
                return buyStorageResponse.errorMessage;
            }
            return buyStorageResponse.paymentStatus;
        }

        /// <summary>
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is only used by the BravovikBackup-Server when a company admin updates the company data.
        /// <summary>
        /// <returns> the update request status</returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static string UpdateCompany(UpdateRequest updateRequest)
        {
            // Same rule as BuyStorage: only "Wrong token" throws, and other errors come back as
            // the return value.
            UpdateResponse updateResponse = ServerRequest.SendRequest<UpdateRequest, UpdateResponse>("/company/update", "POST", updateRequest);

            if (updateResponse.errorMessage != null)
            {
                if (updateResponse.errorMessage == "Wrong token")
                    throw new WrongTokenException(updateResponse.errorMessage);
                else
                    return updateResponse.errorMessage;
            }
            else
                return updateResponse.statusMessage;
        }

        /// <summary> 
        /// This method is obsolete. There is no longer a server function that is responsible for this function 
        /// The new and improved version of this method is GetKeyPackage
        /// </summary>
        public static string SendKeyPackage(string keyPackage)
        {
            return "ok";
        }

        /// <summary> 
        /// Obsolete, probably
        /// </summary>
        public static float GetMonthlyCost(int newStorage)
        {
            CostRequest costRequest = new CostRequest
            {
                email = SessionData.email,
                token = SessionData.GetSessionToken(),
                newStorage = newStorage
            };

            ServerRequest.SendRequest<CostRequest, CostResponse>("/payment/senddata", "POST", costRequest);

            return 0;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is only used by the BravovikBackup-Server when a company admin issues feedback about anything.
        /// <summary>
        /// <returns> the feedback request status</returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static string SendFeedback(FeedbackRequest feedbackRequest)
        {
            // Same rule as BuyStorage: only "Wrong token" throws, and other errors come back as
            // the return value.
            FeedbackResponse feedbackResponse = ServerRequest.SendRequest<FeedbackRequest, FeedbackResponse>("/feedback", "POST", feedbackRequest);

            if (feedbackResponse.errorMessage != null)
            {
                if (feedbackResponse.errorMessage == "Wrong token")
                    throw new WrongTokenException(feedbackResponse.errorMessage);
                else
                    return feedbackResponse.errorMessage;
            }
            else
                return feedbackResponse.feedbackStatus;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Sends error logs to the server.
        /// <summary>
        /// <returns> a string containing server status information. </returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static string SendErrorLogs(ErrorRequest errorRequest)
        {
            // Same rule as BuyStorage: only "Wrong token" throws, and other errors come back as
            // the return value.
            ErrorResponse errorResponse = ServerRequest.SendRequest<ErrorRequest, ErrorResponse>("/logs/errors", "POST", errorRequest);

            if (errorResponse.errorMessage != null)
            {
                if (errorResponse.errorMessage == "Wrong token")
                    throw new WrongTokenException(errorResponse.errorMessage);
                else
                    return errorResponse.errorMessage;
            }
            else
                return errorResponse.errorStatus;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Is used by the Clients and the Server during Logout function calls
        /// <summary>
        /// <returns> the Logout statuscode </returns>
        public static string Logout()
        {
            // Sends the session token, or the login token when no token list is held. Local
            // SessionData is not cleared here.
            LogoutResponse logoutResponse = ServerRequest.SendRequest<GeneralRequest, LogoutResponse>("/users/logout", "POST", new GeneralRequest());

            if (logoutResponse.errorMessage != null) {
                return logoutResponse.errorMessage;
            }
            return logoutResponse.loginStatus;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request. 
        /// Refreshes the sessionToken of the user
        /// <summary>
        /// <returns> the request status </returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static string RefreshToken()
        {
            GeneralRequest generalRequest = new GeneralRequest();

            RefreshTokenResponse refreshTokenResponse = ServerRequest.SendRequest<GeneralRequest, RefreshTokenResponse>("/users/refreshtoken", "POST", generalRequest);

            // A missing token list is the failure signal. Only "Wrong token" throws; any other
            // cause is only logged.
            if (refreshTokenResponse.tokenList == null)
            {
                string errorMsg = "RefreshToken-Anfrage > " + "RefreshToken gab keine Tokens zurück > " + "Errormessage:";

                if (refreshTokenResponse.errorMessage != null)
                {
                    if (refreshTokenResponse.errorMessage == "Wrong token")
                    {
                        // token wird einfach gelöscht, passiert eigentlich nicht, nur wenn jemand Blödsinn macht, wenn das Server und Client konsequent mitgedacht werden. Das Log Out wird hier erzwungen.
                        SessionData.tokenList = null;
                        SessionData.Expiration = DateTime.Now;
                        // The emptied session is written to the session file before throwing, so
                        // the next start also finds no tokens.
                        Systems.BravovikBackup.Configuration.Config.SaveSessionDataFile();
                        throw new WrongTokenException(refreshTokenResponse.errorMessage);
                    }
                    else
                        errorMsg += refreshTokenResponse.errorMessage;
                }
                else
                    errorMsg += refreshTokenResponse.tokenStatus;

                BravovikLogger.log.Error(errorMsg);
                return refreshTokenResponse.tokenStatus;
            }
            // Updating the token 
            SessionData.tokenList = refreshTokenResponse.tokenList;
            SessionData.Expiration = refreshTokenResponse.Expiration;

            return refreshTokenResponse.tokenStatus;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Returns the storage space occupied by the company.
        /// <summary>
        /// <returns> the current occupied space </returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static float GetOccupiedSpace()
        {
            // Only the total is returned. Error texts other than "Wrong token" fall through, and
            // total is then 0 if the server sent none.
            OccupiedSpaceResponse occupiedSpaceResponse = ServerRequest.SendRequest<GeneralRequest, OccupiedSpaceResponse>("/company/occupiedspace", "POST", new GeneralRequest());

            if (occupiedSpaceResponse.errorMessage == "Wrong token")
                throw new WrongTokenException(occupiedSpaceResponse.errorMessage);

            return occupiedSpaceResponse.total;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Calculates the Occupied Space by every person and every buckkup and stores it in a DataBase.
        /// Use with care, may take a (long) while. Not recommended to be called via the BravovikBackup-Client
        /// <summary>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static void CalculateOccupiedSpace()
        {
            // Apart from the token check, the response is ignored. The 5-minute request timeout in
            // ServerRequest bounds how long this call can block.
            OccupiedSpaceResponse occupiedSpaceResponse = ServerRequest.SendRequest<GeneralRequest, OccupiedSpaceResponse>("/company/calculatespace", "POST", new GeneralRequest());

            if (occupiedSpaceResponse.errorMessage == "Wrong token")
                throw new WrongTokenException(occupiedSpaceResponse.errorMessage);
        }

        /// <summary> 
        /// The new and improved version of the obsolete 'SendKeyPackage' method
        /// </summary>
        public static string GetKeyPackage()
        {   
            
            return "ok";
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Looks for the Company data in the Database GeneralCompanyData with company name as primary key
        /// <summary>
        /// <returns> CompanyDataResponse Object containing all company information </returns>
        /// <exception cref="WrongTokenException"> thrown when the token given is wrong / to old or any anomalies happen </exception>
        public static CompanyDataResponse GetCompanyInfo()
        {
            // The whole response is returned, so callers must check errorMessage for any error
            // other than a wrong token.
            CompanyDataResponse companyDataResponse = ServerRequest.SendRequest<GeneralRequest, CompanyDataResponse>("/users/getcompanyinfo", "POST", new GeneralRequest());
           
            if (companyDataResponse.errorMessage == "Wrong token")
                throw new WrongTokenException(companyDataResponse.errorMessage);
            return companyDataResponse;
        }
        
        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// It is only used by the BravovikBackup-Server
        /// <summary>
        /// <returns> The status of the storage offer request</returns>
        public static string RequestStorageOffer(StorageOfferRequest storageOfferRequest)
        {
            StorageOfferResponse storageOfferResponse = ServerRequest.SendRequest<StorageOfferRequest, StorageOfferResponse>("/payment/requestmorestorage", "POST", storageOfferRequest);

            // Unlike the other calls, an empty error string also counts as no error here.
            if (!string.IsNullOrEmpty(storageOfferResponse.errorMessage)) {
                return storageOfferResponse.errorMessage;
            }
            return storageOfferResponse.Message;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Sends a email containing a confirmation code to the emailadress use to request the reset.
        /// Is used by the Notification Workflow.
        /// <summary>
        /// <returns> the request status </returns>
        public static string GetResetCode(string email)
        {
            // Needs no session: only the email is sent.
            GetResetCodeRequest getResetCodeRequest = new GetResetCodeRequest{
                email = email
            };
            GetResetCodeResponse getResetCodeResponse = ServerRequest.SendRequest<GetResetCodeRequest, GetResetCodeResponse>("/users/resetpasswordrequest", "POST", getResetCodeRequest);

            if (getResetCodeResponse.errorMessage != null)
            {
                return getResetCodeResponse.errorMessage;
            }
            return getResetCodeResponse.Message;
        }

        /// <summary> 
        /// Communicates with the AWS Lambda Function via a POST API-Request.
        /// Is used by the Notification Workflow to reset the Password.
        /// <summary>
        /// <returns> the reset code response code</returns>
        public static string ResetPassword(string password, string code)
        {
            // The email comes from SessionData, not from a parameter. SessionData.email must hold
            // the address used for GetResetCode before this is called.
            SetNewPasswordRequest resetPasswordRequest = new SetNewPasswordRequest{
                email = SessionData.email,
                password = password,
                passResetString = code
            };
            SetNewPasswordResponse resetPasswordResponse = ServerRequest.SendRequest<SetNewPasswordRequest, SetNewPasswordResponse>("/users/resetpassword", "POST", resetPasswordRequest);

            if (resetPasswordResponse.errorMessage != null) {
                return resetPasswordResponse.errorMessage;
            }
            return resetPasswordResponse.Message;
        }
    }
}
