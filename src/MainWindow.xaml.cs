using System;
using System.Windows;

namespace nbfma
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Title = nbfma.Properties.Resources.APP_TITLE;
        }

        /// <summary>
        /// Shows the biometric unit number that the program was started for.
        /// </summary>
        public void SetSystemBioUnitID(UInt32 UnitId)
        {
            UnitIDText.Text = UnitId.ToString();
        }
    }
}
