namespace MouseEventSample
{
    partial class MainForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new MicroFour.StrataFrame.UI.Windows.Forms.Label();
            this.label2 = new MicroFour.StrataFrame.UI.Windows.Forms.Label();
            this.flpField = new System.Windows.Forms.FlowLayoutPanel();
            this.txtEventLog = new MicroFour.StrataFrame.UI.Windows.Forms.Textbox();
            this.label3 = new MicroFour.StrataFrame.UI.Windows.Forms.Label();
            this.chkDebugEvents = new System.Windows.Forms.CheckBox();
            this.btnResetEventLog = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.txtColumns = new System.Windows.Forms.TextBox();
            this.txtRows = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new MicroFour.StrataFrame.UI.Windows.Forms.Label();
            this.label7 = new MicroFour.StrataFrame.UI.Windows.Forms.Label();
            this.evmetorCtrl = new MouseEventSample.EvmetorMouseEventControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.IgnoreManageReadOnlyState = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.ParentContainer = this;
            this.label1.Size = new System.Drawing.Size(871, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "This provides a sample app of how the MouseMove event is the only event that fires" +
                " if a mouse button is depressed.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.IgnoreManageReadOnlyState = true;
            this.label2.Location = new System.Drawing.Point(552, 241);
            this.label2.Name = "label2";
            this.label2.ParentContainer = this;
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Event Log:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // flpField
            // 
            this.flpField.BackColor = System.Drawing.Color.Snow;
            this.flpField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpField.Location = new System.Drawing.Point(11, 257);
            this.flpField.Name = "flpField";
            this.flpField.Size = new System.Drawing.Size(538, 137);
            this.flpField.TabIndex = 2;
            this.flpField.MouseLeave += new System.EventHandler(this.flpField_MouseLeave);
            this.flpField.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flpField_MouseMove);
            this.flpField.MouseDown += new System.Windows.Forms.MouseEventHandler(this.flpField_MouseDown);
            this.flpField.MouseHover += new System.EventHandler(this.flpField_MouseHover);
            this.flpField.MouseUp += new System.Windows.Forms.MouseEventHandler(this.flpField_MouseUp);
            this.flpField.MouseEnter += new System.EventHandler(this.flpField_MouseEnter);
            // 
            // txtEventLog
            // 
            this.txtEventLog.BindingEditable = true;
            this.txtEventLog.BusinessObjectEvaluated = true;
            this.txtEventLog.Location = new System.Drawing.Point(555, 257);
            this.txtEventLog.Multiline = true;
            this.txtEventLog.Name = "txtEventLog";
            this.txtEventLog.Size = new System.Drawing.Size(346, 362);
            this.txtEventLog.TabIndex = 3;
            this.txtEventLog.MouseLeave += new System.EventHandler(this.txtEventLog_MouseLeave);
            this.txtEventLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEventLog_MouseDown);
            this.txtEventLog.MouseHover += new System.EventHandler(this.txtEventLog_MouseHover);
            this.txtEventLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtEventLog_MouseUp);
            this.txtEventLog.MouseEnter += new System.EventHandler(this.txtEventLog_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.IgnoreManageReadOnlyState = true;
            this.label3.Location = new System.Drawing.Point(8, 241);
            this.label3.Name = "label3";
            this.label3.ParentContainer = this;
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Control Grid:";
            // 
            // chkDebugEvents
            // 
            this.chkDebugEvents.AutoSize = true;
            this.chkDebugEvents.Location = new System.Drawing.Point(394, 184);
            this.chkDebugEvents.Name = "chkDebugEvents";
            this.chkDebugEvents.Size = new System.Drawing.Size(94, 17);
            this.chkDebugEvents.TabIndex = 20;
            this.chkDebugEvents.Text = "Debug Events";
            this.chkDebugEvents.UseVisualStyleBackColor = true;
            this.chkDebugEvents.CheckedChanged += new System.EventHandler(this.chkDebugEvents_CheckedChanged);
            // 
            // btnResetEventLog
            // 
            this.btnResetEventLog.Location = new System.Drawing.Point(241, 209);
            this.btnResetEventLog.Name = "btnResetEventLog";
            this.btnResetEventLog.Size = new System.Drawing.Size(121, 23);
            this.btnResetEventLog.TabIndex = 19;
            this.btnResetEventLog.Text = "Reset Event Log";
            this.btnResetEventLog.UseVisualStyleBackColor = true;
            this.btnResetEventLog.Click += new System.EventHandler(this.btnResetEventLog_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(241, 180);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(121, 23);
            this.btnCreate.TabIndex = 18;
            this.btnCreate.Text = "Create Control Field";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // txtColumns
            // 
            this.txtColumns.Location = new System.Drawing.Point(83, 208);
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.Size = new System.Drawing.Size(100, 20);
            this.txtColumns.TabIndex = 17;
            this.txtColumns.Text = "10";
            // 
            // txtRows
            // 
            this.txtRows.Location = new System.Drawing.Point(83, 182);
            this.txtRows.Name = "txtRows";
            this.txtRows.Size = new System.Drawing.Size(100, 20);
            this.txtRows.TabIndex = 16;
            this.txtRows.Text = "10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 211);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Columns:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Rows:";
            // 
            // label6
            // 
            this.label6.IgnoreManageReadOnlyState = true;
            this.label6.Location = new System.Drawing.Point(13, 35);
            this.label6.Name = "label6";
            this.label6.ParentContainer = this;
            this.label6.Size = new System.Drawing.Size(871, 130);
            this.label6.TabIndex = 21;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.IgnoreManageReadOnlyState = true;
            this.label7.Location = new System.Drawing.Point(8, 416);
            this.label7.Name = "label7";
            this.label7.ParentContainer = this;
            this.label7.Size = new System.Drawing.Size(245, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Evmetor Control (Click a block to raise clicked event):";
            // 
            // evmetorCtrl
            // 
            this.evmetorCtrl.Location = new System.Drawing.Point(11, 432);
            this.evmetorCtrl.Name = "evmetorCtrl";
            this.evmetorCtrl.Size = new System.Drawing.Size(538, 187);
            this.evmetorCtrl.TabIndex = 22;
            this.evmetorCtrl.ItemClicked += new System.EventHandler(this.evmetorCtrl_ItemClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 631);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.evmetorCtrl);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.flpField);
            this.Controls.Add(this.chkDebugEvents);
            this.Controls.Add(this.btnResetEventLog);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.txtColumns);
            this.Controls.Add(this.txtRows);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEventLog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "MainForm";
            this.Text = "Control Mouse Event Sample";
            this.MouseHover += new System.EventHandler(this.MainForm_MouseHover);
            this.MouseEnter += new System.EventHandler(this.MainForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MainForm_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MicroFour.StrataFrame.UI.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDebugEvents;
        private System.Windows.Forms.Button btnResetEventLog;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.TextBox txtColumns;
        private System.Windows.Forms.TextBox txtRows;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private MicroFour.StrataFrame.UI.Windows.Forms.Label label3;
        private MicroFour.StrataFrame.UI.Windows.Forms.Textbox txtEventLog;
        private System.Windows.Forms.FlowLayoutPanel flpField;
        private MicroFour.StrataFrame.UI.Windows.Forms.Label label2;
        private MicroFour.StrataFrame.UI.Windows.Forms.Label label6;
        private EvmetorMouseEventControl evmetorCtrl;
        private MicroFour.StrataFrame.UI.Windows.Forms.Label label7;
    }
}
