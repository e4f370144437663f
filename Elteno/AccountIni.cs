using System;
using System.Collections.Generic;
using System.IO;

namespace Elteno {
    /// <summary>
    /// Keeps the accounts in an ini file: a section [Accounts] with one name=passwd line per account.
    /// </summary>
    public class AccountIni
    {
        String fileName;
        public AccountIni(String fileName)
        {
            this.fileName = fileName;
        }

        public void SaveUserAccount(String name, String passwd)
        {
            List<String> lines = new List<String>(File.Exists(fileName) ? File.ReadAllLines(fileName) : new String[] { "[Accounts]" });
            int index = lines.FindIndex(line => line.StartsWith(name + "="));
            if(index >= 0){
                lines[index] = name + "=" + passwd;
            }else{
                lines.Add(name + "=" + passwd);
            }
            File.WriteAllLines(fileName, lines);
        }
    }
}
