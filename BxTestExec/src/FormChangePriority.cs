/*
 * Lets the user move a chamber group's high-priority channel. SetState must run before each
 * showing; selecting its first chamber fires the chamber handler, which lists that group's
 * channels and the current priority channel. OK passes the chosen chamber and channel, both
 * zero-based, to ChangeHiPriority. Both combos hold ComboBoxItem entries whose GroupIndex carries
 * the index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PfxControl;

namespace BxTestExec
{
    /// <summary>
    /// チャンバ優先チャンネル変更画面。チャンバを選び、そのチャンバで試験中のチャンネルから
    /// 優先（チャンバ条件を送る）チャンネルを選び直す。
    /// </summary>
    public class FormChangePriority : Form
    {
        private Label labelChamber;
        private ComboBox comboChamber;
        private Label labelNow;
        private TextBox textNow;
        private Label labelCh;
        private ComboBox comboCh;
        private Button buttonOK;
        private Button buttonCancel;

        public FormChangePriority()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelChamber = new Label();
            this.comboChamber = new ComboBox();
            this.labelNow = new Label();
            this.textNow = new TextBox();
            this.labelCh = new Label();
            this.comboCh = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelChamber.Text = "Chamber";
            this.labelChamber.Location = new Point(12, 15);
            this.labelChamber.Size = new Size(120, 20);
            this.comboChamber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChamber.Location = new Point(140, 12);
            this.comboChamber.Size = new Size(160, 21);
            this.comboChamber.SelectedIndexChanged += new EventHandler(this.comboChamber_SelectedIndexChanged);

            this.labelNow.Text = "Priority channel";
            this.labelNow.Location = new Point(12, 45);
            this.labelNow.Size = new Size(120, 20);
            this.textNow.ReadOnly = true;
            this.textNow.Location = new Point(140, 42);
            this.textNow.Size = new Size(160, 21);

            this.labelCh.Text = "New priority channel";
            this.labelCh.Location = new Point(12, 75);
            this.labelCh.Size = new Size(125, 20);
            this.comboCh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCh.Location = new Point(140, 72);
            this.comboCh.Size = new Size(160, 21);

            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(140, 110);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(225, 110);
            this.buttonCancel.Size = new Size(75, 25);

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(315, 147);
            this.Controls.AddRange(new Control[] { this.labelChamber, this.comboChamber, this.labelNow, this.textNow,
                this.labelCh, this.comboCh, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Chamber Priority";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// チャンネルを持つチャンバを一覧にする（"None" グループは除く）
        /// </summary>
        public void SetState()
        {
            this.comboChamber.Items.Clear();
            this.comboCh.Items.Clear();
            this.textNow.Text = "";
            // The loop stops one short of the end, so the last GroupList slot is never offered. A
            // group is listed only if it exists and has at least one observer.
            for (int chamber = 0; chamber < Program.ControlCenter.GroupList.Length - 1; chamber++)
            {
                if (Program.ControlCenter.GroupList[chamber] != null && Program.ControlCenter.Observer(chamber).Count > 0)
                {
                    // Index 0 is shown as "Chamber 1"; the raw index travels in the item.
                    this.comboChamber.Items.Add(new ComboBoxItem("Chamber " + (chamber + 1).ToString(), chamber));
                }
            }
            if (this.comboChamber.Items.Count > 0)
            {
                this.comboChamber.SelectedIndex = 0;
            }
            // With no chamber listed, OK is disabled and only Cancel is left.
            this.buttonOK.Enabled = (this.comboChamber.Items.Count > 0);
        }

        private void comboChamber_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem item = this.comboChamber.SelectedItem as ComboBoxItem;
            this.comboCh.Items.Clear();
            // Clearing the chamber list raises this handler with no selection; the channel list is
            // then left empty.
            if (item == null)
                return;
            PfxModel hi = Program.ControlCenter.GetHiPriorityCh(item.GroupIndex);
            this.textNow.Text = (hi == null) ? "---" : "Ch" + (hi.ChNo + 1).ToString();
            // Observers that are not PfxModel are skipped. For channel items, GroupIndex holds
            // ChNo rather than a group.
            foreach (IObserver observer in Program.ControlCenter.Observer(item.GroupIndex))
            {
                PfxModel model = observer as PfxModel;
                if (model != null)
                {
                    this.comboCh.Items.Add(new ComboBoxItem("Ch" + (model.ChNo + 1).ToString(), model.ChNo));
                }
            }
            if (this.comboCh.Items.Count > 0)
            {
                this.comboCh.SelectedIndex = 0;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ComboBoxItem chamber = this.comboChamber.SelectedItem as ComboBoxItem;
            ComboBoxItem ch = this.comboCh.SelectedItem as ComboBoxItem;
            // チャンバとチャンネルが選ばれていなければ閉じない
            if (chamber == null || ch == null)
                return;
            // The log shows 1-based numbers, while ChangeHiPriority receives the zero-based
            // indexes.
            Program.logger.Info(string.Format("ChangeHiPriority Chamber{0} Ch{1}", chamber.GroupIndex + 1, ch.GroupIndex + 1));
            Program.ControlCenter.ChangeHiPriority(chamber.GroupIndex, ch.GroupIndex);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
