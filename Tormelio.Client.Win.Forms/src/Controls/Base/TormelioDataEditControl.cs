using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms.Controls.Base
{
    /// <summary>
    /// Base of the Tormelio record edit screens.
    /// </summary>
    internal class TormelioDataEditControl : Solritro.Client.Win.Forms.DataEditControl
    {
        #region Properties

        /// <summary>
        /// Hidden from the designer; the screens set it in code.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new ControlEnum ControlId
        {
            get { return ControlEnum.GetByKey(base.ControlId); }
            set { base.ControlId = value.Key; }
        }

        protected static IClientConfiguration Config { get { return TormelioUI.Configuration; } }

        protected static ITormelioStrings Strings { get { return TormelioUI.Strings; } }

        protected static IConfigDefaults ConfigDefaults { get { return Config.ConfigDefaults; } }

        protected static IFilterConfiguration FilterConfig { get { return Config.FilterConfig; } }

        protected static IDefaultValues DefaultValues { get { return Config.DefaultValues; } }

        #endregion

        #region Ctor

        protected TormelioDataEditControl()
        {
        }

        protected TormelioDataEditControl(Dictionary<string, object> editParams, bool newRecord)
            : base(editParams, newRecord)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Editor values reach the record as they change, so values set in code (defaults, "use
        /// as default" buttons) are kept like typed ones; then the base applies the defaults.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PostEditValuesOnChange(this);
            base.OnLoad(e);
        }

        private static void PostEditValuesOnChange(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                PostEditValuesOnChange(control);
            }
        }

        protected bool CheckPermissions(User.UserPermissions p)
        {
            return TormelioUI.CheckPermissions(p);
        }

        #endregion
    }
}
