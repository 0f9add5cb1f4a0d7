/*
 * Collects and checks billing details for a storage subscription, then stores them and moves on to
 * the checkout view. The constructor fills the header labels and fields from PaymentData, falling
 * back field by field to CompanyData, and then computes nine validity flags. Each TextChanged
 * handler recomputes its own flag and calls UpdateLabelBuy, which activates the button only when
 * all nine flags are true. The button click copies the fields into PaymentData.billingAddress and
 * opens the checkout. ExecutePurchase maps the payment type into the shared paymentTypeString
 * field and starts UpdateAndBuy on a background task. That task updates company data only when it
 * differs, saves it, submits the purchase, and reports each failure through the error controller.
 */
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class BuyView : TemplateView
    {
        #region BuyView

        #region Variablen
        /// <summary>
        /// Accepts one or more characters that are not digits, underscore or any of the listed
        /// symbols, so "Anna" passes and "Anna2" fails. The placeholder "VORNAME" also passes,
        /// which is why the name checks compare against it separately.
        /// </summary>
        private Regex regexUsername = new Regex(@"^[^""\\\+\~\*\#\!\§\$\%\&\/\(\)\=\?\,\;\:\{\}\[\]\^\°0-9_]+$");
        private Regex regexCountry = new Regex("^[a-zA-Z -',]+$");
        /// <summary>
        /// Exactly five digits: "12345" passes, while "1234" and the placeholder "PLZ" fail.
        /// </summary>
        private Regex regexPostalCode = new Regex(@"^\d{5}$");
        /// <summary>
        /// Must start with a word character. The placeholders "ORT" and "STRASSE" both match, so
        /// the city and street checks also test for them explicitly.
        /// </summary>
        private Regex regexCityStreet = new Regex(@"^\w+[\w -'\.()/]*$");
        /// <summary>
        /// Digits first, then up to two groups, each with an optional separator followed by letters
        /// or digits. "12" and "12a" pass; "NR" fails because it does not start with a digit.
        /// </summary>
        private Regex regexStreetNumber = new Regex(@"^\d+([ -/]?[a-zA-Z0-9]+){0,2}$");
        private Regex emailRegex = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$");

        /// <summary>
        /// One validity flag per input. The button state and the click handler both require all
        /// nine to be true.
        /// </summary>
        bool country;
        bool postalCode;
        bool city;
        bool street;
        bool streetNumber;
        bool firstName;
        bool lastName;
        bool company;
        bool email;

        /// <summary>
        /// Assigned by ExecutePurchase and read by UpdateAndBuy on the background task, so it must
        /// be set before that task starts.
        /// </summary>
        string paymentTypeString;
        #endregion

        #region Konstruktor und Ini

        public BuyView()
        {
            InitializeComponent();

            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = true;
                       
            // Order matters. Prefilling first lets the flags be computed from the prefilled text,
            // and UpdateLabelBuy then sets the button from those flags.
            PrefillAllValues();
            CheckAllInput();            
            UpdateLabelBuy();           
            labelBuy.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            GeneralPage.LayoutResumer();
        }

        private void PrefillAllValues()
        {
            // Both labels keep this error text when durationOfContract is neither 1 nor 12.
            string abonnementLabel = "Fehler: keine Dauer gewählt";
            string betragLabel = "Fehler: keine Dauer gewählt";
            if (PaymentData.durationOfContract == 1) //Monatliches Abo
            {
                abonnementLabel = "Monatliches Abonnement";
                betragLabel = "Betrag Monatlich";
            }
            else if (PaymentData.durationOfContract == 12) //Jährliches Abo
            {
                abonnementLabel = "Jährliches Abonnement";
                betragLabel = "Betrag Jährlich";
            }

            string betragMonatlich = betragLabel.ToUpper();
            string monatlic = abonnementLabel.ToUpper();

            labelPaymentInterval.Text = betragMonatlich;
            labelAbonnement.Text = monatlic;           
            // Shows the total for the whole contract: a net amount of 14.99 with duration 12 gives
            // 179.88. The decimal separator follows the current culture.
            labelNetPrice.Text = (PaymentData.invoiceAmountNet * PaymentData.durationOfContract).ToString("0.00") + " €";            

            // Each value prefers PaymentData.billingAddress and falls back per field to user or
            // company data, so a billing address with a null name still shows the user's name. The
            // result is null when neither source has the value.
            string prefilledFirstName = PaymentData.billingAddress?.billingFirstName ?? CompanyData.userData?.firstName;
            string prefilledLastName = PaymentData.billingAddress?.billingLastName ?? CompanyData.userData?.lastName;
            string prefilledEmail = PaymentData.billingAddress?.billingEmail ?? CompanyData.userData?.Email;
            string prefilledCompany = PaymentData.billingAddress?.billingCompany ?? CompanyData.compData?.compName;
            string prefilledStreet = PaymentData.billingAddress?.street ?? CompanyData.compData?.billingAddress?.street;
            string prefilledStreetNumber = PaymentData.billingAddress?.streetNumber ?? CompanyData.compData?.billingAddress?.streetNumber;
            string prefilledCity = PaymentData.billingAddress?.city ?? CompanyData.compData?.billingAddress?.city;
            string prefilledPostalCode = PaymentData.billingAddress?.postalCode ?? CompanyData.compData?.billingAddress?.postalCode;

            // Each call also passes the placeholder text that the validity checks compare against.
            firstNameTextBox.PrefillValue(prefilledFirstName, "VORNAME");
            lastNameTextBox.PrefillValue(prefilledLastName, "NACHNAME");
            emailTextBox.PrefillValue(prefilledEmail, "EMAIL");
            companyTextBox.PrefillValue(prefilledCompany, "FIRMA");
            streetTextBox.PrefillValue(prefilledStreet, "STRASSE");
            streetNumberTextBox.PrefillValue(prefilledStreetNumber, "NR");
            cityTextBox.PrefillValue(prefilledCity, "ORT");
            postalCodeTextBox.PrefillValue(prefilledPostalCode, "PLZ");
        }

        #endregion

        #endregion

        #region Methoden

        /// <summary>
        /// Recomputes all nine flags in one pass and is called from the constructor. Later edits
        /// update one flag at a time in the TextChanged handlers.
        /// </summary>
        private void CheckAllInput()
        {
            // Country has no placeholder comparison because its default text "Deutschland" already
            // matches the pattern.
            country = regexCountry.IsMatch(countryTextBox.Text);
            postalCode = (postalCodeTextBox.Text != "PLZ") && regexPostalCode.IsMatch(postalCodeTextBox.Text);
            city = (cityTextBox.Text != "ORT") && regexCityStreet.IsMatch(cityTextBox.Text);
            street = (streetTextBox.Text != "STRASSE") && regexCityStreet.IsMatch(streetTextBox.Text);
            streetNumber = (streetNumberTextBox.Text != "NR") && regexStreetNumber.IsMatch(streetNumberTextBox.Text);
            firstName = (firstNameTextBox.Text != "VORNAME") && regexUsername.IsMatch(firstNameTextBox.Text);
            lastName = (lastNameTextBox.Text != "NACHNAME") && regexUsername.IsMatch(lastNameTextBox.Text);
            // Company has no pattern, so any text other than the placeholder and the empty string
            // counts as valid.
            company = ((companyTextBox.Text != "FIRMA") && (companyTextBox.Text != ""));
            email = emailRegex.IsMatch(emailTextBox.Text);
        }

        private void SetNewBillingAddress()
        {
            // Replaces the whole billing address object with all nine inputs, including the name,
            // email and company that the update request in ExecutePurchase does not carry.
            PaymentData.billingAddress = new GeneralAddress()
            {
                country = countryTextBox.Text,
                postalCode = postalCodeTextBox.Text,
                city = cityTextBox.Text,
                street = streetTextBox.Text,
                streetNumber = streetNumberTextBox.Text,
                billingEmail = emailTextBox.Text,
                billingCompany = companyTextBox.Text,
                billingFirstName = firstNameTextBox.Text,
                billingLastName = lastNameTextBox.Text
            };
        }
        #endregion

        #region Events

        /// <summary>
        /// Click on the label 'Weiter'
        /// If all input is valid, the billing address is stored and the checkout is opened; otherwise the hint about incomplete input is shown.
        /// </summary>
        private void LabelBuy_Click(object sender, EventArgs e)
        {
            // Checks the same nine flags that UpdateLabelBuy passes to the button. When any flag
            // is false, the hint stays visible until the next text change hides it.
            if (country && postalCode && city && streetNumber && street && firstName && lastName && company && email)
            {
                SetNewBillingAddress();
                // The address is stored before the view switch, so PaymentData already holds it
                // when the checkout view opens.
                GeneralPage.OpenNewView(ViewEnum.checkout);
            }
            else
            {
                incompleteInputLabel.Visible = true;
            }
        }

        /// <summary>
        /// Starts updating the company data and buying the storage in the background.
        /// </summary>
        private void ExecutePurchase()
        {
            // A payment type with no case here leaves paymentTypeString at its previous value.
            // Sepa and Kreditkarte both map to an empty string.
            switch (PaymentData.paymentType)
            {
                case PaymentMethodType.Rechnung:
                    paymentTypeString = "Bill";
                    break;
                case PaymentMethodType.Paypal:
                    paymentTypeString = "Paypal";
                    break;
                case PaymentMethodType.Sepa:
                    paymentTypeString = "";
                    break;
                case PaymentMethodType.Kreditkarte:
                    paymentTypeString = "";
                    break;
            }

            // The request carries only the five address fields plus the payment type string.
            UpdateRequest request = new UpdateRequest()
            {
                newBillingAddress = new GeneralAddress()
                {
                    country = countryTextBox.Text,
                    postalCode = postalCodeTextBox.Text,
                    city = cityTextBox.Text,
                    street = streetTextBox.Text,
                    streetNumber = streetNumberTextBox.Text
                },

                preferredPaymentType = paymentTypeString
            };
            // ExecutePurchase returns immediately without awaiting the task. Failures surface only
            // as entries added to the error controller.
            Task task = new Task(() => { UpdateAndBuy(request); });
            task.Start();
        }

        /// <summary>
        /// Builds the purchase request first so the no-internet handler for the update can attach
        /// it. It then updates company data if needed and buys the storage unless the update
        /// returned an unexpected text.
        /// </summary>
        private void UpdateAndBuy(UpdateRequest updateRequest)
        {
            string updateResponse = null;
            // Gross amount and tax come from the net amount alone: a net of 14.99 gives about
            // 17.8381 gross and 2.8481 tax.
            BuyStorageRequest buyRequest = new BuyStorageRequest()
            {
                paymentType = paymentTypeString,
                invoiceAmountGross = PaymentData.invoiceAmountNet * 1.19f,
                valueAddedTax = PaymentData.invoiceAmountNet * 0.19f,
                storageSize = PaymentData.storageSize,
                durationOfContract = PaymentData.durationOfContract
            };

            //Only update company data if the information has been changed
            if ((CompanyData.compData == null) ||
                (!updateRequest.newBillingAddress.Equals(CompanyData.compData.billingAddress))
                || !paymentTypeString.Equals(CompanyData.compData.preferredPaymentType))
            {
                // Reached when there is no cached company data, or when the address or payment
                // type differs from the cache. Otherwise updateResponse stays null and the
                // purchase proceeds without an update call.
                try
                {
                    updateResponse = Authentication.UpdateCompany(updateRequest);
                    // Writes the sent values into the cache, when one exists, so the next change
                    // check compares against them.
                    if (CompanyData.compData != null)
                    {
                        CompanyData.compData.preferredPaymentType = paymentTypeString;
                        CompanyData.compData.billingAddress = updateRequest.newBillingAddress.Copy();
                    }
                }
                catch (NoInternetConnectionException exc)
                {
                    // Attaches both requests as functionData along with the
                    // NoInternetUpdateCompany callback, so the pending purchase data travels with
                    // the error.
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.NoInternetUpdateCompany,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = exc.Message,
                        functionData = new object[] { updateRequest, buyRequest },
                        flags = ErrorFlags.NoInternet,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    // Every error path uses the same two steps: add the entry, then call
                    // Invalidater.
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();

                }
                catch (UnexpectedServerErrorException exc)
                {
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.None,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = "Aufgerufene Funktion: UpdateCompany\n\n" + exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();

                }
                catch (WrongTokenException exc)
                {
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();
                }
                catch (Exception exc)
                {
                    // Any other exception gets a fixed display text and the same SwitchToLogout
                    // callback as the token case.
                    ErrorData localError = new ErrorData
                    {
                        code = 0123,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = "Bei der Aktualisierung deiner Daten ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();
                }
            }

            //update company information
            if (updateResponse == null || updateResponse.Equals("Data updated!"))
            {
                // No catch above assigns updateResponse, so it is also null after a caught update
                // error. In that case the file is still saved and the purchase is still attempted.
                Config.SaveCompanyDataFile();

                //add buy request
                try
                {
                    // Runs only after the company data file is saved.
                    string returnString = Authentication.BuyStorage(buyRequest);

                    // Either of these two replies counts as success. Any other text becomes a
                    // warning that carries the reply as its report message.
                    if (returnString.Equals("Successfully added payment!") ||
                        returnString.Equals("New information received and has been updated!"))
                    {
                        //do nothing, payment was successful
                    }
                    else
                    {
                        ErrorData localError = new ErrorData
                        {
                            level = ErrorLevel.Warning,
                            function = CallbackFunctionsEnum.None,
                            displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                            reportMessage = returnString,
                            code = 10103003
                        };
                        BravovikClassStatics.errorController.Add(localError);
                        BravovikClassStatics.Invalidater();
                    }
                }
                catch (NoInternetConnectionException exc)
                {
                    // Here functionData holds only the purchase request, paired with the
                    // NoInternetPurchase callback.
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.NoInternetPurchase,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = exc.Message,
                        flags = ErrorFlags.NoInternet,
                        functionData = buyRequest,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();
                }
                catch (UnexpectedServerErrorException exc)
                {
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.None,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = "Aufgerufene Funktion: BuyStorage\n\n" + exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();

                }
                catch (WrongTokenException exc)
                {
                    ErrorData localError = new ErrorData
                    {
                        code = exc.HResult,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = exc.DisplayMessage,
                        reportMessage = exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();
                }
                catch (Exception exc)
                {
                    ErrorData localError = new ErrorData
                    {
                        code = 0123,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = exc.Message,
                        stackTrace = exc.StackTrace,
                        innerException = exc.InnerException,
                    };
                    BravovikClassStatics.errorController.Add(localError);
                    BravovikClassStatics.Invalidater();
                }
            }
            else
            {
                // Any update reply other than "Data updated!" skips the purchase entirely and logs
                // a warning that carries the server text.
                ErrorData localError = new ErrorData
                {
                    level = ErrorLevel.Warning,
                    function = CallbackFunctionsEnum.None,
                    displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                    reportMessage = updateResponse,
                    code = 10103004
                };
                BravovikClassStatics.errorController.Add(localError);
                BravovikClassStatics.Invalidater();
            }
        }
        #region TextBox Events
        private void CompanyTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Each handler recomputes only its own flag and then refreshes the button, so the
            // other eight flags keep their last values.
            company = ((companyTextBox.Text   != "") && (companyTextBox.Text != "FIRMA"));
            UpdateLabelBuy();
        }

        private void FirstNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            firstName = regexUsername.IsMatch(firstNameTextBox.Text) && (firstNameTextBox.Text != "VORNAME");
            UpdateLabelBuy();
        }

        private void LastNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            lastName = regexUsername.IsMatch(lastNameTextBox.Text) && (lastNameTextBox.Text != "NACHNAME");
            UpdateLabelBuy();
        }

        private void StreetTextBox_TextChanged(object sender, System.EventArgs e)
        {
            street = regexCityStreet.IsMatch(streetTextBox.Text) && (streetTextBox.Text != "STRASSE");
            UpdateLabelBuy();
        }

        private void StreetNumberTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // No placeholder comparison is needed here, because "NR" fails the pattern by not
            // starting with a digit.
            streetNumber = regexStreetNumber.IsMatch(streetNumberTextBox.Text);
            UpdateLabelBuy();
        }

        private void CityTextBox_TextChanged(object sender, System.EventArgs e)
        {
            city = regexCityStreet.IsMatch(cityTextBox.Text) && (cityTextBox.Text != "ORT");
            UpdateLabelBuy();
        }

        private void PostalCodeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // "PLZ" fails the five-digit pattern whatever the second comparison returns.
            postalCode = regexPostalCode.IsMatch(postalCodeTextBox.Text) && (postalCodeTextBox.Text != "PLZ");
            UpdateLabelBuy();
        }
        private void CountryTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Country is never prefilled, so it keeps the control's text, which is "Deutschland"
            // unless changed.
            country = regexCountry.IsMatch(countryTextBox.Text);
            UpdateLabelBuy();
        }
        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            // "EMAIL" fails the pattern, so the placeholder never counts as valid.
            email = emailRegex.IsMatch(emailTextBox.Text);
            UpdateLabelBuy();
        }
        #endregion
        #endregion

        #region GUI-Methoden

        /// <summary>
        /// Hides the hint about incomplete input and activates the button once all input is valid.
        /// </summary>
        private void UpdateLabelBuy()
        {
            // Any edit hides the incomplete-input hint, even when the input is still invalid. The
            // click handler shows it again on the next failed attempt.
            incompleteInputLabel.Visible = false;
            labelBuy.ToggleButtonModeActive(country && postalCode && city && streetNumber && street && firstName && lastName && company && email);
        }
        #endregion        
    }
}
