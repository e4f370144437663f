/*
 * Dialog window for adding user accounts to the shared AccountIni passed in by the caller. The
 * constructor fills the button and label captions with localized strings looked up by index from
 * an XmlFile, then clears the inputs. Both save buttons run the same validation and save path: one
 * closes the dialog after a successful save, the other clears the form so another account can be
 * entered. Invalid input shows a localized error box and keeps the dialog open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Elteno;

namespace PortalConsole {
    /// <summary>
    /// UserCreateDialog.xaml 的交互逻辑
    /// </summary>
    public partial class UserCreateDialog : Window
    {
        AccountIni accList;
        XmlFile lanConfig;
        /// <summary>
        /// lanConfig must be loaded before RefreshUI runs, because RefreshUI also reads localized
        /// strings from it.
        /// </summary>
        public UserCreateDialog(ref AccountIni accini)
        {
            InitializeComponent();

            lanConfig = new XmlFile("consolesid.dat");
            button1.Content = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 13);
            button2.Content = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 14);
            button3.Content = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 15);
            textBlock1.Text = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 10);
            textBlock2.Text = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 11);
            textBlock3.Text = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 12);
            
            accList = accini;
          
            RefreshUI();
        }


        /// <summary>
        /// Passwords follow the same rule as user names.
        /// </summary>
        private bool IsValidPassword(string ts)
        {
            return IsValidUserName(ts);
        }

        private bool IsValidUserName(String ts)
        {
            // Only 1 to 12 ASCII letters or digits pass. For example, "abc123" passes, "ab_c"
            // fails at '_', and the empty string or a 13-character string fails the length check.
            if (ts.Length > 0 && ts.Length <= 12)
            {
                foreach (char cx in ts)
                {
                    if((cx >= '0'&&cx <= '9')||(cx >= 'a'&&cx <= 'z')||(cx >= 'A'&&cx <= 'Z'))
                    {
                        continue;
                    }else{
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 0 after saving and -1 after showing the error box; callers close or reset the
        /// form only on 0.
        /// </summary>
        private int SaveNewAccount(){
            //Valid name, password and permissions
            int result = 0;

            String name = textBox1.Text;
            String passwd = passwordBox1.Password;
            String type = comboBox1.Text;

            if(IsValidUserName(name)&&IsValidPassword(passwd)&&type.Length >0){
                accList.SaveUserAccount(name,passwd);
            }else{
                 //show error
                MessageBox.Show(lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 16),
                        lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 17),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                result = -1;
            }
            return result;
        }

        private void RefreshUI(){
            textBox1.Text = "";
            passwordBox1.Password = "";
            comboBox1.Items.Clear();
            // The combo box gets one localized entry and shows it as its text, so the non-empty
            // type check passes by default.
            comboBox1.Items.Add(lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 7));
            comboBox1.Text = lanConfig.GetUIStrByBotLan(Window1.GetConsoleLanguage(), 7);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            if(SaveNewAccount() == 0){
                Close();
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            if(SaveNewAccount() == 0){
                // The dialog stays open with cleared fields, ready for the next account.
                RefreshUI();
            }
        }
    }
}
