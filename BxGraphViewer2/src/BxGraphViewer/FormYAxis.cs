/*
 * Builds a fixed-border dialog, without minimize or maximize boxes, holding an auto/manual min-max
 * group, a seven-item axis combo box, a colour swatch label, a divide/size scale group and OK,
 * Cancel and Apply buttons. Text, positions and combo items all come from the form's resource file
 * through ApplyResources. The constructor does nothing beyond InitializeComponent, so no values
 * are read or written here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BxGraphViewer.Properties;

namespace BxGraphViewer
{
    /// <summary>
    /// 縦軸ダイアログ
    /// </summary>
    public class FormYAxis : Form
    {
        #region 部品

        private System.ComponentModel.IContainer components;
        private GroupBox groupAutoManual;
        private TextBox textMin;
        private Label labelMin;
        private RadioButton rbManual;
        private RadioButton rbAuto;
        private TextBox textMax;
        private Label labelMax;
        private Label labelAxisY;
        private ComboBox comboAxisY;
        private Label labelAxisColor;
        private GroupBox groupScale;
        private TextBox textDivide;
        private TextBox textSize;
        private RadioButton radioDivide;
        private RadioButton radioSize;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;

        /// <summary>
        /// フォームを閉じるときに使用しているリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYAxis));
            this.groupAutoManual = new System.Windows.Forms.GroupBox();
            this.textMax = new System.Windows.Forms.TextBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textMin = new System.Windows.Forms.TextBox();
            this.labelMin = new System.Windows.Forms.Label();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.rbAuto = new System.Windows.Forms.RadioButton();
            this.labelAxisY = new System.Windows.Forms.Label();
            this.comboAxisY = new System.Windows.Forms.ComboBox();
            this.labelAxisColor = new System.Windows.Forms.Label();
            this.groupScale = new System.Windows.Forms.GroupBox();
            this.textDivide = new System.Windows.Forms.TextBox();
            this.textSize = new System.Windows.Forms.TextBox();
            this.radioDivide = new System.Windows.Forms.RadioButton();
            this.radioSize = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupAutoManual.SuspendLayout();
            this.groupScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAutoManual
            // 
            this.groupAutoManual.AccessibleDescription = null;
            this.groupAutoManual.AccessibleName = null;
            resources.ApplyResources(this.groupAutoManual, "groupAutoManual");
            this.groupAutoManual.BackgroundImage = null;
            this.groupAutoManual.Controls.Add(this.textMax);
            this.groupAutoManual.Controls.Add(this.labelMax);
            this.groupAutoManual.Controls.Add(this.textMin);
            this.groupAutoManual.Controls.Add(this.labelMin);
            this.groupAutoManual.Controls.Add(this.rbManual);
            this.groupAutoManual.Controls.Add(this.rbAuto);
            this.groupAutoManual.Font = null;
            this.groupAutoManual.Name = "groupAutoManual";
            this.groupAutoManual.TabStop = false;
            // 
            // textMax
            // 
            this.textMax.AccessibleDescription = null;
            this.textMax.AccessibleName = null;
            resources.ApplyResources(this.textMax, "textMax");
            this.textMax.BackgroundImage = null;
            this.textMax.Font = null;
            this.textMax.Name = "textMax";
            // 
            // labelMax
            // 
            this.labelMax.AccessibleDescription = null;
            this.labelMax.AccessibleName = null;
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Font = null;
            this.labelMax.Name = "labelMax";
            // 
            // textMin
            // 
            this.textMin.AccessibleDescription = null;
            this.textMin.AccessibleName = null;
            resources.ApplyResources(this.textMin, "textMin");
            this.textMin.BackgroundImage = null;
            this.textMin.Font = null;
            this.textMin.Name = "textMin";
            // 
            // labelMin
            // 
            this.labelMin.AccessibleDescription = null;
            this.labelMin.AccessibleName = null;
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Font = null;
            this.labelMin.Name = "labelMin";
            // 
            // rbManual
            // 
            this.rbManual.AccessibleDescription = null;
            this.rbManual.AccessibleName = null;
            resources.ApplyResources(this.rbManual, "rbManual");
            this.rbManual.BackgroundImage = null;
            this.rbManual.Font = null;
            this.rbManual.Name = "rbManual";
            this.rbManual.TabStop = true;
            this.rbManual.UseVisualStyleBackColor = true;
            // 
            // rbAuto
            // 
            this.rbAuto.AccessibleDescription = null;
            this.rbAuto.AccessibleName = null;
            resources.ApplyResources(this.rbAuto, "rbAuto");
            this.rbAuto.BackgroundImage = null;
            this.rbAuto.Font = null;
            this.rbAuto.Name = "rbAuto";
            this.rbAuto.TabStop = true;
            this.rbAuto.UseVisualStyleBackColor = true;
            // 
            // labelAxisY
            // 
            this.labelAxisY.AccessibleDescription = null;
            this.labelAxisY.AccessibleName = null;
            resources.ApplyResources(this.labelAxisY, "labelAxisY");
            this.labelAxisY.Font = null;
            this.labelAxisY.Name = "labelAxisY";
            // 
            // comboAxisY
            // 
            this.comboAxisY.AccessibleDescription = null;
            this.comboAxisY.AccessibleName = null;
            resources.ApplyResources(this.comboAxisY, "comboAxisY");
            this.comboAxisY.BackgroundImage = null;
            this.comboAxisY.Font = null;
            this.comboAxisY.FormattingEnabled = true;
            this.comboAxisY.Items.AddRange(new object[] {
            resources.GetString("comboAxisY.Items"),
            resources.GetString("comboAxisY.Items1"),
            resources.GetString("comboAxisY.Items2"),
            resources.GetString("comboAxisY.Items3"),
            resources.GetString("comboAxisY.Items4"),
            resources.GetString("comboAxisY.Items5"),
            resources.GetString("comboAxisY.Items6")});
            this.comboAxisY.Name = "comboAxisY";
            // 
            // labelAxisColor
            // 
            this.labelAxisColor.AccessibleDescription = null;
            this.labelAxisColor.AccessibleName = null;
            resources.ApplyResources(this.labelAxisColor, "labelAxisColor");
            this.labelAxisColor.BackColor = System.Drawing.Color.Brown;
            this.labelAxisColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAxisColor.Font = null;
            this.labelAxisColor.Name = "labelAxisColor";
            // 
            // groupScale
            // 
            this.groupScale.AccessibleDescription = null;
            this.groupScale.AccessibleName = null;
            resources.ApplyResources(this.groupScale, "groupScale");
            this.groupScale.BackgroundImage = null;
            this.groupScale.Controls.Add(this.textDivide);
            this.groupScale.Controls.Add(this.textSize);
            this.groupScale.Controls.Add(this.radioDivide);
            this.groupScale.Controls.Add(this.radioSize);
            this.groupScale.Font = null;
            this.groupScale.Name = "groupScale";
            this.groupScale.TabStop = false;
            // 
            // textDivide
            // 
            this.textDivide.AccessibleDescription = null;
            this.textDivide.AccessibleName = null;
            resources.ApplyResources(this.textDivide, "textDivide");
            this.textDivide.BackgroundImage = null;
            this.textDivide.Font = null;
            this.textDivide.Name = "textDivide";
            // 
            // textSize
            // 
            this.textSize.AccessibleDescription = null;
            this.textSize.AccessibleName = null;
            resources.ApplyResources(this.textSize, "textSize");
            this.textSize.BackgroundImage = null;
            this.textSize.Font = null;
            this.textSize.Name = "textSize";
            // 
            // radioDivide
            // 
            this.radioDivide.AccessibleDescription = null;
            this.radioDivide.AccessibleName = null;
            resources.ApplyResources(this.radioDivide, "radioDivide");
            this.radioDivide.BackgroundImage = null;
            this.radioDivide.Font = null;
            this.radioDivide.Name = "radioDivide";
            this.radioDivide.TabStop = true;
            this.radioDivide.UseVisualStyleBackColor = true;
            // 
            // radioSize
            // 
            this.radioSize.AccessibleDescription = null;
            this.radioSize.AccessibleName = null;
            resources.ApplyResources(this.radioSize, "radioSize");
            this.radioSize.BackgroundImage = null;
            this.radioSize.Font = null;
            this.radioSize.Name = "radioSize";
            this.radioSize.TabStop = true;
            this.radioSize.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.AccessibleDescription = null;
            this.buttonApply.AccessibleName = null;
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.BackgroundImage = null;
            this.buttonApply.Font = null;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            // 
            // FormYAxis
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupScale);
            this.Controls.Add(this.labelAxisColor);
            this.Controls.Add(this.comboAxisY);
            this.Controls.Add(this.labelAxisY);
            this.Controls.Add(this.groupAutoManual);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormYAxis";
            this.groupAutoManual.ResumeLayout(false);
            this.groupAutoManual.PerformLayout();
            this.groupScale.ResumeLayout(false);
            this.groupScale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        //--------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormYAxis()
        {
            InitializeComponent();
        }

    }
}
