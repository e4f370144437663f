/*
 * Checks that consolesid.dat in the working directory has non-empty strings for ids 7 and 10 to 18
 * in both "en" and "zh".
 */
using System;
using Xunit;

using Elteno;

namespace PortalConsole.Tests {
    public class XmlFileTests
    {
        [Fact]
        public void ConsolesidHasEveryCaptionInBothLanguages()
        {
            XmlFile lanConfig = new XmlFile("consolesid.dat");
            foreach (int id in new int[] { 7, 10, 11, 12, 13, 14, 15, 16, 17, 18 })
            {
                Assert.NotEqual("", lanConfig.GetUIStrByBotLan("en", id));
                Assert.NotEqual("", lanConfig.GetUIStrByBotLan("zh", id));
            }
            Assert.Equal("User", lanConfig.GetUIStrByBotLan("en", 7));
            Assert.Equal("用户", lanConfig.GetUIStrByBotLan("zh", 7));
            // An id with no matching Str node returns "" rather than throwing.
            Assert.Equal("", lanConfig.GetUIStrByBotLan("en", 99));
        }
    }
}
