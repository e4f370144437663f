/*
 * Checks that SaveUserAccount creates a missing file starting with [Accounts], appends new names
 * in order, and overwrites an existing name's line in place.
 */
using System;
using System.IO;
using Xunit;

using Elteno;

namespace PortalConsole.Tests {
    public class AccountIniTests
    {
        [Fact]
        public void SaveUserAccountCreatesFileAndReplacesPassword()
        {
            // A fresh GUID name ensures the file does not exist yet, so the first save takes the
            // create-with-header path.
            String fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                AccountIni accList = new AccountIni(fileName);
                accList.SaveUserAccount("alice", "pass1");
                accList.SaveUserAccount("bob", "pass2");
                accList.SaveUserAccount("alice", "newpass");

                Assert.Equal(new String[] { "[Accounts]", "alice=newpass", "bob=pass2" }, File.ReadAllLines(fileName));
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
