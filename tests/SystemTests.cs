/*
 * Checks the machine-information helpers, which need no database: the operating system's word
 * size, the 24-character disk serial, and the copy number made from that serial followed by the
 * local time.
 */
using System;
using System.Globalization;
using chineserhyme;
using Xunit;

namespace tests
{
    public class SystemTests
    {
        [Fact]
        public void OS32Or64AnswersTheOperatingSystemsWordSize()
        {
            Assert.Equal(Environment.Is64BitOperatingSystem ? "64bit" : "32bit", new classOSVersion().OS32Or64());
        }

        [Fact]
        public void GetDiskVolumeSerialNumberIsTheSerialAndItsPicks()
        {
            string number = new classRegister().GetDiskVolumeSerialNumber();

            Assert.Equal(24, number.Length);
            Assert.Matches("^[0-9A-F]{8}$", number.Substring(0, 8));
            string picks = "";
            // The last 16 characters repeat characters of the 8-digit serial at these indexes; for
            // example, a serial of 0123ABCD would give a tail that starts C, 2, 3, 1.
            foreach (int i in new[] { 6, 2, 3, 1, 6, 0, 7, 2, 2, 1, 0, 1, 0, 5, 0, 1 })
                picks += number[i];
            Assert.Equal(picks, number.Substring(8));
        }

        [Fact]
        public void GetCopyNumberIsTheSerialFollowedByTheLocalTime()
        {
            // The time is written without fractions of a second, so it can fall up to a second
            // before the call starts; the one-second slack covers that.
            DateTime before = DateTime.Now.AddSeconds(-1);
            string copyNumber = new classRegister().GetCopyNumber();
            DateTime after = DateTime.Now;

            Assert.Equal(new classRegister().GetDiskVolumeSerialNumber(), copyNumber.Substring(0, 24));
            DateTime time = DateTime.ParseExact(copyNumber.Substring(24), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            Assert.InRange(time, before, after);
        }
    }
}
