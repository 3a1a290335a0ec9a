/*
 * Dialog that edits the rearrangement template of the ConfigInfo passed in. It writes the template
 * back into that same object only when OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace Spirit.Funcs.CharactersRearrange
{
    public partial class FrmCfg : Form
    {
        ConfigInfo _configInfo;

        public ConfigInfo Config
        {
            get { return _configInfo; }
        }

        public FrmCfg(ConfigInfo configInfo)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            _configInfo = configInfo;
        }

        void InitControls()
        {
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            
            // Runs from Load, so the text box shows the template stored in the passed-in object.
            this.txtPattern.Text = _configInfo.Pattern;
      
        }

        void BtnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            // Changes the caller's instance, which Config returns. Setting DialogResult closes the
            // modal dialog with OK.
            _configInfo.Pattern = this.txtPattern.Text;
            this.DialogResult = DialogResult.OK;
        }

        void FrmCfg_Load(object sender, EventArgs e)
        {
            InitControls();
        }
    }
}
