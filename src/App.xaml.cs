using System;
using System.Windows;

namespace nbfma
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void App_Startup(object sender, StartupEventArgs e)
        {
            // Starts false so that a call that leaves it unwritten sends startup down the warning
            // path.
            bool Value = false;
            WINBIO_SETTING_SOURCE_TYPE Source = new WINBIO_SETTING_SOURCE_TYPE();
            if (e.Args.Length == 0)
            {
                App.Current.Shutdown();
                return;
            }

            WBFCore.WinBioGetEnabledSetting(ref Value, ref Source);
            if (Value)
            {
                MainWindow MyWindow = new MainWindow();
                try
                {
                    // Convert.ToUInt32 throws on "-1", "abc" or anything above 4294967295. The
                    // finally shows the window before that exception propagates.
                    MyWindow.SetSystemBioUnitID(Convert.ToUInt32(e.Args[0]));
                }
                finally
                {
                    MyWindow.Show();
                }
            }
            else
            {
                MessageBox.Show(nbfma.Properties.Resources.MSG_NO_WBF, nbfma.Properties.Resources.APP_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                App.Current.Shutdown();
            }

        }
    }
}
