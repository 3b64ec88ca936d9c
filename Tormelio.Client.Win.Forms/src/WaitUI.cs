using DevExpress.XtraSplashScreen;
using Tormelio.Client.Core;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// The wait form shown by TormelioForms.ShowWait: an action caption and a description.
    /// </summary>
    public partial class WaitUI : WaitForm
    {
        public WaitUI()
        {
            InitializeComponent();
            // Without strings (designer) the placeholders remain.
            if (Strings != null)
            {
                labelControlCaption.Text = Strings.PleaseWaitText;
                labelControlDescription.Text = Strings.LoadingText;
            }
        }

        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            labelControlCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            labelControlDescription.Text = description;
        }
    }
}
