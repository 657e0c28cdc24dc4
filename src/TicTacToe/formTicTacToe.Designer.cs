using System.Drawing;
using System.Windows.Forms;
using TicTacToe.Properties;

namespace TicTacToe {
    partial class formTicTacToe {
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.grbDebug_TestHSlider = new System.Windows.Forms.GroupBox();
            this.tbcDebug_Test_HScroll = new System.Windows.Forms.TabControl();
            this.tabGraphics = new System.Windows.Forms.TabPage();
            this.lblDebug_bmpSlider_LittleGirl_data = new System.Windows.Forms.Label();
            this.lblDebug_bmpBackground_Graph_data = new System.Windows.Forms.Label();
            this.lblDebug_bmpBackground_data = new System.Windows.Forms.Label();
            this.lblDebug_bmpSlider_LittleGirl = new System.Windows.Forms.Label();
            this.lblDebug_bmpBackground_Graph = new System.Windows.Forms.Label();
            this.lblDebug_bmpBackground = new System.Windows.Forms.Label();
            this.lblDebug_Font = new System.Windows.Forms.Label();
            this.lblDebug_Brush = new System.Windows.Forms.Label();
            this.txtDebug_Text = new System.Windows.Forms.TextBox();
            this.chkDebug_DrawText = new System.Windows.Forms.CheckBox();
            this.chkDebug_DrawValue = new System.Windows.Forms.CheckBox();
            this.lblDebug_Text_DrawPoint_Set = new System.Windows.Forms.Label();
            this.lblDebug_Value_DrawPoint_Set = new System.Windows.Forms.Label();
            this.chkDebug_SliderAutoCycleImage = new System.Windows.Forms.CheckBox();
            this.tabValues = new System.Windows.Forms.TabPage();
            this.txtDebug_Max = new System.Windows.Forms.TextBox();
            this.txtDebug_Min = new System.Windows.Forms.TextBox();
            this.lblDebug_Max = new System.Windows.Forms.Label();
            this.lblDebug_Min = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.grbDebug_TestHSlider.SuspendLayout();
            this.tbcDebug_Test_HScroll.SuspendLayout();
            this.tabGraphics.SuspendLayout();
            this.tabValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile_Play,
            this.mnuFile_Exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // mnuFile_Play
            // 
            this.mnuFile_Play.Name = "mnuFile_Play";
            this.mnuFile_Play.Size = new System.Drawing.Size(96, 22);
            this.mnuFile_Play.Text = "&Play";
            this.mnuFile_Play.Click += new System.EventHandler(this.mnuFile_Play_Click);
            // 
            // mnuFile_Exit
            // 
            this.mnuFile_Exit.Name = "mnuFile_Exit";
            this.mnuFile_Exit.Size = new System.Drawing.Size(96, 22);
            this.mnuFile_Exit.Text = "E&xit";
            this.mnuFile_Exit.Click += new System.EventHandler(this.mnuFile_Exit_Click);
            // 
            // picMain
            // 
            this.picMain.Location = new System.Drawing.Point(12, 48);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(100, 50);
            this.picMain.TabIndex = 1;
            this.picMain.TabStop = false;
            // 
            // grbDebug_TestHSlider
            // 
            this.grbDebug_TestHSlider.Controls.Add(this.tbcDebug_Test_HScroll);
            this.grbDebug_TestHSlider.Location = new System.Drawing.Point(783, 396);
            this.grbDebug_TestHSlider.Name = "grbDebug_TestHSlider";
            this.grbDebug_TestHSlider.Size = new System.Drawing.Size(501, 272);
            this.grbDebug_TestHSlider.TabIndex = 1;
            this.grbDebug_TestHSlider.TabStop = false;
            this.grbDebug_TestHSlider.Text = "testHSlider";
            this.grbDebug_TestHSlider.Visible = false;
            // 
            // tbcDebug_Test_HScroll
            // 
            this.tbcDebug_Test_HScroll.Controls.Add(this.tabGraphics);
            this.tbcDebug_Test_HScroll.Controls.Add(this.tabValues);
            this.tbcDebug_Test_HScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDebug_Test_HScroll.Location = new System.Drawing.Point(3, 16);
            this.tbcDebug_Test_HScroll.Name = "tbcDebug_Test_HScroll";
            this.tbcDebug_Test_HScroll.SelectedIndex = 0;
            this.tbcDebug_Test_HScroll.Size = new System.Drawing.Size(495, 253);
            this.tbcDebug_Test_HScroll.TabIndex = 0;
            // 
            // tabGraphics
            // 
            this.tabGraphics.Controls.Add(this.lblDebug_bmpSlider_LittleGirl_data);
            this.tabGraphics.Controls.Add(this.lblDebug_bmpBackground_Graph_data);
            this.tabGraphics.Controls.Add(this.lblDebug_bmpBackground_data);
            this.tabGraphics.Controls.Add(this.lblDebug_bmpSlider_LittleGirl);
            this.tabGraphics.Controls.Add(this.lblDebug_bmpBackground_Graph);
            this.tabGraphics.Controls.Add(this.lblDebug_bmpBackground);
            this.tabGraphics.Controls.Add(this.lblDebug_Font);
            this.tabGraphics.Controls.Add(this.lblDebug_Brush);
            this.tabGraphics.Controls.Add(this.txtDebug_Text);
            this.tabGraphics.Controls.Add(this.chkDebug_DrawText);
            this.tabGraphics.Controls.Add(this.chkDebug_DrawValue);
            this.tabGraphics.Controls.Add(this.lblDebug_Text_DrawPoint_Set);
            this.tabGraphics.Controls.Add(this.lblDebug_Value_DrawPoint_Set);
            this.tabGraphics.Controls.Add(this.chkDebug_SliderAutoCycleImage);
            this.tabGraphics.Location = new System.Drawing.Point(4, 22);
            this.tabGraphics.Name = "tabGraphics";
            this.tabGraphics.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraphics.Size = new System.Drawing.Size(487, 227);
            this.tabGraphics.TabIndex = 0;
            this.tabGraphics.Text = "Graphics";
            this.tabGraphics.UseVisualStyleBackColor = true;
            // 
            // lblDebug_bmpSlider_LittleGirl_data
            // 
            this.lblDebug_bmpSlider_LittleGirl_data.AutoSize = true;
            this.lblDebug_bmpSlider_LittleGirl_data.Location = new System.Drawing.Point(127, 143);
            this.lblDebug_bmpSlider_LittleGirl_data.Name = "lblDebug_bmpSlider_LittleGirl_data";
            this.lblDebug_bmpSlider_LittleGirl_data.Size = new System.Drawing.Size(53, 13);
            this.lblDebug_bmpSlider_LittleGirl_data.TabIndex = 12;
            this.lblDebug_bmpSlider_LittleGirl_data.Text = "bmpSlider_LittleGirl";
            this.lblDebug_bmpSlider_LittleGirl_data.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_bmpSlider_LittleGirl_data.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_bmpSlider_LittleGirl_data.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblDebug_bmpBackground_Graph_data
            // 
            this.lblDebug_bmpBackground_Graph_data.AutoSize = true;
            this.lblDebug_bmpBackground_Graph_data.Location = new System.Drawing.Point(127, 117);
            this.lblDebug_bmpBackground_Graph_data.Name = "lblDebug_bmpBackground_Graph_data";
            this.lblDebug_bmpBackground_Graph_data.Size = new System.Drawing.Size(168, 13);
            this.lblDebug_bmpBackground_Graph_data.TabIndex = 0;
            this.lblDebug_bmpBackground_Graph_data.Text = "bmpBackground_Graph (filename)";
            this.lblDebug_bmpBackground_Graph_data.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_bmpBackground_Graph_data.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_bmpBackground_Graph_data.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblDebug_bmpBackground_data
            // 
            this.lblDebug_bmpBackground_data.AutoSize = true;
            this.lblDebug_bmpBackground_data.Location = new System.Drawing.Point(127, 93);
            this.lblDebug_bmpBackground_data.Name = "lblDebug_bmpBackground_data";
            this.lblDebug_bmpBackground_data.Size = new System.Drawing.Size(133, 13);
            this.lblDebug_bmpBackground_data.TabIndex = 11;
            this.lblDebug_bmpBackground_data.Text = "bmpBackground (filename)";
            this.lblDebug_bmpBackground_data.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_bmpBackground_data.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_bmpBackground_data.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblDebug_bmpSlider_LittleGirl
            // 
            this.lblDebug_bmpSlider_LittleGirl.AutoSize = true;
            this.lblDebug_bmpSlider_LittleGirl.Location = new System.Drawing.Point(6, 143);
            this.lblDebug_bmpSlider_LittleGirl.Name = "lblDebug_bmpSlider_LittleGirl";
            this.lblDebug_bmpSlider_LittleGirl.Size = new System.Drawing.Size(59, 13);
            this.lblDebug_bmpSlider_LittleGirl.TabIndex = 10;
            this.lblDebug_bmpSlider_LittleGirl.Text = "bmpSlider_LittleGirl[]";
            // 
            // lblDebug_bmpBackground_Graph
            // 
            this.lblDebug_bmpBackground_Graph.AutoSize = true;
            this.lblDebug_bmpBackground_Graph.Location = new System.Drawing.Point(6, 117);
            this.lblDebug_bmpBackground_Graph.Name = "lblDebug_bmpBackground_Graph";
            this.lblDebug_bmpBackground_Graph.Size = new System.Drawing.Size(120, 13);
            this.lblDebug_bmpBackground_Graph.TabIndex = 9;
            this.lblDebug_bmpBackground_Graph.Text = "bmpBackground_Graph";
            // 
            // lblDebug_bmpBackground
            // 
            this.lblDebug_bmpBackground.AutoSize = true;
            this.lblDebug_bmpBackground.Location = new System.Drawing.Point(6, 93);
            this.lblDebug_bmpBackground.Name = "lblDebug_bmpBackground";
            this.lblDebug_bmpBackground.Size = new System.Drawing.Size(85, 13);
            this.lblDebug_bmpBackground.TabIndex = 8;
            this.lblDebug_bmpBackground.Text = "bmpBackground";
            // 
            // lblDebug_Font
            // 
            this.lblDebug_Font.AutoSize = true;
            this.lblDebug_Font.Location = new System.Drawing.Point(45, 70);
            this.lblDebug_Font.Name = "lblDebug_Font";
            this.lblDebug_Font.Size = new System.Drawing.Size(28, 13);
            this.lblDebug_Font.TabIndex = 7;
            this.lblDebug_Font.Text = "Font";
            this.lblDebug_Font.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_Font.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_Font.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblDebug_Brush
            // 
            this.lblDebug_Brush.AutoSize = true;
            this.lblDebug_Brush.Location = new System.Drawing.Point(6, 70);
            this.lblDebug_Brush.Name = "lblDebug_Brush";
            this.lblDebug_Brush.Size = new System.Drawing.Size(33, 13);
            this.lblDebug_Brush.TabIndex = 6;
            this.lblDebug_Brush.Text = "brush";
            this.lblDebug_Brush.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_Brush.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_Brush.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // txtDebug_Text
            // 
            this.txtDebug_Text.Location = new System.Drawing.Point(195, 45);
            this.txtDebug_Text.Name = "txtDebug_Text";
            this.txtDebug_Text.Size = new System.Drawing.Size(100, 20);
            this.txtDebug_Text.TabIndex = 5;
            this.txtDebug_Text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // chkDebug_DrawText
            // 
            this.chkDebug_DrawText.AutoSize = true;
            this.chkDebug_DrawText.Checked = true;
            this.chkDebug_DrawText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDebug_DrawText.Location = new System.Drawing.Point(114, 48);
            this.chkDebug_DrawText.Name = "chkDebug_DrawText";
            this.chkDebug_DrawText.Size = new System.Drawing.Size(75, 17);
            this.chkDebug_DrawText.TabIndex = 4;
            this.chkDebug_DrawText.Text = "Draw Text";
            this.chkDebug_DrawText.UseVisualStyleBackColor = true;
            this.chkDebug_DrawText.CheckStateChanged += new System.EventHandler(this.chk_StateChanged);
            // 
            // chkDebug_DrawValue
            // 
            this.chkDebug_DrawValue.AutoSize = true;
            this.chkDebug_DrawValue.Checked = true;
            this.chkDebug_DrawValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDebug_DrawValue.Location = new System.Drawing.Point(114, 25);
            this.chkDebug_DrawValue.Name = "chkDebug_DrawValue";
            this.chkDebug_DrawValue.Size = new System.Drawing.Size(81, 17);
            this.chkDebug_DrawValue.TabIndex = 3;
            this.chkDebug_DrawValue.Text = "Draw Value";
            this.chkDebug_DrawValue.UseVisualStyleBackColor = true;
            this.chkDebug_DrawValue.CheckedChanged += new System.EventHandler(this.chk_StateChanged);
            // 
            // lblDebug_Text_DrawPoint_Set
            // 
            this.lblDebug_Text_DrawPoint_Set.AutoSize = true;
            this.lblDebug_Text_DrawPoint_Set.Location = new System.Drawing.Point(6, 48);
            this.lblDebug_Text_DrawPoint_Set.Name = "lblDebug_Text_DrawPoint_Set";
            this.lblDebug_Text_DrawPoint_Set.Size = new System.Drawing.Size(96, 13);
            this.lblDebug_Text_DrawPoint_Set.TabIndex = 2;
            this.lblDebug_Text_DrawPoint_Set.Text = "Position Draw Text";
            this.lblDebug_Text_DrawPoint_Set.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_Text_DrawPoint_Set.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_Text_DrawPoint_Set.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblDebug_Value_DrawPoint_Set
            // 
            this.lblDebug_Value_DrawPoint_Set.AutoSize = true;
            this.lblDebug_Value_DrawPoint_Set.Location = new System.Drawing.Point(6, 25);
            this.lblDebug_Value_DrawPoint_Set.Name = "lblDebug_Value_DrawPoint_Set";
            this.lblDebug_Value_DrawPoint_Set.Size = new System.Drawing.Size(102, 13);
            this.lblDebug_Value_DrawPoint_Set.TabIndex = 1;
            this.lblDebug_Value_DrawPoint_Set.Text = "Position Draw Value";
            this.lblDebug_Value_DrawPoint_Set.Click += new System.EventHandler(this.lblDebug_Click);
            this.lblDebug_Value_DrawPoint_Set.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblDebug_Value_DrawPoint_Set.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // chkDebug_SliderAutoCycleImage
            // 
            this.chkDebug_SliderAutoCycleImage.AutoSize = true;
            this.chkDebug_SliderAutoCycleImage.Checked = true;
            this.chkDebug_SliderAutoCycleImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDebug_SliderAutoCycleImage.Location = new System.Drawing.Point(19, 159);
            this.chkDebug_SliderAutoCycleImage.Name = "chkDebug_SliderAutoCycleImage";
            this.chkDebug_SliderAutoCycleImage.Size = new System.Drawing.Size(103, 17);
            this.chkDebug_SliderAutoCycleImage.TabIndex = 13;
            this.chkDebug_SliderAutoCycleImage.Text = "AutoCycleImage";
            this.chkDebug_SliderAutoCycleImage.UseVisualStyleBackColor = true;
            this.chkDebug_SliderAutoCycleImage.CheckedChanged += new System.EventHandler(this.chk_StateChanged);
            // 
            // tabValues
            // 
            this.tabValues.Controls.Add(this.txtDebug_Max);
            this.tabValues.Controls.Add(this.txtDebug_Min);
            this.tabValues.Controls.Add(this.lblDebug_Max);
            this.tabValues.Controls.Add(this.lblDebug_Min);
            this.tabValues.Location = new System.Drawing.Point(4, 22);
            this.tabValues.Name = "tabValues";
            this.tabValues.Size = new System.Drawing.Size(487, 227);
            this.tabValues.TabIndex = 2;
            this.tabValues.Text = "Values";
            this.tabValues.UseVisualStyleBackColor = true;
            // 
            // txtDebug_Max
            // 
            this.txtDebug_Max.Location = new System.Drawing.Point(42, 11);
            this.txtDebug_Max.Name = "txtDebug_Max";
            this.txtDebug_Max.Size = new System.Drawing.Size(40, 20);
            this.txtDebug_Max.TabIndex = 4;
            this.txtDebug_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Numeric_KeyDown);
            // 
            // txtDebug_Min
            // 
            this.txtDebug_Min.Location = new System.Drawing.Point(42, 37);
            this.txtDebug_Min.Name = "txtDebug_Min";
            this.txtDebug_Min.Size = new System.Drawing.Size(40, 20);
            this.txtDebug_Min.TabIndex = 3;
            this.txtDebug_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Numeric_KeyDown);
            // 
            // lblDebug_Max
            // 
            this.lblDebug_Max.AutoSize = true;
            this.lblDebug_Max.Location = new System.Drawing.Point(4, 11);
            this.lblDebug_Max.Name = "lblDebug_Max";
            this.lblDebug_Max.Size = new System.Drawing.Size(27, 13);
            this.lblDebug_Max.TabIndex = 2;
            this.lblDebug_Max.Text = "Max";
            // 
            // lblDebug_Min
            // 
            this.lblDebug_Min.AutoSize = true;
            this.lblDebug_Min.Location = new System.Drawing.Point(4, 38);
            this.lblDebug_Min.Name = "lblDebug_Min";
            this.lblDebug_Min.Size = new System.Drawing.Size(24, 13);
            this.lblDebug_Min.TabIndex = 1;
            this.lblDebug_Min.Text = "Min";
            // 
            // formTicTacToe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.grbDebug_TestHSlider);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "formTicTacToe";
            this.Text = "Tic Tac Toe";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.grbDebug_TestHSlider.ResumeLayout(false);
            this.tbcDebug_Test_HScroll.ResumeLayout(false);
            this.tabGraphics.ResumeLayout(false);
            this.tabGraphics.PerformLayout();
            this.tabValues.ResumeLayout(false);
            this.tabValues.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.GroupBox grbDebug_TestHSlider;
        private System.Windows.Forms.TabControl tbcDebug_Test_HScroll;
        private System.Windows.Forms.TabPage tabGraphics;
        private System.Windows.Forms.TabPage tabValues;
        private System.Windows.Forms.Label lblDebug_Max;
        private System.Windows.Forms.Label lblDebug_Min;
        private System.Windows.Forms.TextBox txtDebug_Max;
        private System.Windows.Forms.TextBox txtDebug_Min;
        private System.Windows.Forms.Label lblDebug_Text_DrawPoint_Set;
        private System.Windows.Forms.Label lblDebug_Value_DrawPoint_Set;
        private System.Windows.Forms.CheckBox chkDebug_DrawText;
        private System.Windows.Forms.CheckBox chkDebug_DrawValue;
        private System.Windows.Forms.TextBox txtDebug_Text;
        private System.Windows.Forms.Label lblDebug_Font;
        private System.Windows.Forms.Label lblDebug_Brush;
        private System.Windows.Forms.Label lblDebug_bmpSlider_LittleGirl;
        private System.Windows.Forms.Label lblDebug_bmpBackground_Graph;
        private System.Windows.Forms.Label lblDebug_bmpBackground;
        private System.Windows.Forms.Label lblDebug_bmpSlider_LittleGirl_data;
        private System.Windows.Forms.Label lblDebug_bmpBackground_Graph_data;
        private System.Windows.Forms.Label lblDebug_bmpBackground_data;
        private System.Windows.Forms.CheckBox chkDebug_SliderAutoCycleImage;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Play;
        private System.Windows.Forms.ToolStripMenuItem mnuFile_Exit;
    }
}
