/*
 * Holds a qbXML version as a country plus major and minor numbers, and orders versions by major
 * number, then minor number; the object CompareTo accepts only instances of this class and hands
 * them to the typed overload.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    internal class QbXmlVersion : IComparable
    {
        public string Country;
        public short QbXmlMajorVersion;
        public short QbXmlMinorVersion;

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // A null argument also fails this cast and so leads to the exception.
            QbXmlVersion qbXmlVersion = obj as QbXmlVersion;
            if (qbXmlVersion != null)
            {
                return CompareTo(qbXmlVersion);
            }
            else
                throw new InvalidOperationException("Cannot compare to objects not of type qbXMLVersion");
        }

        #endregion IComparable Members

        private int CompareTo(QbXmlVersion v)
        {
            // Minor numbers matter only when the majors are equal, so 13.0 against 12.5 is
            // positive. Country is never compared.
            int compare = QbXmlMajorVersion.CompareTo(v.QbXmlMajorVersion);
            if (compare == 0)
                return QbXmlMinorVersion.CompareTo(v.QbXmlMinorVersion);
            else
                return compare;
        }
    }
}
