using System.Reflection;
using DevExpress.XtraSplashScreen;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// The start-up splash: application name, version and a loading note.
    /// </summary>
    public partial class SplashUI : SplashScreen
    {
        /// <summary>
        /// Set by TormelioForms.ShowSplash before the splash is created.
        /// </summary>
        public static string AppName { get; set; }

        public SplashUI()
        {
            InitializeComponent();
            labelControlAppName.Text = AppName ?? string.Empty;
            Assembly app = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            labelControlVersion.Text = app.GetName().Version.ToString();
            if (TormelioUI.Strings != null)
                labelControlStatus.Text = TormelioUI.Strings.LoadingText;
        }
    }
}
