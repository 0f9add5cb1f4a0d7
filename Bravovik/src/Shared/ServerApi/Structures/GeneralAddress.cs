/*
 * Billing and contract address carried in registration, update and company-data messages. Equals
 * compares all nine string fields by value, and Copy makes a field-by-field duplicate for editing
 * without changing the original.
 */
using System;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralAddress
    {
        public string country;
        public string city;
        public string postalCode;
        public string street;
        public string streetNumber;

        public string billingEmail;
        public string billingFirstName;
        public string billingLastName;
        public string billingCompany;

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            GeneralAddress other;
            // Because the exact runtime type must match, an instance of a subclass never equals a
            // GeneralAddress.
            if (obj.GetType() == typeof(GeneralAddress))
                other = (GeneralAddress)obj;
            else return false;
            return ((this.country == other.country)
                && (this.city == other.city)
                && (this.postalCode == other.postalCode)
                && (this.street == other.street)
                && (this.streetNumber == other.streetNumber)
                && (this.billingEmail == other.billingEmail)
                && (this.billingCompany == other.billingCompany)
                && (this.billingFirstName == other.billingFirstName)
                && (this.billingLastName == other.billingLastName));
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, and since every field is a string, changing a
        /// field on the copy leaves the original unchanged.
        /// </summary>
        public GeneralAddress Copy()
        {
            return (GeneralAddress)this.MemberwiseClone();
        }
    }
}
