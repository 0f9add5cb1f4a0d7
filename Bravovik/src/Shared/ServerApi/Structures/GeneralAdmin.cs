/*
 * Admin account data sent at registration and returned with company information. Equals compares
 * the fields by value.
 */
using System;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralAdmin
    {
        public string firstName;
        public string lastName;
        public string Email;
        public string phoneNumber;
        public string solutionFlag;
        public string password;
        public string userId;

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            GeneralAdmin other;
            if (obj.GetType() == typeof(GeneralAdmin))
                other = (GeneralAdmin)obj;
            else
                return false;
            // password is left out of this comparison, so two admins that differ only in password
            // are equal.
            return ((this.firstName == other.firstName)
                && (this.lastName == other.lastName)
                && (this.Email == other.Email)
                && (this.phoneNumber == other.phoneNumber)
                && (this.solutionFlag == other.solutionFlag)
                && (this.userId == other.userId));
        }
    }
}
