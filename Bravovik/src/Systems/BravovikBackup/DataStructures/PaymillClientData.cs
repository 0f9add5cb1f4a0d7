/*
 * Three plain records for payment input: client name and email with a nested card record, SEPA
 * bank fields, and card fields with an amount in cents. Constructors fill fixed defaults such as
 * country DE and currency EUR, and the two LogToConsole methods write the fields to the console.
 */
using System;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    class PaymillClientData
    {
        public string name, surname, email;
        public PaymillCreditCardData creditCardData;

        public PaymillClientData()
        {
            this.name = "Max";
            this.surname = "Mustermann";
            this.email = "kunde@mail.example";

            this.creditCardData = new PaymillCreditCardData();
        }
    }

    class PaymillSepaData
    {
        public string iban, bic, holder;
        public string country;

        public PaymillSepaData()
        {
            this.iban = "";
            this.bic = "";
            this.holder = "";
            this.country = "DE";
        }

        public void LogToConsole()
        {
            Console.WriteLine("SEPA DATA_____________________");
            Console.WriteLine("\tiban       : " + iban);
            Console.WriteLine("\tbic        : " + bic);
            Console.WriteLine("\tholder     : " + holder);
            Console.WriteLine("\tcountry    : " + country);
        }
    }

    class PaymillCreditCardData
    {
        public string number, exp_month, exp_year, cvc;
        /// <summary>
        /// E.g. 1999 means 19.99 in the given currency.
        /// </summary>
        public int amount_int; // cent
        public string currency;
        public string cardholder; // first + last name

        public PaymillCreditCardData ()
        {
            this.number = "";
            this.exp_month = "";
            this.exp_year = "";
            this.cvc = "123";
            this.cardholder = "";
            this.currency = "EUR";
            this.amount_int = 0;
        }

        public void LogToConsole ()
        {
            Console.WriteLine("CREDIT CARD DATA_____________________");
            // All but the last four characters print as asterisks, e.g. 12345678 prints as
            // ****5678; a null number or one of four characters or fewer prints unchanged.
            Console.WriteLine("\tnumber     : " + (number != null && number.Length > 4 ? new string('*', number.Length - 4) + number.Substring(number.Length - 4) : number));
            Console.WriteLine("\tcardholder : " + cardholder);
            Console.WriteLine("\texp_month  : " + exp_month);
            Console.WriteLine("\texp_year   : " + exp_year);
            // Any non-empty cvc prints as ***, while a null or empty one prints as it is.
            Console.WriteLine("\tcvc        : " + (String.IsNullOrEmpty(cvc) ? cvc : "***"));
            Console.WriteLine("\tamount_int : " + amount_int.ToString());
            Console.WriteLine("\tcurrency   : " + currency);
        }
    }
}
