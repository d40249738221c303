using System;
using System.Windows.Forms;

namespace MDA
{
    /// <summary>The limited version of MDAccess runs until LimitedVersionEnd and no longer after it.</summary>
    public class clsCheckLimitedVersion
    {
        public static readonly DateTime LimitedVersionEnd = new DateTime(2010, 12, 31);

        /// <summary>True, after telling the user, when this is the limited version and its time has ended.</summary>
        public bool CheckLimitedVersionEnd(bool bLimitedVersion)
        {
            if (!bLimitedVersion || DateTime.Today <= LimitedVersionEnd) return false;
            MessageBox.Show("This Limited Version of MDAccess ended on " + LimitedVersionEnd.ToShortDateString() + ".\n\n" +
                "To obtain a copy of the Release Version, please see the information on the Bluefield Software web site.\n\n" +
                "www.bluefield-software.example\n\nThank you for using, and for your interest in MDAccess.",
                "Limited Version Ended", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
