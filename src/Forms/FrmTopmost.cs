using System;
using System.Windows.Forms;

namespace priridex.Forms
{
    /// <summary>
    /// 悬浮窗
    /// </summary>
    public partial class FrmTopmost : Form
    {
        public static bool isShow = true;
        private Form1 mainForm;

        public FrmTopmost(Form1 mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        private void FrmTopmost_DoubleClick(object sender, EventArgs e)
        {
            mainForm.RestoreWindow();
        }

        private void FrmTopmost_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                isShow = false;
                this.Hide();
            }
        }
    }
}
