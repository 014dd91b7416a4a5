/*
 * Checks that the purchase form, given License_N_Days_Remaining with both timestamps set to now,
 * shows the expired screen: Buy is hidden, Exit is shown, the message mentions "expired" and
 * RenMove stays false.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MP3JoinerExpert;
using Xunit;
using static MP3JoinerExpert.Tests.Forms;

namespace MP3JoinerExpert.Tests
{
    public class TrialTests
    {
        [Fact]
        public void TrialCheckEndsOnTheExpiredScreen()
        {
            // Invariant culture keeps the timestamp digits the same under any current culture.
            string now = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            frmPurchase frm = new frmPurchase(DisplayMessageType1.License_N_Days_Remaining, now, now);
            frm.Show();

            Assert.False(Field<Button>(frm, "btnBuy").Visible);
            Assert.True(Field<Button>(frm, "btnExit").Visible);
            Assert.Contains("expired", Field<Label>(frm, "lblMsg").Text);
            Assert.False(frmPurchase.RenMove);
            frm.Dispose();
        }
    }
}
