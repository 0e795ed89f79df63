/*
 * Checks UploadData: Valid fails with a message naming iccid until ICCID is set, ToString joins
 * ICCID, IMSI and MSISDN as name:value pairs separated by "# ", and Clear empties all three.
 */
using Packing;
using Xunit;

namespace Tests
{
    public class PackingTests
    {
        [Fact]
        public void UploadData_ValidNeedsIccid_AndToStringLayout()
        {
            var data = new UploadData { IMSI = "460001234567890", MSISDN = "13800000000" };
            string msg = "";
            Assert.False(data.Valid(ref msg));
            Assert.Equal("Invalid bound data[iccid].", msg);

            // ICCID was the only field missing; once it is set, Valid passes and leaves msg empty.
            data.ICCID = "89860012345678901234";
            msg = "";
            Assert.True(data.Valid(ref msg));
            Assert.Equal("", msg);
            Assert.Equal("ICCID:89860012345678901234# IMSI:460001234567890# MSISDN:13800000000", data.ToString());

            data.Clear();
            Assert.Equal("ICCID:# IMSI:# MSISDN:", data.ToString());
            Assert.False(data.Valid(ref msg));
        }
    }
}
