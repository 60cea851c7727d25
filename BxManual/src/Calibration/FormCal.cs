/*
 * Hosts the calibration dialog for one channel of a PfxModel. ShowDialog builds a debug view, a
 * shared status bar and a voltage and a current calibration sequence, each wrapped in a UiCal on
 * its own tab. It then loads the model's XML settings and shows the form modally. While the dialog
 * is open, a 500 ms timer polls the device and refreshes the measured voltage, current and output
 * labels. The sequences reach the device and the loaded settings through the Pfx and B3kModels
 * properties, so both are set before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

using PfxControl;
using MelmeVo;

namespace BxManual.Calibration
{
    /// <summary>FormCal の概要の説明です。</summary>
    public class FormCal : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.TextBox txtCh;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtModelID;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtMeasCurr;
		private System.Windows.Forms.TextBox txtMeasVolt;
		private System.Windows.Forms.Label labPsSts;
		private System.Windows.Forms.Label labPsOut;
		private System.Windows.Forms.TabPage tabPage3;
        private StatusStrip statusStrip1;
        private Timer TimerUpDate;
        private TabPage tabPage2;

        UiDebug m_UiDebug;
        UiCalStsBar m_UiCalStsBar;
        UiPict1 m_UiPict1;

        UiCal m_UiCalCv;
        UiCal m_UiCalCc;

        PsCvCal m_PsCvCal;
        PsCcCal m_PsCcCal;

        int m_CalStage;
        PfxModel m_Pfx;
        PfxEvent pfxUpdateTimer = new PfxEvent(PfxControl.EventCode.NoEvent);
        Font m_Font = new Font("Verdana", 14, FontStyle.Bold);
        System.Reflection.Assembly myAssembly;

        string m_ch;

	    public FormCal()
        {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            m_FormStsDialog = new FormStsDialog();
        }

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Shows the form modally for channel ch and returns its result; a null pfx returns
        /// DialogResult.None without showing anything. Each call creates new views and sequences
        /// and adds them to the tab pages.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(string ch, PfxModel pfx)
        {
            if (pfx == null)
            {
                return DialogResult.None;
            }

            // Created before the timer starts reading Mon3Data and paired with DisposeMon3 once
            // the modal loop ends.
            pfx.CreateMon3();

 
            // テストのデバック
            //
            m_UiDebug = new UiDebug(pfx);
            m_UiDebug.Dock = DockStyle.Fill;
            tabPage2.Controls.Add(m_UiDebug);



            // 基本使用システム
            //
            m_UiCalStsBar = new UiCalStsBar();
            m_UiCalStsBar.Dock = DockStyle.Fill;

            m_UiPict1 = new UiPict1();
            m_UiPict1.Dock = DockStyle.Fill;

            m_PsCvCal = new PsCvCal(this, m_UiCalStsBar);
            m_PsCcCal = new PsCcCal(this, m_UiCalStsBar);

            // 定電圧
            //
            m_UiCalCv = new UiCal(this, m_PsCvCal);
            m_UiCalCv.Dock = DockStyle.Fill;

            // 定電流
            //
            m_UiCalCc = new UiCal(this, m_PsCcCal);
            m_UiCalCc.Dock = DockStyle.Fill;

            // The voltage sequence lands on the first tab and the current sequence on the second,
            // since tabControl1 adds tabPage1, tabPage3 and tabPage2 in that order.
            tabPage1.Controls.Add(m_UiCalCv);
            tabPage3.Controls.Add(m_UiCalCc);

            m_CalStage = 0;

            m_ch = ch;
            m_Pfx = pfx;
            txtModelID.Text = m_Pfx.Model;
            txtCh.Text = ch;

            TimerUpDate.Enabled = true;

            // Loaded before base.ShowDialog so the sequences can read B3kModels once calibration
            // starts; it is null if the file could not be read, and PsCvCal's CalStage2 reads
            // Models[0] from it.
            m_B3kModels = ReadModeID(m_Pfx.Model);
            DialogResult ans = base.ShowDialog();
            pfx.DisposeMon3();

            TimerUpDate.Enabled = false;

            return ans;

        }

        /// <summary>
        /// Deserializes the per-model settings from a file next to the executable; for modelID "A1"
        /// that is B3kAdd_A1.XML. Any failure to open or parse shows the exception message and
        /// returns null, so callers must handle a null result.
        /// </summary>
        public B3kModels ReadModeID(string modelID)
        {
            B3kModels model = new B3kModels();

            // Path
            //
            string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath)
                + @"\B3kAdd_" + modelID + ".XML";

            try
            {
                // xmlファイルの読取
                XmlSerializer xs = new XmlSerializer(typeof(B3kModels));
                using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    model = (B3kModels)xs.Deserialize(stream);

                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
                return null;     // 処理を終える
            }
            return model;
        }

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Windows フォーム デザイナでサポートされる部分です。
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCal));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labPsSts = new System.Windows.Forms.Label();
            this.labPsOut = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMeasCurr = new System.Windows.Forms.TextBox();
            this.txtMeasVolt = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtModelID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCh = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TimerUpDate = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBox4);
            this.panelTop.Controls.Add(this.groupBox3);
            this.panelTop.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labPsSts);
            this.groupBox4.Controls.Add(this.labPsOut);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // labPsSts
            // 
            resources.ApplyResources(this.labPsSts, "labPsSts");
            this.labPsSts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPsSts.Name = "labPsSts";
            // 
            // labPsOut
            // 
            resources.ApplyResources(this.labPsOut, "labPsOut");
            this.labPsOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPsOut.Name = "labPsOut";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtMeasCurr);
            this.groupBox3.Controls.Add(this.txtMeasVolt);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtMeasCurr
            // 
            resources.ApplyResources(this.txtMeasCurr, "txtMeasCurr");
            this.txtMeasCurr.Name = "txtMeasCurr";
            // 
            // txtMeasVolt
            // 
            resources.ApplyResources(this.txtMeasVolt, "txtMeasVolt");
            this.txtMeasVolt.Name = "txtMeasVolt";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtModelID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtCh);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtModelID
            // 
            resources.ApplyResources(this.txtModelID, "txtModelID");
            this.txtModelID.Name = "txtModelID";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCh
            // 
            resources.ApplyResources(this.txtCh, "txtCh");
            this.txtCh.Name = "txtCh";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // TimerUpDate
            // 
            this.TimerUpDate.Interval = 500;
            this.TimerUpDate.Tick += new System.EventHandler(this.TimerUpDate_Tick);
            // 
            // FormCal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCal";
            this.tabControl1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        /// <summary>
        /// m_Pfx is null until ShowDialog sets it, so ticks before then do nothing. Each tick
        /// updates the model with an empty event, refreshes the monitor data and copies the
        /// readings into the top panel.
        /// </summary>
        private void TimerUpDate_Tick(object sender, EventArgs e)
        {
            if (m_Pfx == null)
            {
                return;
            }

            m_Pfx.UpDate(pfxUpdateTimer);

            m_Pfx.UpDateMon3();

            // A null reading returns early and leaves the panel showing its previous values.
            m_Mon3 = m_Pfx.Mon3Data;
            if (m_Mon3 == null)
                return;

            // 測定値
            //
            txtMeasVolt.Text = m_Mon3.Volt;
            txtMeasCurr.Text = m_Mon3.Curr;

            // Output shows ON only when exactly one of PsCc and PsCv is set; both set or both
            // clear falls through to the OFF branch.
            if (m_Mon3.PsCc == false && m_Mon3.PsCv == true)
            {
                labPsOut.Text = "ON ";
                labPsSts.Text = "CC";
                labPsOut.BackColor = Color.Yellow;
                labPsSts.BackColor = Color.Red;

            }
            else if (m_Mon3.PsCc == true && m_Mon3.PsCv == false)
            {
                labPsOut.Text = "ON ";
                labPsSts.Text = "CV";
                labPsOut.BackColor = Color.Yellow;
                labPsSts.BackColor = Color.Green;
            }
            else
            {
                labPsOut.Text = "OFF";
                labPsOut.BackColor = Color.White;
                labPsSts.Text = "  ";
                labPsSts.BackColor = Color.White;
            }
        }

        PfxControl.Mon3 m_Mon3;

        B3kModels m_B3kModels;

        FormStsDialog m_FormStsDialog;

        /// <summary>
        /// Used by the calibration sequences to send commands and read Mon3Data; null until
        /// ShowDialog runs.
        /// </summary>
        public PfxModel Pfx
        {
            get
            {
                return m_Pfx;
            }
        }
        /// <summary>
        /// Null before ShowDialog and whenever ReadModeID failed.
        /// </summary>
        public B3kModels B3kModels
        {
            get
            {
                return m_B3kModels;
            }
        }
    }
}
