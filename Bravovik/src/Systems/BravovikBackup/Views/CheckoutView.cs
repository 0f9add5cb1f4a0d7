/*
 * Shows an order summary and books the order in the background. On construction the designer
 * controls are built, then the labels are filled from the static PaymentData and CompanyData, and
 * one phrase in each of four rich text lines is recoloured. The order button calls ExecutePurchase
 * on the UI thread; it picks the payment type text, builds an UpdateRequest and starts
 * UpdateAndBuy on a thread-pool task, and the view switches to the payment message at once.
 * UpdateAndBuy sends a company update only when needed, then books the storage unless the update
 * replied with unexpected text. Caught failures and unexpected replies become ErrorData entries in
 * the shared error controller, each followed by Invalidater; no result comes back to this view.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Checkout view: shows the billing address, package and prices from the static
    /// PaymentData/CompanyData, and starts the order in the background when the order button is
    /// clicked.
    /// </summary>
    public class CheckoutView : TemplateView
    {
        /// <summary>
        /// Holds the payment type text between the two threads. It is null until ExecutePurchase
        /// assigns it, and UpdateAndBuy reads it when the task runs, not at the moment the task is
        /// scheduled.
        /// </summary>
        private string paymentTypeString;
        
        /// <summary>
        /// The order matters: every later step writes to or searches controls that only exist after
        /// InitializeComponent has run.
        /// </summary>
        public CheckoutView()
        {
            this.InitializeComponent();

            this.backTarget = ViewEnum.none;
            this.showConfiguration = true;
            this.showHome = false;
            this.showHelp = false;
            backToLastView = true;
            
            // Overwrites the designer's placeholder texts, such as "Max Mustermann" and "12345
            // Musterstadt", with the current static data.
            PrefillText();

            this.labelOrder.SetBigDefaultBtn(Resources.ResourceManager);
            this.labelCancel.SetBigDefaultBtn(Resources.ResourceManager);
            // Must run after InitializeComponent, because it searches the Text values the designer
            // assigns.
            SetDisclaimerRichText();
            // Set to true each time a CheckoutView is constructed; nothing in this class resets
            // it.
            GeneralPage.checkoutReachedInUpgrageProcess = true;
            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Each pair of lines selects the first occurrence of one phrase and colours only that
        /// range. When the method returns, the selection is left on the last phrase, in
        /// paymentHeader.
        /// </summary>
        private void SetDisclaimerRichText()
        {
            // IndexOf returns -1 when the word is missing, and Select throws on a negative start.
            // The designer texts must keep these exact words.
            richTextDisclaimer2.Select(richTextDisclaimer2.Text.IndexOf("Datenschutzbestimmungen"), "Datenschutzbestimmungen".Length);
            // Only the selected word is recoloured, in the same gold the designer uses for the
            // change labels.
            richTextDisclaimer2.SelectionColor = Color.FromArgb(255, 222, 170, 0);
            
            // The phrase matches the designer text "und den allgemeinen Geschäftsbedingungen",
            // which starts at index 8.
            richTextDisclaimer3.Select(richTextDisclaimer3.Text.IndexOf("allgemeinen Geschäftsbedingungen"), "allgemeinen Geschäftsbedingungen".Length);
            richTextDisclaimer3.SelectionColor = Color.FromArgb(255, 222, 170, 0);

            // In "Rechnungsadresse - Ändern" only the trailing word is coloured, so the header
            // matches the gold of labelChangeCompanyData at almost the same position.
            companyHeader.Select(companyHeader.Text.IndexOf("Ändern"), "Ändern".Length);
            companyHeader.SelectionColor = Color.FromArgb(255, 222, 170, 0);

            // Same pattern for "Zahlungsinformation - Ändern", which lines up with
            // labelChangePaymentData.
            paymentHeader.Select(paymentHeader.Text.IndexOf("Ändern"), "Ändern".Length);
            paymentHeader.SelectionColor = Color.FromArgb(255, 222, 170, 0);
        }

        /// <summary>
        /// Switches to the configuration view through GeneralPage.
        /// </summary>
        private void ToConfigView_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }
        private void ToMainView_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        #region Content-Section

        /// <summary>
        /// For each field, the PaymentData billing address wins and company or user data is the
        /// fallback. If both are null, the field shows as empty text.
        /// </summary>
        public void PrefillText()
        {
            // Each field falls back on its own, so the sources can mix. For example, if the
            // billing address has a city but a null street, the label shows the company's stored
            // street next to the billing city.
            string firstName = (PaymentData.billingAddress?.billingFirstName ?? CompanyData.userData?.firstName);
            string lastName = (PaymentData.billingAddress?.billingLastName ?? CompanyData.userData?.lastName);
            string company = (PaymentData.billingAddress?.billingCompany ?? CompanyData.compData?.compName);
            string street = PaymentData.billingAddress?.street ?? CompanyData.compData?.billingAddress?.street;
            string streetNumber = PaymentData.billingAddress?.streetNumber ??CompanyData.compData?.billingAddress?.streetNumber;                                 
            string city = PaymentData.billingAddress?.city ?? CompanyData.compData?.billingAddress?.city;                                               
            string postalCode = PaymentData.billingAddress?.postalCode ?? CompanyData.compData?.billingAddress?.postalCode;                             

            labelCompany.Text = company;
            // Null parts interpolate as empty, so with no names at all the label shows a single
            // space.
            labelName.Text = $"{firstName} {lastName}";
            // The street number comes after the street. For example, "Musterstrasse" and "1" give
            // "Musterstrasse 1".
            labelStreet.Text = $"{street} {streetNumber}";
            // The postal code comes first. For example, "12345" and "Musterstadt" give "12345
            // Musterstadt".
            labelCity.Text = $"{postalCode} {city}";


            // Only a duration of exactly 1 counts as monthly; every other value shows "jährlich".
            labelInvoiceInterval.Text = PaymentData.durationOfContract == 1 ? $"monatlich; Rechnung" : $"jährlich; Rechnung";

            // Float arithmetic is formatted to two decimals. For example, a net price of 10.00 and
            // a duration of 12 show 120.00 €.
            labelInvoiceAboPrice.Text = $"{PaymentData.invoiceAmountNet * PaymentData.durationOfContract:0.00} €";
            // 19 % VAT on the whole period. For example, 10.00 × 0.19 × 12 shows 22.80 €.
            labelInvoiceTax.Text = $"{PaymentData.invoiceAmountNet * 0.19f * PaymentData.durationOfContract:0.00} €";
            // Net plus VAT. For example, 10.00 × 1.19 × 12 shows 142.80 €.
            labelInvoiceFullPrice.Text = $"{PaymentData.invoiceAmountNet * 1.19f * PaymentData.durationOfContract:0.00} €"; ;

            // The name and the opening parenthesis come from the switch, and the size closes the
            // text. For example, Plus with a storageSize of 100 gives "Bravovik Up PLUS (100 GB)".
            var packageString = "Bravovik Up ";
            // A package value not listed leaves no name, giving for example "Bravovik Up 500 GB)".
            switch (PaymentData.package)
            {
                case StoragePackageEnum.Basic:
                    packageString += "START (";
                    break;
                case StoragePackageEnum.Plus:
                    packageString += "PLUS (";
                    break;
                case StoragePackageEnum.Pro:
                    packageString += "PRO (";
                    break;
                case StoragePackageEnum.Tera:
                    packageString += "TERA (";
                    break;
            }
            // storageSize is written with its default formatting, with no unit conversion.
            packageString += $"{PaymentData.storageSize} GB)";
            labelPackage.Text = packageString;
        }

        /// <summary>
        /// Runs on the UI thread. The update request is built here from the static data as it is at
        /// the click, while the buy request is built later inside the task.
        /// </summary>
        private void ExecutePurchase()
        {
            // Sepa and Kreditkarte send an empty string. A value not listed here keeps whatever
            // the field held from an earlier call.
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

            // The fallbacks match PrefillText field by field, so the request carries the values
            // shown on screen. The country is always "Deutschland".
            var updateRequest = new UpdateRequest
            {
                newBillingAddress = new GeneralAddress
                {
                    country = "Deutschland",
                    postalCode = PaymentData.billingAddress?.postalCode ?? CompanyData.compData?.billingAddress?.postalCode,
                    city = PaymentData.billingAddress?.city ?? CompanyData.compData?.billingAddress?.city,
                    street = PaymentData.billingAddress?.street ?? CompanyData.compData?.billingAddress?.street,
                    streetNumber = PaymentData.billingAddress?.streetNumber ?? CompanyData.compData?.billingAddress?.streetNumber,
                    billingEmail = PaymentData.billingAddress?.billingEmail ?? CompanyData.userData?.Email,
                    billingFirstName = PaymentData.billingAddress?.billingFirstName ?? CompanyData.userData?.firstName,
                    billingLastName = PaymentData.billingAddress?.billingLastName ?? CompanyData.userData?.lastName,
                    billingCompany = PaymentData.billingAddress?.billingCompany ?? CompanyData.compData?.compName
                },
                preferredPaymentType = paymentTypeString
            };

            // Fire-and-forget: ExecutePurchase returns at once and every outcome, success or
            // failure, is known only through the error list. UpdateAndBuy reads paymentTypeString
            // from this instance's field on a thread-pool thread, so the field must be set before
            // this line.
            Task.Run(() => { UpdateAndBuy(updateRequest); });
        }

        //Keine Performancesteigerung, läuft nur parallel und braucht keine weiteren Ressourcen
        private void UpdateAndBuy(UpdateRequest updateRequest)
        {
            // Assigned only when UpdateCompany returns normally. Its value decides below whether
            // the storage is booked.
            string response = null;
            // These are per-period amounts, not multiplied by durationOfContract as the labels
            // are. With a net amount of 10.00 this sends a gross of 11.90 and VAT of 1.90.
            var buyRequest = new BuyStorageRequest
            {
                paymentType = paymentTypeString,
                invoiceAmountGross = PaymentData.invoiceAmountNet * 1.19f,
                valueAddedTax = PaymentData.invoiceAmountNet * 0.19f,
                storageSize = PaymentData.storageSize,
                durationOfContract = PaymentData.durationOfContract
            };

            //Ob neu geupdated werden muss
            if (CompanyData.compData == null ||
                !updateRequest.newBillingAddress.Equals(CompanyData.compData.billingAddress) ||
                !paymentTypeString.Equals(CompanyData.compData.preferredPaymentType))
            {
                // The update runs only when there is no local company data, the address differs
                // from the stored one, or the payment type string differs.
                try
                {
                    // The call runs synchronously on this thread-pool thread, so the purchase step
                    // below always starts after the update has finished or failed.
                    response = Authentication.UpdateCompany(updateRequest);

                    //Update lokale Daten
                    if (CompanyData.compData != null)
                    {
                        // This runs whenever UpdateCompany returns without throwing, whatever text
                        // it returned.
                        CompanyData.compData.billingAddress = updateRequest.newBillingAddress.Copy();
                    }
                }
                catch (NoInternetConnectionException e)
                {
                    // Both requests are stored with this error, while the purchase branch below
                    // stores only buyRequest.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.NoInternetUpdateCompany,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = e.Message,
                        functionData = new object[2] { updateRequest, buyRequest },
                        flags = ErrorFlags.NoInternet,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };

                    // Every error path adds its record first and then calls Invalidater, so the
                    // new entry is already in the list when Invalidater runs.
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (UnexpectedServerErrorException e)
                {
                    // The callback is None and functionData stays unset, so this record carries no
                    // request. The report text names UpdateCompany so the failing call can be
                    // identified.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.None,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = $"Aufgerufene Funktion: UpdateCompany\n\n{e.Message}",
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (WrongTokenException e)
                {
                    // A rejected token maps to SwitchToLogout and keeps the exception's own
                    // display message. The general catch that follows must stay last, because C#
                    // rejects a catch clause that an earlier clause already covers.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = e.Message,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (Exception e)
                {
                    // Any other exception is recorded with code 123 and the logout callback.
                    var er = new ErrorData
                    {
                        code = 123,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = "Bei der Aktualisierung deiner Daten ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = e.Message,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    // After this, response is still null, so execution continues into the purchase
                    // branch.
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
            }

            // response also stays null when no update was needed or when UpdateCompany threw and
            // its error was recorded, so in both cases the purchase still runs.
            if(response == null || response.Equals("Data updated!"))
            {
                // The company data file is saved before booking, even when no update was sent.
                Config.SaveCompanyDataFile();

                // All of the following, including the success refresh, is inside this try block,
                // so an exception from any of it ends in one of the catches below.
                try
                {
                    /*Buy Storage */
                    string buyStorageResponse = Authentication.BuyStorage(buyRequest);

                    // Only these two exact, case-sensitive texts count as success. Any other text
                    // is recorded as warning 10103003. A null response raises
                    // NullReferenceException, which ends in the general catch below.
                    if (!buyStorageResponse.Equals("Successfully added payment!") && !buyStorageResponse.Equals("New information received and has been updated!"))
                    {
                        // This warning has no stack trace and no callback. Its report text is the
                        // server's reply, unchanged.
                        var er = new ErrorData
                        {
                            level = ErrorLevel.Warning,
                            function = CallbackFunctionsEnum.None,
                            displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                            reportMessage = buyStorageResponse,
                            code = 10103003
                        };

                        BravovikClassStatics.errorController.Add(er);
                        BravovikClassStatics.Invalidater();
                        // Returning here skips GetCompanyDataAfterPurchase, so local company data
                        // is refreshed only after a success text.
                        return;
                    }                        
                    // Reached only after one of the two accepted replies. If this call throws, the
                    // general catch records it with the logout callback.
                    ErrorView.GetCompanyDataAfterPurchase();
                }
                catch (NoInternetConnectionException e)
                {
                    // The NoInternetPurchase callback, unlike NoInternetUpdateCompany above, marks
                    // the booking step as the one that failed.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.NoInternetPurchase,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = e.Message,
                        flags = ErrorFlags.NoInternet,
                        functionData = buyRequest,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };

                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (UnexpectedServerErrorException e)
                {
                    // Same shape as the update branch's server error, but the report text names
                    // BuyStorage.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.None,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = $"Aufgerufene Funktion: BuyStorage\n\n{e.Message}",
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (WrongTokenException e)
                {
                    // As in the update branch, a token failure during booking leads to the logout
                    // callback.
                    var er = new ErrorData
                    {
                        code = e.HResult,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = e.DisplayMessage,
                        reportMessage = e.Message,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
                catch (Exception e)
                {
                    // Same fallback as in the update branch, with the order message instead.
                    var er = new ErrorData
                    {
                        code = 123,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                        reportMessage = e.Message,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    // A failure here, as in the update branch, also ends with the SwitchToLogout
                    // callback, not a retry.
                    BravovikClassStatics.errorController.Add(er);
                    BravovikClassStatics.Invalidater();
                }
            }
            else
            {
                // Reached only when UpdateCompany returned text other than "Data updated!". The
                // storage is then not booked.
                var er = new ErrorData
                {
                    level = ErrorLevel.Warning,
                    function = CallbackFunctionsEnum.None,
                    displayMessage = "Bei der Bearbeitung deiner Bestellung ist ein Fehler aufgetreten. Bitte versuche es erneut.",
                    reportMessage = response,
                    code = 10103004
                };

                //unexpected response Message;

                BravovikClassStatics.errorController.Add(er);
                // In this branch neither the company data file is saved nor the booking request
                // sent.
                BravovikClassStatics.Invalidater();
            }
        }
        #endregion

        /// <summary>
        /// Wired to the gold, textless labelChangeCompanyData beside the address header. It leads
        /// to the buy view, where the address is edited.
        /// </summary>
        private void labelChangeCompanyData_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.buy);
        }

        /// <summary>
        /// Wired to labelChangePaymentData beside the payment header. It leads to the storage
        /// package view.
        /// </summary>
        private void labelChangeInvoiceData_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.storagePackage);
        }

        /// <summary>
        /// ExecutePurchase returns as soon as the task is scheduled, so the view switch below does
        /// not wait for any network call.
        /// </summary>
        private void labelOrder_Click(object sender, EventArgs e)
        {
            ExecutePurchase();
            // The message view opens right after the purchase is scheduled, before the server has
            // answered.
            GeneralPage.OpenNewView(ViewEnum.paymentMessage);
        }

        /// <summary>
        /// Cancelling only navigates to the main view. Nothing already written to PaymentData or
        /// CompanyData is undone.
        /// </summary>
        private void labelCancel_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        /// <summary>
        /// Wired to richTextDisclaimer2 and to the textless label1.
        /// </summary>
        private void labelDataSecuruity_Click(object sender, EventArgs e)
        {
            // On .NET Framework, Process.Start with a URL opens it in the default browser.
            Process.Start("https://www.bravovik.example/recht/datenschutzerklarung");
        }

        /// <summary>
        /// Wired to richTextDisclaimer3 and to the textless label.
        /// </summary>
        private void labelAGB_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.bravovik.example/recht/allgemeine-geschaftsbedingungen");
        }

        #region Designer
        /// <summary>
        /// Both buttons get the big default button style in the constructor, after
        /// InitializeComponent.
        /// </summary>
        private BravovikCombiBtn labelCancel;
        private BravovikCombiBtn labelOrder;
        private Label label6;
        /// <summary>
        /// Receives "monatlich; Rechnung" or "jährlich; Rechnung" from PrefillText, depending on
        /// the contract duration.
        /// </summary>
        private Label labelInvoiceInterval;
        private Label label4;
        private Label label5;
        private Label labelCity;
        private Label labelCompany;
        private Label labelName;
        private Label labelStreet;
        private Label label7;
        /// <summary>
        /// Has no text and spans y 387 to 427, the rows of richTextDisclaimer3 and
        /// richTextDisclaimer4. Its click opens the terms page.
        /// </summary>
        private Label label;
        /// <summary>
        /// Has no text and lies almost exactly over companyHeader, at 49,93 against 50,93.
        /// </summary>
        private Label labelChangeCompanyData;
        /// <summary>
        /// Has no text and lies over paymentHeader at y 211.
        /// </summary>
        private Label labelChangePaymentData;
        /// <summary>
        /// This label and the two below show the total for the whole contract period, computed in
        /// PrefillText.
        /// </summary>
        private Label labelInvoiceAboPrice;
        private Label labelInvoiceTax;
        private Label labelInvoiceFullPrice;
        /// <summary>
        /// The four disclaimer boxes form one sentence across rows at y 347, 367, 387 and 407. All
        /// of them are disabled, with shortcuts turned off.
        /// </summary>
        private BravovikTransparentBgRichTextBox richTextDisclaimer;
        private BravovikTransparentBgRichTextBox richTextDisclaimer2;
        private BravovikTransparentBgRichTextBox richTextDisclaimer3;
        private BravovikTransparentBgRichTextBox richTextDisclaimer4;
        /// <summary>
        /// Its text must contain "Ändern", since SetDisclaimerRichText searches for that word.
        /// </summary>
        private BravovikTransparentBgRichTextBox companyHeader;
        private BravovikTransparentBgRichTextBox paymentHeader;
        private Label labelPackage;
        /// <summary>
        /// Has no text and spans y 344 to 384, the rows of richTextDisclaimer and
        /// richTextDisclaimer2. Its click opens the privacy page.
        /// </summary>
        private Label label1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control.Dispose also disposes the child controls added to Controls in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCancel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelOrder = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.label6 = new System.Windows.Forms.Label();
            this.labelInvoiceInterval = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelCompany = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelStreet = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.labelChangeCompanyData = new System.Windows.Forms.Label();
            this.labelChangePaymentData = new System.Windows.Forms.Label();
            this.labelInvoiceAboPrice = new System.Windows.Forms.Label();
            this.labelInvoiceTax = new System.Windows.Forms.Label();
            this.labelInvoiceFullPrice = new System.Windows.Forms.Label();
            this.richTextDisclaimer = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.richTextDisclaimer2 = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.richTextDisclaimer3 = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.richTextDisclaimer4 = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.companyHeader = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.paymentHeader = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTransparentBgRichTextBox();
            this.labelPackage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelCancel.ForeColor = System.Drawing.Color.White;
            this.labelCancel.Location = new System.Drawing.Point(50, 482);
            this.labelCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCancel.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(301, 33);
            this.labelCancel.TabIndex = 119;
            this.labelCancel.Text = "ABBRECHEN";
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCancel.Click += new System.EventHandler(this.labelCancel_Click);
            // 
            // labelOrder
            // 
            this.labelOrder.AutoSize = true;
            this.labelOrder.BackColor = System.Drawing.Color.White;
            this.labelOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelOrder.ForeColor = System.Drawing.Color.White;
            this.labelOrder.Location = new System.Drawing.Point(50, 440);
            this.labelOrder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOrder.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelOrder.Name = "labelOrder";
            this.labelOrder.Size = new System.Drawing.Size(343, 33);
            this.labelOrder.TabIndex = 120;
            this.labelOrder.Text = "ZAHLUNGSPFLICHTIG BESTELLEN";
            this.labelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOrder.Click += new System.EventHandler(this.labelOrder_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(44, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(350, 40);
            this.label6.TabIndex = 131;
            this.label6.Text = "IHRE BESTELLUNG";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInvoiceInterval
            // 
            this.labelInvoiceInterval.AutoSize = true;
            this.labelInvoiceInterval.BackColor = System.Drawing.Color.Transparent;
            this.labelInvoiceInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelInvoiceInterval.ForeColor = System.Drawing.Color.White;
            this.labelInvoiceInterval.Location = new System.Drawing.Point(48, 231);
            this.labelInvoiceInterval.Name = "labelInvoiceInterval";
            this.labelInvoiceInterval.Size = new System.Drawing.Size(178, 22);
            this.labelInvoiceInterval.TabIndex = 138;
            this.labelInvoiceInterval.Text = "monatlich; Rechnung";
            this.labelInvoiceInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(48, 291);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 22);
            this.label4.TabIndex = 139;
            this.label4.Text = "Umsatzsteuer";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(48, 271);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 22);
            this.label5.TabIndex = 140;
            this.label5.Text = "Abopreis";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.BackColor = System.Drawing.Color.Transparent;
            this.labelCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCity.ForeColor = System.Drawing.Color.White;
            this.labelCity.Location = new System.Drawing.Point(48, 173);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(169, 22);
            this.labelCity.TabIndex = 136;
            this.labelCity.Text = "12345 Musterstadt";
            this.labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.BackColor = System.Drawing.Color.Transparent;
            this.labelCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCompany.ForeColor = System.Drawing.Color.White;
            this.labelCompany.Location = new System.Drawing.Point(48, 113);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(112, 22);
            this.labelCompany.TabIndex = 133;
            this.labelCompany.Text = "Bravovik GmbH";
            this.labelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelName.ForeColor = System.Drawing.Color.White;
            this.labelName.Location = new System.Drawing.Point(48, 133);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(139, 22);
            this.labelName.TabIndex = 134;
            this.labelName.Text = "Max Mustermann";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.BackColor = System.Drawing.Color.Transparent;
            this.labelStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelStreet.ForeColor = System.Drawing.Color.White;
            this.labelStreet.Location = new System.Drawing.Point(48, 153);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(173, 22);
            this.labelStreet.TabIndex = 135;
            this.labelStreet.Text = "Musterstrasse 1";
            this.labelStreet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(48, 311);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 22);
            this.label7.TabIndex = 141;
            this.label7.Text = "Gesamtbetrag";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label.ForeColor = System.Drawing.Color.White;
            this.label.Location = new System.Drawing.Point(47, 387);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(344, 40);
            this.label.TabIndex = 142;
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label.Click += new System.EventHandler(this.labelAGB_Click);
            // 
            // labelChangeCompanyData
            // 
            this.labelChangeCompanyData.BackColor = System.Drawing.Color.Transparent;
            this.labelChangeCompanyData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelChangeCompanyData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(170)))), ((int)(((byte)(0)))));
            this.labelChangeCompanyData.Location = new System.Drawing.Point(49, 93);
            this.labelChangeCompanyData.Name = "labelChangeCompanyData";
            this.labelChangeCompanyData.Size = new System.Drawing.Size(200, 20);
            this.labelChangeCompanyData.TabIndex = 147;
            this.labelChangeCompanyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelChangeCompanyData.Click += new System.EventHandler(this.labelChangeCompanyData_Click);
            // 
            // labelChangePaymentData
            // 
            this.labelChangePaymentData.BackColor = System.Drawing.Color.Transparent;
            this.labelChangePaymentData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelChangePaymentData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(170)))), ((int)(((byte)(0)))));
            this.labelChangePaymentData.Location = new System.Drawing.Point(49, 211);
            this.labelChangePaymentData.Name = "labelChangePaymentData";
            this.labelChangePaymentData.Size = new System.Drawing.Size(220, 20);
            this.labelChangePaymentData.TabIndex = 148;
            this.labelChangePaymentData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelChangePaymentData.Click += new System.EventHandler(this.labelChangeInvoiceData_Click);
            // 
            // labelInvoiceAboPrice
            // 
            this.labelInvoiceAboPrice.AutoSize = true;
            this.labelInvoiceAboPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelInvoiceAboPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelInvoiceAboPrice.ForeColor = System.Drawing.Color.White;
            this.labelInvoiceAboPrice.Location = new System.Drawing.Point(183, 271);
            this.labelInvoiceAboPrice.Name = "labelInvoiceAboPrice";
            this.labelInvoiceAboPrice.Size = new System.Drawing.Size(81, 22);
            this.labelInvoiceAboPrice.TabIndex = 149;
            this.labelInvoiceAboPrice.Text = "Abopreis";
            this.labelInvoiceAboPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInvoiceTax
            // 
            this.labelInvoiceTax.AutoSize = true;
            this.labelInvoiceTax.BackColor = System.Drawing.Color.Transparent;
            this.labelInvoiceTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelInvoiceTax.ForeColor = System.Drawing.Color.White;
            this.labelInvoiceTax.Location = new System.Drawing.Point(183, 291);
            this.labelInvoiceTax.Name = "labelInvoiceTax";
            this.labelInvoiceTax.Size = new System.Drawing.Size(119, 22);
            this.labelInvoiceTax.TabIndex = 150;
            this.labelInvoiceTax.Text = "Umsatzsteuer";
            this.labelInvoiceTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInvoiceFullPrice
            // 
            this.labelInvoiceFullPrice.AutoSize = true;
            this.labelInvoiceFullPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelInvoiceFullPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelInvoiceFullPrice.ForeColor = System.Drawing.Color.White;
            this.labelInvoiceFullPrice.Location = new System.Drawing.Point(183, 311);
            this.labelInvoiceFullPrice.Name = "labelInvoiceFullPrice";
            this.labelInvoiceFullPrice.Size = new System.Drawing.Size(135, 22);
            this.labelInvoiceFullPrice.TabIndex = 151;
            this.labelInvoiceFullPrice.Text = "Gesamtbetrag";
            this.labelInvoiceFullPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextDisclaimer
            // 
            this.richTextDisclaimer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextDisclaimer.Enabled = false;
            this.richTextDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextDisclaimer.ForeColor = System.Drawing.Color.White;
            this.richTextDisclaimer.Location = new System.Drawing.Point(51, 347);
            this.richTextDisclaimer.Multiline = false;
            this.richTextDisclaimer.Name = "richTextDisclaimer";
            this.richTextDisclaimer.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextDisclaimer.ShortcutsEnabled = false;
            this.richTextDisclaimer.Size = new System.Drawing.Size(350, 20);
            this.richTextDisclaimer.TabIndex = 154;
            this.richTextDisclaimer.Text = "Mit Klick auf \"zahlungspflichtig bestellen\" erklärst";
            // 
            // richTextDisclaimer2
            // 
            this.richTextDisclaimer2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextDisclaimer2.Enabled = false;
            this.richTextDisclaimer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextDisclaimer2.ForeColor = System.Drawing.Color.White;
            this.richTextDisclaimer2.Location = new System.Drawing.Point(51, 367);
            this.richTextDisclaimer2.Multiline = false;
            this.richTextDisclaimer2.Name = "richTextDisclaimer2";
            this.richTextDisclaimer2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextDisclaimer2.ShortcutsEnabled = false;
            this.richTextDisclaimer2.Size = new System.Drawing.Size(350, 20);
            this.richTextDisclaimer2.TabIndex = 155;
            this.richTextDisclaimer2.Text = "Du Dich mit den Datenschutzbestimmungen";
            this.richTextDisclaimer2.Click += new System.EventHandler(this.labelDataSecuruity_Click);
            // 
            // richTextDisclaimer3
            // 
            this.richTextDisclaimer3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextDisclaimer3.Enabled = false;
            this.richTextDisclaimer3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextDisclaimer3.ForeColor = System.Drawing.Color.White;
            this.richTextDisclaimer3.Location = new System.Drawing.Point(52, 387);
            this.richTextDisclaimer3.Multiline = false;
            this.richTextDisclaimer3.Name = "richTextDisclaimer3";
            this.richTextDisclaimer3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextDisclaimer3.ShortcutsEnabled = false;
            this.richTextDisclaimer3.Size = new System.Drawing.Size(350, 20);
            this.richTextDisclaimer3.TabIndex = 156;
            this.richTextDisclaimer3.Text = "und den allgemeinen Geschäftsbedingungen";
            this.richTextDisclaimer3.Click += new System.EventHandler(this.labelAGB_Click);
            // 
            // richTextDisclaimer4
            // 
            this.richTextDisclaimer4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextDisclaimer4.Enabled = false;
            this.richTextDisclaimer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.richTextDisclaimer4.ForeColor = System.Drawing.Color.White;
            this.richTextDisclaimer4.Location = new System.Drawing.Point(50, 407);
            this.richTextDisclaimer4.Multiline = false;
            this.richTextDisclaimer4.Name = "richTextDisclaimer4";
            this.richTextDisclaimer4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextDisclaimer4.ShortcutsEnabled = false;
            this.richTextDisclaimer4.Size = new System.Drawing.Size(350, 20);
            this.richTextDisclaimer4.TabIndex = 157;
            this.richTextDisclaimer4.Text = "der Bravovik GmbH einverstanden.";
            // 
            // companyHeader
            // 
            this.companyHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.companyHeader.Enabled = false;
            this.companyHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.companyHeader.ForeColor = System.Drawing.Color.White;
            this.companyHeader.Location = new System.Drawing.Point(50, 93);
            this.companyHeader.Multiline = false;
            this.companyHeader.Name = "companyHeader";
            this.companyHeader.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.companyHeader.ShortcutsEnabled = false;
            this.companyHeader.Size = new System.Drawing.Size(350, 20);
            this.companyHeader.TabIndex = 158;
            this.companyHeader.Text = "Rechnungsadresse - Ändern";
            // 
            // paymentHeader
            // 
            this.paymentHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.paymentHeader.Enabled = false;
            this.paymentHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.paymentHeader.ForeColor = System.Drawing.Color.White;
            this.paymentHeader.Location = new System.Drawing.Point(50, 211);
            this.paymentHeader.Multiline = false;
            this.paymentHeader.Name = "paymentHeader";
            this.paymentHeader.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.paymentHeader.ShortcutsEnabled = false;
            this.paymentHeader.Size = new System.Drawing.Size(350, 20);
            this.paymentHeader.TabIndex = 159;
            this.paymentHeader.Text = "Zahlungsinformation - Ändern";
            // 
            // labelPackage
            // 
            this.labelPackage.AutoSize = true;
            this.labelPackage.BackColor = System.Drawing.Color.Transparent;
            this.labelPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelPackage.ForeColor = System.Drawing.Color.White;
            this.labelPackage.Location = new System.Drawing.Point(48, 251);
            this.labelPackage.Name = "labelPackage";
            this.labelPackage.Size = new System.Drawing.Size(81, 22);
            this.labelPackage.TabIndex = 160;
            this.labelPackage.Text = "Abopreis";
            this.labelPackage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(36, 344);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 40);
            this.label1.TabIndex = 161;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.labelDataSecuruity_Click);
            // 
            // CheckoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPackage);
            this.Controls.Add(this.paymentHeader);
            this.Controls.Add(this.companyHeader);
            this.Controls.Add(this.richTextDisclaimer4);
            this.Controls.Add(this.richTextDisclaimer3);
            this.Controls.Add(this.richTextDisclaimer2);
            this.Controls.Add(this.richTextDisclaimer);
            this.Controls.Add(this.labelInvoiceFullPrice);
            this.Controls.Add(this.labelInvoiceTax);
            this.Controls.Add(this.labelInvoiceAboPrice);
            this.Controls.Add(this.labelChangePaymentData);
            this.Controls.Add(this.labelChangeCompanyData);
            this.Controls.Add(this.label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelInvoiceInterval);
            this.Controls.Add(this.labelCity);
            this.Controls.Add(this.labelStreet);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.labelCancel);
            this.Name = "CheckoutView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
