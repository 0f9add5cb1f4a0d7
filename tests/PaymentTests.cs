using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Helpers;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Views;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using log4net.Appender;
using Xunit;

namespace Bravovik.Tests
{
    /// <summary>
    /// Storage purchase, offer request, feedback and error report through the client's views,
    /// logged in against the backend stand-in; plus the prices and formats they rest on.
    /// </summary>
    [Collection("cloud servers")]
    public class PaymentTests
    {
        private readonly CloudServers servers;
        private readonly MemoryAppender log = new MemoryAppender();

        public PaymentTests(CloudServers servers)
        {
            this.servers = servers;
            // xUnit builds a new instance for each test, so the appender is configured and
            // BravovikLogger pointed at it again for every test.
            log4net.Config.BasicConfigurator.Configure(log);
            BravovikLogger.log = log4net.LogManager.GetLogger(typeof(PaymentTests));
        }

        /// <summary>
        /// Looks the field up on the runtime type, instance or static, so one helper reads the
        /// controls of any view; an unknown name ends in a NullReferenceException on GetValue.
        /// </summary>
        private static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        /// <summary>
        /// Calls a private event handler the way the form would, with a null sender and
        /// EventArgs.Empty unless other args are given.
        /// </summary>
        private static void Click(object o, string handler, EventArgs e = null) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
        private static TemplateView Current => (TemplateView)typeof(GeneralPage).GetField("currentView", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        private void Post(string path, string json)
        {
            using (WebClient web = new WebClient())
                web.UploadString(servers.BackendUrl + path, json);
        }

        /// <summary>
        /// Runs body on an STA thread with its own app data folder and invariant culture; with a
        /// main window when asked, logged in as a newly registered user.
        /// </summary>
        private void Run(bool loggedIn, Action body)
        {
            Exception error = null;
            string home = Path.Combine(Path.GetTempPath(), "payment-" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // The client's app data goes into a new temp folder; once the thread has ended, the
            // old variable value is put back and the folder is deleted.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Thread thread = new Thread(() =>
            {
                GeneralPage page = null;
                try
                {
                    // Invariant culture fixes the decimal point in prices and sizes, such as
                    // "428.40 €" and "250.0 MB".
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    BravovikClassStatics.errorController = new ErrorController();
                    FileSystem.userFolder = "pay";
                    Directory.CreateDirectory(FileSystem.GetAppDataPath(false, false));
                    Directory.CreateDirectory(Path.Combine(FileSystem.GetAppDataPath(false, true), "logs"));
                    // PaymentData, CompanyData and SessionData are static, so values left by an
                    // earlier test are cleared before the body runs.
                    PaymentData.storageSize = 0;
                    PaymentData.durationOfContract = 0;
                    PaymentData.billingAddress = null;
                    CompanyData.Clear();
                    SessionData.Clear();
                    // No login to follow up here (a login in another test may leave the flag set).
                    GeneralPage.isJustLoggedIn = false;
                    if (loggedIn)
                    {
                        // A new address for each run lets registration succeed on the shared
                        // backend; the company is named after it too.
                        string email = Guid.NewGuid().ToString("N") + "@example.com";
                        Post("/company/register", "{\"compName\":\"" + email + "\",\"adminData\":{\"Email\":\"" + email
                            + "\",\"password\":\"pw\",\"firstName\":\"Max\",\"lastName\":\"Muster\"}}");
                        SessionData.email = email;
                        // Login, token refresh and company info fill SessionData and CompanyData
                        // before GeneralPage is built and shown, so its views start out logged in.
                        SessionData.loginToken = Authentication.Login(email, "pw").SessionToken;
                        Authentication.RefreshToken();
                        CompanyDataResponse company = Authentication.GetCompanyInfo();
                        CompanyData.compData = company.compData;
                        CompanyData.userData = company.userData;
                        page = new GeneralPage();
                        page.Show();
                    }
                    body();
                }
                catch (Exception e)
                {
                    // The exception is kept and rethrown on the test thread after Join; if it were
                    // left to escape this thread, xUnit would not see it as the test's failure.
                    error = e;
                }
                finally
                {
                    page?.CloseMainWindow();
                    page?.Dispose();
                }
            });
            // Windows Forms controls need a single-threaded apartment, so the body runs on a
            // dedicated thread that the test thread joins.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
            Directory.Delete(home, true);
            if (error != null)
                throw new Exception("in the client thread", error);
        }

        [Fact]
        public void PurchaseAnsweredUnpaidShowsErrorAndCompletesOncePaid()
        {
            Run(true, () =>
            {
                // The event is set whenever the client calls Invalidater, and the test waits on it
                // for the outcome of the purchase.
                AutoResetEvent invalidated = new AutoResetEvent(false);
                BravovikClassStatics.Invalidater = () => invalidated.Set();
                GeneralPage.OpenNewView(ViewEnum.storagePackage);
                // The plus button picks a package, and Next leads through the payment method and
                // buy views to checkout.
                Click(Current, "BtnPackagePlus_Click");
                Click(Current, "LabelNext_Click");
                Assert.IsType<PaymentMethodView>(Current);
                Click(Current, "LabelNext_Click");
                BuyView buy = Assert.IsType<BuyView>(Current);
                foreach (var box in new[] { ("streetTextBox", "Hauptstrasse"), ("streetNumberTextBox", "12"), ("cityTextBox", "Berlin"), ("postalCodeTextBox", "10115") })
                    ((Control)Field(buy, box.Item1)).Text = box.Item2;
                Click(buy, "LabelBuy_Click");
                Click(Assert.IsType<CheckoutView>(Current), "labelOrder_Click");
                Assert.IsType<PaymentMessage>(Current);

                // Unpaid: the address is stored, the storage is not booked and an error is shown.
                Assert.True(invalidated.WaitOne(10000));
                // The unpaid answer must leave this code as the last recorded error.
                Assert.Equal(10103003, BravovikClassStatics.errorController.GetLastError().code);
                Assert.Equal("Berlin", Authentication.GetCompanyInfo().compData.billingAddress.city);
                Assert.Equal(0.2f, Authentication.GetCompanyInfo().compData.StorageSize);
                Assert.True(File.Exists(Path.Combine(FileSystem.GetAppDataPath(false, false), "companyData")));

                // Once billing is switched to paid, ordering again from a new checkout view must
                // book 250.
                Post("/test/billing", "{\"paid\":true}");
                try
                {
                    GeneralPage.OpenNewView(ViewEnum.checkout);
                    Click(Current, "labelOrder_Click");
                    // Polls up to 100 times at 100 ms each, about 10 seconds, for the booked size
                    // to appear.
                    for (int i = 0; i < 100 && Authentication.GetCompanyInfo().compData.StorageSize != 250f; i++)
                        Thread.Sleep(100);
                    Assert.Equal(250f, Authentication.GetCompanyInfo().compData.StorageSize);
                    // No further Invalidater call may arrive within half a second once the paid
                    // order has gone through.
                    Assert.False(invalidated.WaitOne(500));
                }
                finally
                {
                    // Billing is switched back even on failure, so later tests in the collection
                    // meet an unpaid backend again.
                    Post("/test/billing", "{\"paid\":false}");
                }
            });
        }

        [Fact]
        public void OfferRequestNeedsASizeAndEndsInOfferComplete()
        {
            Run(true, () =>
            {
                GeneralPage.OpenNewView(ViewEnum.storagePackage);
                Click(Current, "BtnMoreStorage_Click");
                RequestOfferView offer = Assert.IsType<RequestOfferView>(Current);
                // Sending with an empty size keeps the request view open; only after a size is
                // entered does it move on to OfferCompleteView.
                Click(offer, "LabelSend_Click");
                Assert.Same(offer, Current);
                ((Control)Field(offer, "textBoxSize")).Text = "5000";
                Click(offer, "LabelSend_Click");
                Assert.IsType<OfferCompleteView>(Current);
            });
        }

        [Fact]
        public void FeedbackIsRefusedEmptyAndSentWithText()
        {
            Run(true, () =>
            {
                GeneralPage.OpenNewView(ViewEnum.feedback);
                Control response = (Control)Field(Current, "labelFeedbackResponse");
                Click(Current, "LabelSendFeedback_Click");
                // Empty feedback is refused in the response label without leaving the view; once
                // text is entered, the label shows the received message.
                Assert.Equal("FEEDBACK IST UNVOLLSTÄNDIG", response.Text);
                ((Control)Field(Current, "textBoxFeedback")).Text = "Alles gut.";
                Click(Current, "LabelSendFeedback_Click");
                Assert.Equal("FEEDBACK ERHALTEN", response.Text);
            });
        }

        [Fact]
        public void ErrorViewSendsTheErrorLog()
        {
            Run(true, () =>
            {
                // A recorded warning gives the error view something to send, and the test checks
                // that its send label is visible.
                BravovikClassStatics.errorController.Add(new ErrorData { level = ErrorLevel.Warning, displayMessage = "Fehler", code = 1 });
                GeneralPage.OpenNewView(ViewEnum.error);
                Assert.True(((Control)Field(Current, "labelSend")).Visible);
                log.Clear();
                Click(Current, "LabelSend_Click");
                Assert.DoesNotContain(log.GetEvents(), e => e.RenderedMessage.Contains("Failed to send ErrorLogs"));

                // Without a token list the send fails, and the view logs the failure instead of
                // throwing.
                SessionData.tokenList = null;
                Click(Current, "LabelSend_Click");
                Assert.Contains(log.GetEvents(), e => e.RenderedMessage.Contains("Failed to send ErrorLogs"));
            });
        }

        [Fact]
        public void PackageViewsPutPackagePriceAndTermIntoPaymentData()
        {
            Run(false, () =>
            {
                StoragePackageView packages = new StoragePackageView();
                // The package view's constructor sets a 12-month term, where Run had left it at 0.
                Assert.Equal(12, PaymentData.durationOfContract);
                Click(packages, "BtnPackagePro_Click");
                // Pro sets 500 storage at 55 net per month.
                Assert.Equal((StoragePackageEnum.Pro, 500f, 55f), (PaymentData.package, PaymentData.storageSize, PaymentData.invoiceAmountNet));
                // Monthly billing adds the package's discount to the price.
                Click(packages, "LabelMonthly_Click");
                Assert.Equal((1, 60f), (PaymentData.durationOfContract, PaymentData.invoiceAmountNet));

                // The slider: 56 px of 278 is 21 TB at 99 per TB; never below the booked storage.
                CompanyData.compData = new GeneralCompany { StorageSize = 30000, durationOfContract = 12 };
                // The booked storage is 30000 (30 TB) and the chosen size is cleared, so only the
                // slider sets it.
                PaymentData.storageSize = 0;
                AddStoragePackageView add = new AddStoragePackageView();
                Action<int> slide = x => add.GetType().GetMethod("MoveStorageSliderButton", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(add, new object[] { Field(add, "pictureBoxSliderBar"), new MouseEventArgs(MouseButtons.Left, 1, x, 3, 0) });
                slide(66);
                // 21 TB is below the 30 TB already booked, so the size is raised to 30000 and the
                // price to 30 × 99 = 2970.
                Assert.Equal((30000f, 2970f), (PaymentData.storageSize, PaymentData.invoiceAmountNet));
                CompanyData.compData.StorageSize = 100;
                slide(66);
                // With only 100 booked, the same position keeps its own 21 TB, priced at 21 × 99 =
                // 2079.
                Assert.Equal((21000f, 2079f), (PaymentData.storageSize, PaymentData.invoiceAmountNet));
            });
        }

        [Fact]
        public void CheckoutSendsGrossAndTaxPerPeriodAndKeepsThemForTheRetry()
        {
            FieldInfo basePath = typeof(ServerRequest).GetField("basePath", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo testPath = typeof(ServerRequest).GetField("testPath", BindingFlags.NonPublic | BindingFlags.Static);
            object oldBase = basePath.GetValue(null), oldTest = testPath.GetValue(null);
            // Both request paths point at port 1 on localhost, so server requests fail and the
            // purchase takes the no-internet path.
            basePath.SetValue(null, "http://127.0.0.1:1");
            testPath.SetValue(null, "http://127.0.0.1:1");
            try
            {
                Run(false, () =>
                {
                    AutoResetEvent invalidated = new AutoResetEvent(false);
                    BravovikClassStatics.Invalidater = () => invalidated.Set();
                    PaymentData.package = StoragePackageEnum.Plus;
                    PaymentData.storageSize = 250;
                    PaymentData.invoiceAmountNet = 30;
                    PaymentData.durationOfContract = 12;
                    PaymentData.paymentType = PaymentMethodType.Rechnung;
                    CheckoutView checkout = new CheckoutView();
                    // The full price is the gross for the whole term: 30 net × 12 months × 1.19 =
                    // 428.40.
                    Assert.Equal("428.40 €", ((Control)Field(checkout, "labelInvoiceFullPrice")).Text);
                    checkout.GetType().GetMethod("ExecutePurchase", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(checkout, null);

                    Assert.True(invalidated.WaitOne(10000));
                    ErrorData error = BravovikClassStatics.errorController.GetLastError();
                    Assert.Equal(CallbackFunctionsEnum.NoInternetUpdateCompany, error.function);
                    // The error keeps the purchase request as the second element of its function
                    // data, for the retry that its callback names.
                    BuyStorageRequest buy = (BuyStorageRequest)((object[])error.functionData)[1];
                    // The request carries one period's amounts, 30 × 1.19 = 35.70 gross and 30 ×
                    // 0.19 = 5.70 tax, and invoice payment is sent as "Bill".
                    Assert.Equal(("Bill", 30 * 1.19f, 30 * 0.19f, 250f, 12),
                        (buy.paymentType, buy.invoiceAmountGross, buy.valueAddedTax, buy.storageSize, buy.durationOfContract));
                });
            }
            finally
            {
                basePath.SetValue(null, oldBase);
                testPath.SetValue(null, oldTest);
            }
        }

        [Fact]
        public void FormatHelperFormats()
        {
            Run(false, () =>
            {
                // 7300 s is 2 h 1 min 40 s and 330 s is 5 min 30 s, and each is shown in whole
                // hours or whole minutes with the rest dropped.
                Assert.Equal("2 STD VERBLEIBEND", FormatHelper.FormatRemainingTimeBySeconds(7300));
                Assert.Equal("5 MIN VERBLEIBEND", FormatHelper.FormatRemainingTimeBySeconds(330));
                Assert.Equal("BESTIMME BELEGTEN SPEICHER", FormatHelper.FormatOccupiedSpace(-1, 100));
                // The first argument counts in GB like the second: 0.25 GB of 1000 GB reads as
                // 250.0 MB of 1.0 TB.
                Assert.Equal("250.0 MB VON 1.0 TB BELEGT", FormatHelper.FormatOccupiedSpace(0.25, 1000));
                Assert.Equal("0 KB VON 100.0 GB BELEGT", FormatHelper.FormatOccupiedSpace(0.000001, 100));
            });
        }
    }
}
