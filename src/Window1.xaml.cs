/*
 * Main window: the constructor captions button1 with string 18 from consolesid.dat in the current
 * UI language, and a click on button1 opens a modal UserCreateDialog that is handed the window's
 * AccountIni. Both file names are relative, so they resolve against the process's working
 * directory.
 */
using System;
using System.Globalization;
using System.Windows;

using Elteno;

namespace PortalConsole {
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        AccountIni accList = new AccountIni("account.ini");
        public Window1()
        {
            InitializeComponent();

            XmlFile lanConfig = new XmlFile("consolesid.dat");
            // If consolesid.dat has no string 18 for the language, the lookup returns "" and the
            // button shows no caption.
            button1.Content = lanConfig.GetUIStrByBotLan(GetConsoleLanguage(), 18);
        }

        /// <summary>
        /// The Language name in consolesid.dat: "zh" for a Chinese UI, else "en".
        /// </summary>
        public static String GetConsoleLanguage()
        {
            // Every Chinese culture, such as zh-CN or zh-TW, gives "zh"; any other culture, for
            // example fr-FR, falls back to "en".
            if(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh"){
                return "zh";
            }
            return "en";
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            UserCreateDialog dialog = new UserCreateDialog(ref accList);
            // Setting Owner before ShowDialog keeps the dialog above this window; ShowDialog then
            // blocks until the dialog closes.
            dialog.Owner = this;
            dialog.ShowDialog();
        }
    }
}
