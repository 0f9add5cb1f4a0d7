/*
 * Company record returned by the company-info request. Equals compares the scalar fields, then
 * billingAddress through GeneralAddress.Equals, then adminList element by element in order.
 */
using System;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralCompany 
    {
        public string compName;
        public string preferredPaymentType;
        public int durationOfContract;
        public float StorageSize;
        public GeneralAddress billingAddress;
        public string[] adminList;

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            GeneralCompany other;
            if (obj.GetType() == typeof(GeneralCompany))
                other = (GeneralCompany)obj;
            else
                return false;
            // billingAddress and adminList must be non-null on this instance, or a
            // NullReferenceException is thrown. For example, lists ["a","b"] and ["a","c"] pass
            // this length check but then fail in the loop.
            bool allOk = ((this.compName == other.compName)
                && (this.preferredPaymentType == other.preferredPaymentType)
                && (this.durationOfContract == other.durationOfContract)
                && (this.StorageSize == other.StorageSize)
                && (this.billingAddress.Equals(other.billingAddress))
                && (this.adminList.Length == other.adminList.Length));
            int i = 0;
            // The loop stops at the first mismatch because allOk turns false.
            while (allOk && i < this.adminList.Length)
            {
                allOk = allOk && (adminList[i] == other.adminList[i]);
                i++;
            }
            return allOk;
        }
    }
}
