using System.Windows;

namespace PopFormDemo
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            InitializeComponent();
        }

        /// <summary>
        /// MainPage is the page with the three pickers; Page is an earlier version that nothing starts.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
    }
}
