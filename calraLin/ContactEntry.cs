/*
 * A serializable record that ties a phone number to an Outlook entry ID and store ID. Two records
 * are equal when their number and entry ID match. It can also rank how closely its number matches
 * a full caller number.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace calraLin
{
    [Serializable()]
    public class ContactEntry : calraLin.Utils.Logable
    {
        String msPhoneNumber = "";
        String msEntryID = "";
        String msStoreID = "";

        public ContactEntry()
        {
        }

        public ContactEntry(String sPhoneNum, String sEntryID, String sStoreID)
        {
            // Only this constructor passes the number through Utility.FormatNumber; the
            // PhoneNumber setter stores values as given.
            msPhoneNumber = Utility.FormatNumber(sPhoneNum);
            msEntryID = sEntryID;
            msStoreID = sStoreID;
        }

        [XmlElement(IsNullable = false)]
        public String PhoneNumber
        {
            get { return msPhoneNumber; }
            set { msPhoneNumber = value; }
        }

        [XmlElement(IsNullable = false)]
        public String EntryID
        {
            get { return msEntryID; }
            set { msEntryID = value; }
        }

        [XmlElement(IsNullable = false)]
        public String StoreID
        {
            get { return msStoreID; }
            set { msStoreID = value; }
        }

        /// <summary>
        /// StoreID is ignored, so two entries with the same number and entry ID are equal even when
        /// their stores differ.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o is ContactEntry)
            {
                ContactEntry robj = (ContactEntry)o;
                if (this == robj) return true;
                if ((robj.msPhoneNumber == msPhoneNumber) &&
                    (robj.msEntryID == msEntryID))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Taken from the phone number and EntryID that Equals compares, so equal entries hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (msPhoneNumber + "|" + msEntryID).GetHashCode();
        }

        public String DebugString(bool bRank)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            sb.Append(msEntryID);
            sb.Append(":");
            sb.Append(msStoreID);
            sb.Append("]");

            sb.Append(" - ");
            sb.Append(msPhoneNumber);
            return sb.ToString();

        }

        // This gets the rank of a telephone that was matched to
        // a given search criteria
        public int GetRank(String sFullCLIMatch, int nKeyLen)
        {
            int nFullLen = sFullCLIMatch.Length;

            // If it was an exact match, return a score of nFullLen + 1
            if (msPhoneNumber.Equals(sFullCLIMatch))
            {
                return nFullLen + 1;
            }

            // If no exact match, return number of common characters from the end
            int phonelen = msPhoneNumber.Length;
            int minlen = Math.Min(nFullLen, phonelen);
            int i = 0;
            for (i = nKeyLen; i < minlen; i++)
            {
                if (msPhoneNumber[phonelen - i - 1] !=
                    sFullCLIMatch[nFullLen - i - 1])
                {
                    break;
                }
            }
            return i;
        }
    }

}
