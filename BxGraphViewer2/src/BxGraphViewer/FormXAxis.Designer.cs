namespace BxGraphViewer
{
    partial class FormXAxis
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormXAxis));
			this.groupAutoManual = new System.Windows.Forms.GroupBox();
			this.labelMax = new System.Windows.Forms.Label();
			this.textMax = new System.Windows.Forms.TextBox();
			this.textMin = new System.Windows.Forms.TextBox();
			this.labelMin = new System.Windows.Forms.Label();
			this.radioManual = new System.Windows.Forms.RadioButton();
			this.radioAuto = new System.Windows.Forms.RadioButton();
			this.groupScale = new System.Windows.Forms.GroupBox();
			this.textDivide = new System.Windows.Forms.TextBox();
			this.textSize = new System.Windows.Forms.TextBox();
			this.radioDivide = new System.Windows.Forms.RadioButton();
			this.radioSize = new System.Windows.Forms.RadioButton();
			this.groupTime = new System.Windows.Forms.GroupBox();
			this.radioWh = new System.Windows.Forms.RadioButton();
			this.radioAh = new System.Windows.Forms.RadioButton();
			this.radioS = new System.Windows.Forms.RadioButton();
			this.radioM = new System.Windows.Forms.RadioButton();
			this.radioMS = new System.Windows.Forms.RadioButton();
			this.radioHM = new System.Windows.Forms.RadioButton();
			this.groupRatio = new System.Windows.Forms.GroupBox();
			this.radioPerL = new System.Windows.Forms.RadioButton();
			this.radioPerKg = new System.Windows.Forms.RadioButton();
			this.radioNone = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.groupAutoManual.SuspendLayout();
			this.groupScale.SuspendLayout();
			this.groupTime.SuspendLayout();
			this.groupRatio.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupAutoManual
			// 
			this.groupAutoManual.AccessibleDescription = null;
			this.groupAutoManual.AccessibleName = null;
			resources.ApplyResources(this.groupAutoManual, "groupAutoManual");
			this.groupAutoManual.BackgroundImage = null;
			this.groupAutoManual.Controls.Add(this.labelMax);
			this.groupAutoManual.Controls.Add(this.textMax);
			this.groupAutoManual.Controls.Add(this.textMin);
			this.groupAutoManual.Controls.Add(this.labelMin);
			this.groupAutoManual.Controls.Add(this.radioManual);
			this.groupAutoManual.Controls.Add(this.radioAuto);
			this.groupAutoManual.Font = null;
			this.groupAutoManual.Name = "groupAutoManual";
			this.groupAutoManual.TabStop = false;
			// 
			// labelMax
			// 
			this.labelMax.AccessibleDescription = null;
			this.labelMax.AccessibleName = null;
			resources.ApplyResources(this.labelMax, "labelMax");
			this.labelMax.Font = null;
			this.labelMax.Name = "labelMax";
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
			// radioManual
			// 
			this.radioManual.AccessibleDescription = null;
			this.radioManual.AccessibleName = null;
			resources.ApplyResources(this.radioManual, "radioManual");
			this.radioManual.BackgroundImage = null;
			this.radioManual.Font = null;
			this.radioManual.Name = "radioManual";
			this.radioManual.TabStop = true;
			this.radioManual.UseVisualStyleBackColor = true;
			// 
			// radioAuto
			// 
			this.radioAuto.AccessibleDescription = null;
			this.radioAuto.AccessibleName = null;
			resources.ApplyResources(this.radioAuto, "radioAuto");
			this.radioAuto.BackgroundImage = null;
			this.radioAuto.Font = null;
			this.radioAuto.Name = "radioAuto";
			this.radioAuto.TabStop = true;
			this.radioAuto.UseVisualStyleBackColor = true;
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
			// groupTime
			// 
			this.groupTime.AccessibleDescription = null;
			this.groupTime.AccessibleName = null;
			resources.ApplyResources(this.groupTime, "groupTime");
			this.groupTime.BackgroundImage = null;
			this.groupTime.Controls.Add(this.radioWh);
			this.groupTime.Controls.Add(this.radioAh);
			this.groupTime.Controls.Add(this.radioS);
			this.groupTime.Controls.Add(this.radioM);
			this.groupTime.Controls.Add(this.radioMS);
			this.groupTime.Controls.Add(this.radioHM);
			this.groupTime.Font = null;
			this.groupTime.Name = "groupTime";
			this.groupTime.TabStop = false;
			// 
			// radioWh
			// 
			this.radioWh.AccessibleDescription = null;
			this.radioWh.AccessibleName = null;
			resources.ApplyResources(this.radioWh, "radioWh");
			this.radioWh.BackgroundImage = null;
			this.radioWh.Font = null;
			this.radioWh.Name = "radioWh";
			this.radioWh.TabStop = true;
			this.radioWh.UseVisualStyleBackColor = true;
			// 
			// radioAh
			// 
			this.radioAh.AccessibleDescription = null;
			this.radioAh.AccessibleName = null;
			resources.ApplyResources(this.radioAh, "radioAh");
			this.radioAh.BackgroundImage = null;
			this.radioAh.Font = null;
			this.radioAh.Name = "radioAh";
			this.radioAh.TabStop = true;
			this.radioAh.UseVisualStyleBackColor = true;
			// 
			// radioS
			// 
			this.radioS.AccessibleDescription = null;
			this.radioS.AccessibleName = null;
			resources.ApplyResources(this.radioS, "radioS");
			this.radioS.BackgroundImage = null;
			this.radioS.Font = null;
			this.radioS.Name = "radioS";
			this.radioS.TabStop = true;
			this.radioS.UseVisualStyleBackColor = true;
			// 
			// radioM
			// 
			this.radioM.AccessibleDescription = null;
			this.radioM.AccessibleName = null;
			resources.ApplyResources(this.radioM, "radioM");
			this.radioM.BackgroundImage = null;
			this.radioM.Font = null;
			this.radioM.Name = "radioM";
			this.radioM.TabStop = true;
			this.radioM.UseVisualStyleBackColor = true;
			// 
			// radioMS
			// 
			this.radioMS.AccessibleDescription = null;
			this.radioMS.AccessibleName = null;
			resources.ApplyResources(this.radioMS, "radioMS");
			this.radioMS.BackgroundImage = null;
			this.radioMS.Font = null;
			this.radioMS.Name = "radioMS";
			this.radioMS.TabStop = true;
			this.radioMS.UseVisualStyleBackColor = true;
			// 
			// radioHM
			// 
			this.radioHM.AccessibleDescription = null;
			this.radioHM.AccessibleName = null;
			resources.ApplyResources(this.radioHM, "radioHM");
			this.radioHM.BackgroundImage = null;
			this.radioHM.Font = null;
			this.radioHM.Name = "radioHM";
			this.radioHM.TabStop = true;
			this.radioHM.UseVisualStyleBackColor = true;
			// 
			// groupRatio
			// 
			this.groupRatio.AccessibleDescription = null;
			this.groupRatio.AccessibleName = null;
			resources.ApplyResources(this.groupRatio, "groupRatio");
			this.groupRatio.BackgroundImage = null;
			this.groupRatio.Controls.Add(this.radioPerL);
			this.groupRatio.Controls.Add(this.radioPerKg);
			this.groupRatio.Controls.Add(this.radioNone);
			this.groupRatio.Font = null;
			this.groupRatio.Name = "groupRatio";
			this.groupRatio.TabStop = false;
			// 
			// radioPerL
			// 
			this.radioPerL.AccessibleDescription = null;
			this.radioPerL.AccessibleName = null;
			resources.ApplyResources(this.radioPerL, "radioPerL");
			this.radioPerL.BackgroundImage = null;
			this.radioPerL.Font = null;
			this.radioPerL.Name = "radioPerL";
			this.radioPerL.TabStop = true;
			this.radioPerL.UseVisualStyleBackColor = true;
			// 
			// radioPerKg
			// 
			this.radioPerKg.AccessibleDescription = null;
			this.radioPerKg.AccessibleName = null;
			resources.ApplyResources(this.radioPerKg, "radioPerKg");
			this.radioPerKg.BackgroundImage = null;
			this.radioPerKg.Font = null;
			this.radioPerKg.Name = "radioPerKg";
			this.radioPerKg.TabStop = true;
			this.radioPerKg.UseVisualStyleBackColor = true;
			// 
			// radioNone
			// 
			this.radioNone.AccessibleDescription = null;
			this.radioNone.AccessibleName = null;
			resources.ApplyResources(this.radioNone, "radioNone");
			this.radioNone.BackgroundImage = null;
			this.radioNone.Font = null;
			this.radioNone.Name = "radioNone";
			this.radioNone.TabStop = true;
			this.radioNone.UseVisualStyleBackColor = true;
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
			// FormXAxis
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupRatio);
			this.Controls.Add(this.groupTime);
			this.Controls.Add(this.groupScale);
			this.Controls.Add(this.groupAutoManual);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormXAxis";
			this.groupAutoManual.ResumeLayout(false);
			this.groupAutoManual.PerformLayout();
			this.groupScale.ResumeLayout(false);
			this.groupScale.PerformLayout();
			this.groupTime.ResumeLayout(false);
			this.groupTime.PerformLayout();
			this.groupRatio.ResumeLayout(false);
			this.groupRatio.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupAutoManual;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.RadioButton radioAuto;
        private System.Windows.Forms.GroupBox groupScale;
        private System.Windows.Forms.TextBox textDivide;
        private System.Windows.Forms.TextBox textSize;
        private System.Windows.Forms.RadioButton radioDivide;
        private System.Windows.Forms.RadioButton radioSize;
        private System.Windows.Forms.GroupBox groupTime;
        private System.Windows.Forms.RadioButton radioHM;
        private System.Windows.Forms.GroupBox groupRatio;
        private System.Windows.Forms.RadioButton radioMS;
        private System.Windows.Forms.RadioButton radioPerKg;
        private System.Windows.Forms.RadioButton radioNone;
        private System.Windows.Forms.RadioButton radioS;
        private System.Windows.Forms.RadioButton radioM;
        private System.Windows.Forms.RadioButton radioPerL;
        private System.Windows.Forms.RadioButton radioAh;
        private System.Windows.Forms.RadioButton radioWh;
        private System.Windows.Forms.TextBox textMin;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textMax;
        private System.Windows.Forms.Button buttonApply;
    }
}
