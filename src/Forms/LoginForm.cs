using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using priridex.Define;
using priridex.Handlers;
using priridex.Models;

namespace priridex.Forms
{
    public partial class LoginForm : Form
    {
        HPublic hp = new HPublic();

        public LoginForm()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string postData = JsonConvert.SerializeObject(new { username = tbUserName.Text, password = tbPassword.Text, clientId = Vars.clientId });
            User user = null;
            try
            {
                user = JsonConvert.DeserializeObject<User>(hp.Post(postData, Vars.userUrl));
            }
            catch { }
            if (user != null && user.success)
            {
                Vars.user = user;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, user == null ? "登录服务器无响应" : user.message);
            }
        }
    }
}
