namespace TicTacToe {
    partial class form_InterfaceRebuild {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtFeedback = new System.Windows.Forms.TextBox();
            this.lblWinDrawCount0 = new System.Windows.Forms.Label();
            this.lblWinDrawCount1 = new System.Windows.Forms.Label();
            this.lblWinDrawCount2 = new System.Windows.Forms.Label();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStep = new System.Windows.Forms.Button();
            this.lblFeedback = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtFeedback
            // 
            this.txtFeedback.Font = new System.Drawing.Font("Courier New", 12F);
            this.txtFeedback.Location = new System.Drawing.Point(12, 12);
            this.txtFeedback.Multiline = true;
            this.txtFeedback.Name = "txtFeedback";
            this.txtFeedback.ReadOnly = true;
            this.txtFeedback.Size = new System.Drawing.Size(60, 70);
            this.txtFeedback.TabIndex = 0;
            this.txtFeedback.TabStop = false;
            // 
            // lblWinDrawCount0
            // 
            this.lblWinDrawCount0.AutoSize = true;
            this.lblWinDrawCount0.Location = new System.Drawing.Point(90, 15);
            this.lblWinDrawCount0.Name = "lblWinDrawCount0";
            this.lblWinDrawCount0.Size = new System.Drawing.Size(45, 13);
            this.lblWinDrawCount0.TabIndex = 1;
            this.lblWinDrawCount0.Text = "Draw :0";
            // 
            // lblWinDrawCount1
            // 
            this.lblWinDrawCount1.AutoSize = true;
            this.lblWinDrawCount1.Location = new System.Drawing.Point(90, 38);
            this.lblWinDrawCount1.Name = "lblWinDrawCount1";
            this.lblWinDrawCount1.Size = new System.Drawing.Size(45, 13);
            this.lblWinDrawCount1.TabIndex = 2;
            this.lblWinDrawCount1.Text = "ExWin :0";
            // 
            // lblWinDrawCount2
            // 
            this.lblWinDrawCount2.AutoSize = true;
            this.lblWinDrawCount2.Location = new System.Drawing.Point(90, 61);
            this.lblWinDrawCount2.Name = "lblWinDrawCount2";
            this.lblWinDrawCount2.Size = new System.Drawing.Size(45, 13);
            this.lblWinDrawCount2.TabIndex = 3;
            this.lblWinDrawCount2.Text = "OhWin :0";
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(200, 12);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 23);
            this.btnPause.TabIndex = 4;
            this.btnPause.Text = "Run";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStep
            // 
            this.btnStep.Location = new System.Drawing.Point(200, 45);
            this.btnStep.Name = "btnStep";
            this.btnStep.Size = new System.Drawing.Size(75, 23);
            this.btnStep.TabIndex = 5;
            this.btnStep.Text = "Step";
            this.btnStep.UseVisualStyleBackColor = true;
            this.btnStep.Click += new System.EventHandler(this.btnStep_Click);
            // 
            // lblFeedback
            // 
            this.lblFeedback.AutoSize = true;
            this.lblFeedback.Location = new System.Drawing.Point(12, 95);
            this.lblFeedback.Name = "lblFeedback";
            this.lblFeedback.Size = new System.Drawing.Size(0, 13);
            this.lblFeedback.TabIndex = 6;
            // 
            // form_InterfaceRebuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 120);
            this.Controls.Add(this.lblFeedback);
            this.Controls.Add(this.btnStep);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.lblWinDrawCount2);
            this.Controls.Add(this.lblWinDrawCount1);
            this.Controls.Add(this.lblWinDrawCount0);
            this.Controls.Add(this.txtFeedback);
            this.KeyPreview = true;
            this.Name = "form_InterfaceRebuild";
            this.Text = "Rebuild Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_InterfaceRebuild_FormClosing);
            this.Shown += new System.EventHandler(this.form_InterfaceRebuild_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_InterfaceRebuild_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtFeedback;
        private System.Windows.Forms.Label lblWinDrawCount0;
        private System.Windows.Forms.Label lblWinDrawCount1;
        private System.Windows.Forms.Label lblWinDrawCount2;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStep;
        private System.Windows.Forms.Label lblFeedback;
    }
}
