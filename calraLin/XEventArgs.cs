/*
 * Event data carrying one integer hash code, which close handlers use as the key into the
 * monitor's table of Outlook objects.
 */
using System;

namespace calraLin
{
    /*----------------------------Inline XEventArgs Class--------------------------------*/

    public class XEventArgs : System.EventArgs
    {
        private readonly int myHashCode;

        public int HashCode { get { return myHashCode; } }

        public XEventArgs(int hashCode)
        {
            myHashCode = hashCode;
        }
    };
}
