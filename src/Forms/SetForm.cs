using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using priridex.Define;
using priridex.Handlers;
using priridex.Models;

namespace priridex.Forms
{
    /// <summary>
    /// 设置窗体
    /// </summary>
    public partial class SetForm : Form
    {
        private HttpAgent agent = null;
        private List<DowmLoad.LoadSourceStyle> loadStyles = DowmLoad.allDowmLoadSource.Keys.ToList();
        private List<Vars.downLoadStatus> dlStatus = Vars.dl_statusDic.Keys.ToList();
        private List<Vars.zhuruStatus> zrStatus = Vars.zr_statusDic.Keys.ToList();

        public SetForm()
        {
            InitializeComponent();
            cbLoadStyle.Items.AddRange(DowmLoad.allDowmLoadSource.Values.ToArray());
            foreach (Vars.CombineStyle cs in Enum.GetValues(typeof(Vars.CombineStyle)))
                cbCombine.Items.Add(cs);
            clbDlStatus.Items.AddRange(Vars.dl_statusDic.Values.ToArray());
            clbZrStatus.Items.AddRange(Vars.zr_statusDic.Values.ToArray());
        }

        //显示当前的设置
        private void SetForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            nudThreadNum.Value = Vars.maxThreadNum;
            nudLoadOneTime.Value = Vars.maxLoadOneTime;
            nudWait.Value = Vars.waitInterrupt;
            cbLoadStyle.SelectedIndex = loadStyles.IndexOf(Vars.loadSourceStyle);
            nudLoadStart.Value = Vars.loadStart;
            nudInterval.Value = Vars.getSourceInterval;

            FiltData fd = Vars.filtData;
            nudIdFrom.Value = fd.idFrom;
            nudIdTo.Value = fd.idTo;
            cbCombine.SelectedItem = fd.combineStyle;
            if (!string.IsNullOrEmpty(Vars.dataTable))
            {
                TitleRefdomainDbname trd = HForms.GetTitleRefdomainDbname(Vars.dataTable);
                if (trd != null)
                {
                    FillList(cbTitle, trd.titleList);
                    FillList(cbDbName, trd.dbNameList);
                    FillList(cbReDomain, trd.refDomainList);
                }
            }
            cbTitle.Text = fd.title;
            cbDbName.Text = fd.db_name;
            cbReDomain.Text = fd.re_domain;
            for (int i = 0; i < dlStatus.Count; i++)
                clbDlStatus.SetItemChecked(i, fd.dl_statusList != null && fd.dl_statusList.Contains((int)dlStatus[i]));
            for (int i = 0; i < zrStatus.Count; i++)
                clbZrStatus.SetItemChecked(i, fd.zr_statusList != null && fd.zr_statusList.Contains((int)zrStatus[i]));

            cbUseAgent.Checked = Vars.useAgent;
            tbAgentIp.Text = Vars.wp.Address.Host;
            nudAgentPort.Value = Vars.wp.Address.Port;
        }

        private void FillList(ComboBox cb, List<string> list)
        {
            cb.Items.Clear();
            if (list != null) cb.Items.AddRange(list.ToArray());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Vars.maxThreadNum = (int)nudThreadNum.Value;
            Vars.maxLoadOneTime = (int)nudLoadOneTime.Value;
            Vars.waitInterrupt = (int)nudWait.Value;
            Vars.loadSourceStyle = loadStyles[cbLoadStyle.SelectedIndex];
            Vars.loadStart = (int)nudLoadStart.Value;
            Vars.getSourceInterval = (int)nudInterval.Value;

            FiltData fd = Vars.filtData;
            fd.idFrom = (int)nudIdFrom.Value;
            fd.idTo = (int)nudIdTo.Value;
            fd.title = cbTitle.Text;
            fd.db_name = cbDbName.Text;
            fd.re_domain = cbReDomain.Text;
            fd.dl_statusList = clbDlStatus.CheckedIndices.Cast<int>().Select(i => (int)dlStatus[i]).ToList();
            fd.zr_statusList = clbZrStatus.CheckedIndices.Cast<int>().Select(i => (int)zrStatus[i]).ToList();
            fd.combineStyle = (Vars.CombineStyle)cbCombine.SelectedItem;

            agent = new HttpAgent(tbAgentIp.Text, (int)nudAgentPort.Value);
            Vars.useAgent = cbUseAgent.Checked;
            Vars.wp = new WebProxy(agent.ip, agent.port);
        }

        private void SetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Vars.setFormLocation = this.Location;
                this.Hide();
            }
        }
    }
}
