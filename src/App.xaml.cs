/*
 * Starts the app for one biometric unit, named by the first command-line argument. It quits when
 * no argument is given, then asks Winbio whether biometrics are enabled, and either opens the main
 * window bound to that unit or warns and quits.
 */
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
            bool Value = false;
            WINBIO_SETTING_SOURCE_TYPE Source = new WINBIO_SETTING_SOURCE_TYPE();
            if (e.Args.Length == 0)
            {
                App.Current.Shutdown();
                return;
            }

            // Value starts false, so the warning branch runs unless this call sets it to true.
            WBFCore.WinBioGetEnabledSetting(ref Value, ref Source);
            if (Value)
            {
                // An argument that is not a unit number ("-1", "abc") quits, as no argument does.
                UInt32 UnitId;
                if (!UInt32.TryParse(e.Args[0], out UnitId))
                {
                    App.Current.Shutdown();
                    return;
                }

                MainWindow MyWindow = new MainWindow();
                // The finally block shows the window even if setting the unit throws, and the
                // exception still propagates after Show.
                try
                {
                    MyWindow.SetSystemBioUnitID(UnitId);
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
