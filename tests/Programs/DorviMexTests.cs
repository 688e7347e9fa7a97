/*
 * Runs DorviMex.exe with an empty, a three-letter and a 26-letter argument; each run must end with
 * exit code 1, and the empty one must also print the missing-parameter text.
 */
using Xunit;

namespace Tests.Programs
{
    public class DorviMexTests
    {
        [Fact]
        public void RefusesMissingShortAndStandInRefusedKeys()
        {
            Assert.Equal(1, TestHost.Run("DorviMex.exe", "", out string sOut));
            Assert.Contains("Parameter missing!", sOut);
            Assert.Equal(1, TestHost.Run("DorviMex.exe", "ABC", out sOut));
            Assert.Equal(1, TestHost.Run("DorviMex.exe", new string('A', 26), out sOut));
        }
    }
}
