using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TicTacToe.Properties;
using System.IO;

namespace TicTacToe {
    public partial class formTicTacToe : Form {

        public static formTicTacToe instance;
        public bool bolRebuildingData = false;

        public static classBinTree.classBinRec_Record cBinRec_StartGame = new classBinTree.classBinRec_Record();
        private classCK_Objects.classGraphical_HSlider[] ghs_IQ = new classCK_Objects.classGraphical_HSlider[3];
        private System.Windows.Forms.Timer tmrAI_Delay = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer tmrNewGame_Delay = new System.Windows.Forms.Timer();
        private Size szForm = new Size(15, 23);

        private bool bolPause = false;
        private bool bolPlayerInterface = false;
        private Point ptPicMainMouse = new Point();
        private Rectangle[,] recPicSquares = new Rectangle[3, 3];
        Point ptSquareSelected = new Point();
        public static Bitmap bmpBlankBoard = new Bitmap(Resources.blank_board);

        bool bolMouseDown = false;
        Point ptGhsMouse = new Point();
        bool bolDebug_Text_DrawPoint_set = false;
        bool bolDebug_Value_DrawPoint_Set = false;
        private Button btnDebug = new Button();

        classBooleanLabel[] lblComputerController = new classBooleanLabel[3];
        classTicTacToe_Record cGame = null;
        private classMath3.classRandom cRnd = new classMath3.classRandom();

        public formTicTacToe() {
            instance = this;
            InitializeComponent();
            new classDebug();
            new classOverhead_Data();
            new classBinTree();
            new form_InterfaceRebuild();
            new classEndGameFileManager();
            new classXml_Overhead();
            new classMath3();
            new classMath3.classRandom();

            //Set up the timers and the debug button
            tmrAI_Delay.Interval = 500;
            tmrAI_Delay.Tick += new EventHandler(tmrAI_Delay_Tick);
            tmrNewGame_Delay.Interval = 1000;
            tmrNewGame_Delay.Tick += new EventHandler(TmrNewGame_Delay_Tick);
            BackColor = Color.White;
            Controls.Add(btnDebug);
            btnDebug.Visible = false;
            btnDebug.Click += new EventHandler(BtnDebug_Click);

            //Setting up the Hsliders for IQ Levels for the computer players
            ghs_IQ[1] = new classCK_Objects.classGraphical_HSlider();
            ghs_IQ[2] = new classCK_Objects.classGraphical_HSlider();
            lblComputerController[1] = new classBooleanLabel();
            lblComputerController[2] = new classBooleanLabel();

            //Setting up IQ level for ex
            Controls.Add(ghs_IQ[1]);
            ghs_IQ[1].bmpBackground = Resources.HillCountry;
            ghs_IQ[1].bmpBackground_Graph = Resources.HillCountry_Graph;
            ghs_IQ[1].bmpSlider = new Bitmap[1];
            Bitmap bmpSliderIQ1 = Resources.Slider_LittleGirl;
            bmpSliderIQ1.MakeTransparent(Resources.Slider_LittleGirl.GetPixel(0, 0));
            ghs_IQ[1].bmpSlider[0] = bmpSliderIQ1;
            ghs_IQ[1].Slider_Scale_Left = .05;
            ghs_IQ[1].Slider_Scale_Right = .6;
            ghs_IQ[1].text = "Ex IQ: ";
            ghs_IQ[1].Value = 50;
            ghs_IQ[1].MouseClick += new MouseEventHandler(Ghs_MouseClick);
            ghs_IQ[1].MouseMove += new MouseEventHandler(Ghs_MouseMove);
            ghs_IQ[1].ptDraw_Value = new Point((int)(ghs_IQ[1].Width * .8), ghs_IQ[1].Height - ghs_IQ[1].font.Height - 3);
            ghs_IQ[1].Controls.Add(lblComputerController[1]);

            //Setting up IQ level for oh
            Controls.Add(ghs_IQ[2]);
            ghs_IQ[2].bmpBackground = Resources.HillCountry;
            ghs_IQ[2].bmpBackground_Graph = Resources.HillCountry_Graph;
            ghs_IQ[2].bmpSlider = new Bitmap[1];
            Bitmap bmpSliderIQ2 = Resources.Slider_LittleBoy;
            bmpSliderIQ2.MakeTransparent(Resources.Slider_LittleBoy.GetPixel(0, 0));
            ghs_IQ[2].bmpSlider[0] = bmpSliderIQ2;
            ghs_IQ[2].Slider_Scale_Left = .05;
            ghs_IQ[2].Slider_Scale_Right = .6;
            ghs_IQ[2].text = "Oh IQ: ";
            ghs_IQ[2].Value = 50;
            ghs_IQ[2].MouseClick += new MouseEventHandler(Ghs_MouseClick);
            ghs_IQ[2].MouseMove += new MouseEventHandler(Ghs_MouseMove);
            ghs_IQ[2].ptDraw_Value = new Point((int)(ghs_IQ[2].Width * .8), ghs_IQ[2].Height - ghs_IQ[2].font.Height - 3);
            ghs_IQ[2].Controls.Add(lblComputerController[2]);

            //Setting up components of the boolean label that determine if
            //each player is a Player or a Computer
            lblComputerController[1].MouseEnter += new System.EventHandler(lblComputer_MouseEnter);
            lblComputerController[1].MouseLeave += new System.EventHandler(lblComputer_MouseLeave);
            lblComputerController[1].Click += new System.EventHandler(lblComputer_Click);
            lblComputerController[1].Text = "Computer";
            lblComputerController[1].bol = true;
            lblComputerController[1].AutoSize = true;
            lblComputerController[1].ForeColor = Color.White;
            setLabelBackground(ref lblComputerController[1]);
            lblComputerController[2].MouseEnter += new System.EventHandler(lblComputer_MouseEnter);
            lblComputerController[2].MouseLeave += new System.EventHandler(lblComputer_MouseLeave);
            lblComputerController[2].Click += new System.EventHandler(lblComputer_Click);
            lblComputerController[2].Text = "Computer";
            lblComputerController[2].bol = true;
            lblComputerController[2].AutoSize = true;
            lblComputerController[2].ForeColor = Color.White;
            setLabelBackground(ref lblComputerController[2]);

            picMain.MouseMove += new MouseEventHandler(PicMain_MouseMove);
            picMain.MouseClick += new MouseEventHandler(PicMain_MouseClick);


            //Building Data
            if (classOverhead_Data.instance.BuildData_Stage != classEnumeratedTypes.enuBuildData_Stage.Complete)
                bolRebuildingData = true;
            SizeChanged += new EventHandler(FormTicTacToe_SizeChanged);
            Activated += new EventHandler(FormTicTacToe_Activated);

        }

        private void TmrNewGame_Delay_Tick(object sender, EventArgs e) {
            tmrNewGame_Delay.Enabled = false;
            NewGame();
        }
        private void BtnDebug_Click(object sender, EventArgs e) {
            bolPause = false;
            btnDebug.Visible = false;
            PlayAI();
            EndTurn();
            bolPause = true;
        }
        private void FormTicTacToe_Activated(object sender, EventArgs e) {
            if (bolRebuildingData) {
                Hide();
                form_InterfaceRebuild.instance.Show();
            } else {
                Show();
                PlaceObjects();
            }

        }
        private void FormTicTacToe_SizeChanged(object sender, EventArgs e) {
            PlaceObjects();
            DrawGame(ref picMain, ref cGame);
        }
        public void PlaceObjects() {

            int intSliderWidth = this.Width / 4;
            int intSliderHeight = (int)(intSliderWidth * .4);
            Size szSlider = new Size(intSliderWidth, intSliderHeight);
            ghs_IQ[1].Size = szSlider;
            ghs_IQ[2].Size = szSlider;
            ghs_IQ[1].Location = new Point(0, szForm.Height);
            ghs_IQ[2].Location = new Point(this.Width - ghs_IQ[2].Width - szForm.Width, ghs_IQ[1].Top);

            Font fntSlider = lblComputerController[1].Font = lblComputerController[2].Font = new Font("Courier", (int)(intSliderHeight * .25));
            ghs_IQ[2].font = ghs_IQ[1].font = fntSlider;
            ghs_IQ[1].ptDraw_Value = new Point(ghs_IQ[1].ptDraw_Text.X + ghs_IQ[1].sizeText.Width, ghs_IQ[1].ptDraw_Text.Y);
            ghs_IQ[2].ptDraw_Value = new Point(ghs_IQ[2].ptDraw_Text.X + ghs_IQ[2].sizeText.Width, ghs_IQ[2].ptDraw_Text.Y);

            setLabelBackground(ref lblComputerController[1]);
            setLabelBackground(ref lblComputerController[2]);

            ghs_IQ[1].Slider_Refresh();
            ghs_IQ[2].Slider_Refresh();
            ghs_IQ[1].refresh();
            ghs_IQ[2].refresh();

#if (DEBUG)
            if (ghs_IQ[1].Height + ghs_IQ[1].font.Height > grbDebug_TestHSlider.Height) grbDebug_TestHSlider.Height = ghs_IQ[1].Height + ghs_IQ[1].font.Height + 5;
#endif
            picMain.Location = new Point(ghs_IQ[1].Left, ghs_IQ[1].Bottom);
            var HDiv = this.Height - ghs_IQ[1].Bottom - szForm.Height;
            var WDiv = this.Width - szForm.Width;
            var div = HDiv < WDiv ? HDiv : WDiv;
            picMain.Width = picMain.Height = div;
            btnDebug.BringToFront();
            btnDebug.Location = new Point(ghs_IQ[1].Right + 3, ghs_IQ[1].Top);

        }
        private void lblComputer_Click(object sender, EventArgs e) {
            classBooleanLabel lbl = sender as classBooleanLabel;
            lbl.bol = !lbl.bol;
            lbl.Text = lbl.bol ? "Computer" : "Player";
            setLabelBackground(ref lbl);

        }
        private void lblComputer_MouseLeave(object sender, EventArgs e) {
            classBooleanLabel lbl = sender as classBooleanLabel;
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Black;

        }
        private void lblComputer_MouseEnter(object sender, EventArgs e) {
            classBooleanLabel lbl = sender as classBooleanLabel;
            lbl.ForeColor = Color.Black;
            lbl.BackColor = Color.White;
            setLabelBackground(ref lbl);

        }
        private void setLabelBackground(ref classBooleanLabel lbl) {
            var ghs = lbl.Parent as classCK_Objects.classGraphical_HSlider;
            lbl.Location = new Point(ghs.Width - lbl.Width, ghs.Height - lbl.Height);

            Rectangle recSource = new Rectangle(lbl.Location, lbl.Size);
            Rectangle recTarget = new Rectangle(new Point(0, 0), lbl.Size);
            Bitmap bmpLabel = new Bitmap(recTarget.Width, recTarget.Height);

            //Draw current background behind the label
            using (Graphics g = Graphics.FromImage(bmpLabel)) {
                g.DrawImage(ghs.Image, recTarget, recSource, GraphicsUnit.Pixel);
            }
            Image imgOld = lbl.Image;
            lbl.Image = bmpLabel;
            imgOld?.Dispose();
        }

        private bool needRebuildData() {
            return (classOverhead_Data.instance.BuildData_Stage != classEnumeratedTypes.enuBuildData_Stage.Complete);
        }

        #region ghs events
        private void Ghs_MouseMove(object sender, MouseEventArgs e) {
            var ghs = sender as classCK_Objects.classGraphical_HSlider;
            ptGhsMouse = new Point(e.X, e.Y);

            if (bolMouseDown) {
                if (bolDebug_Text_DrawPoint_set) ghs_IQ[1].ptDraw_Text = ptGhsMouse;
                else if (bolDebug_Value_DrawPoint_Set) ghs_IQ[1].ptDraw_Value = ptGhsMouse;

            } else {

                if (bolDebug_Text_DrawPoint_set || bolDebug_Value_DrawPoint_Set) {
                    ghs_IQ[1].refresh();
                    var tmp = new Bitmap(ghs_IQ[1].Image);
                    using (Graphics g = Graphics.FromImage(tmp)) {
                        Rectangle rect1 = new Rectangle(new Point(ptGhsMouse.X - 15, ptGhsMouse.Y - 15), new Size(30, 30));
                        Rectangle rect2 = new Rectangle(new Point(ptGhsMouse.X - 14, ptGhsMouse.Y - 14), new Size(28, 28));
                        g.DrawArc(Pens.Yellow, rect2, 0, 360);
                        g.DrawArc(Pens.Black, rect1, 0, 360);
                    }
                    ghs_IQ[1].Image = tmp;
                    ghs_IQ[1].Refresh();
                }
            }
            var lbl_Controller = ghs.Controls[0] as classBooleanLabel;
            setLabelBackground(ref lbl_Controller);

        }

        private void Ghs_MouseClick(object sender, MouseEventArgs e) {
        }

        #endregion

        #region Debug graphicals
        private void lblDebug_rewrite() {
        }

        private void txt_KeyDown(object sender, KeyEventArgs e) {
            var txt = sender as TextBox;
            if (txt == txtDebug_Text) {
                ghs_IQ[1].text = txtDebug_Text.Text;
            }
        }

        private void txt_Numeric_KeyDown(object sender, KeyEventArgs e) {
            var txt = sender as TextBox;
            int val = 0;
            try {
                val = Convert.ToInt32(txt.Text);
            } catch (Exception) {

            }

            switch (e.KeyCode) {
                case Keys.Back:
                case Keys.Left:
                case Keys.Right:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    break;
                case Keys.Up: val += 1; break;
                case Keys.Down: val -= 1; break;
                case Keys.PageUp: val += 10; break;
                case Keys.PageDown: val -= 10; break;
                case Keys.Return:
                default:
                    e.SuppressKeyPress = true;
                    break;
            }
            if (txt == txtDebug_Max) {
                ghs_IQ[1].Max = val;
            }
            if (txt == txtDebug_Min) {
                ghs_IQ[1].Min = val;
            }
        }
        private void lblDebug_Click(object sender, EventArgs e) {
            var lbl = sender as Label;

            //hScroll Value_DrawPoint
            if (lbl == lblDebug_Value_DrawPoint_Set) {
                bolDebug_Value_DrawPoint_Set = true;
            }

            //hScroll Text_DrawPoint
            if (lbl == lblDebug_Text_DrawPoint_Set) {
                bolDebug_Text_DrawPoint_set = true;
            }

            //hScroll Brush
            if (lbl == lblDebug_Brush) {
                ColorDialog dlgColor = new ColorDialog();
                if (dlgColor.ShowDialog() == DialogResult.OK) {
                    ghs_IQ[1].brush = new SolidBrush(dlgColor.Color);
                }
            }

            //hScroll Font
            if (lbl == lblDebug_Font) {
                FontDialog dlgFont = new FontDialog();
                if (dlgFont.ShowDialog() == DialogResult.OK)
                    ghs_IQ[1].font = dlgFont.Font;
            }

            //hScroll bmpBackground
            if (lbl == lblDebug_bmpBackground_data) {
                OpenFileDialog dlgFile = new OpenFileDialog();
                if (dlgFile.ShowDialog() == DialogResult.OK) {
                    ghs_IQ[1].bmpBackground = (Bitmap)Image.FromFile(dlgFile.FileName);
                }
            }

            //Hscroll bmpBackground_Graph
            if (lbl == lblDebug_bmpBackground_Graph_data) {
                OpenFileDialog dlgFile = new OpenFileDialog();
                if (dlgFile.ShowDialog() == DialogResult.OK) {
                    ghs_IQ[1].bmpBackground_Graph = (Bitmap)Image.FromFile(dlgFile.FileName);
                }
            }

            //Hscroll bmpSlider_LittleGirl
            if (lbl == lblDebug_bmpSlider_LittleGirl_data) {
                OpenFileDialog dlgFile = new OpenFileDialog();
                if (dlgFile.ShowDialog() == DialogResult.OK) {
                    string strInitialDirectoryFrom = dlgFile.FileName;
                    int p = strInitialDirectoryFrom.LastIndexOf("\\");
                    string str = strInitialDirectoryFrom.Substring(p + 1);
                    strInitialDirectoryFrom = strInitialDirectoryFrom.Substring(0, p + 1);
                    if (p <= 0) return;
                    if (str.Length <= 4) return;
                    string strAll = "";
                    string extension = str.Substring(str.Length - 4);
                    str = str.Substring(0, str.Length - extension.Length);
                    int iLast = str.Length - 1;
                    char c = str[iLast];
                    string Str_Numbers = "0123456789";
                    if (Str_Numbers.Contains(c)) {
                        while (Str_Numbers.Contains(c) && --iLast >= 0) c = str[iLast];
                        str = str.Substring(0, iLast + 1);
                    }

                    string str_Filter = str + "*" + extension;
                    string[] strARfiles = Directory.GetFiles(strInitialDirectoryFrom, str_Filter);
                    if (strARfiles.Length != 0) {
                        Bitmap[] bmp = new Bitmap[strARfiles.Length];
                        try {
                            for (int i = 0; i < strARfiles.Length; i++) {
                                bmp[i] = (Bitmap)Image.FromFile(strARfiles[i]);
                                strAll += "\r\n" + strARfiles[i];
                            }
                        } catch (Exception) { }
                        ghs_IQ[1].bmpSlider = bmp;
                    }
                    lblDebug_bmpSlider_LittleGirl_data.Text = strAll;

                }
            }

        }
        private void chk_StateChanged(object sender, EventArgs e) {
            var chk = sender as CheckBox;

            //chkDrawText
            if (chk == chkDebug_DrawText) {
                ghs_IQ[1].DisplayText = chkDebug_DrawText.Checked;
            }
            //chkDrawValue
            if (chk == chkDebug_DrawValue) {
                ghs_IQ[1].DisplayValue = chkDebug_DrawValue.Checked;
            }

            //chkSliderAutoCycleImage
            if (chk == chkDebug_SliderAutoCycleImage) {
                ghs_IQ[1].AutoCycleSliderImage = chkDebug_SliderAutoCycleImage.Checked;
            }
        }
        private void lbl_MouseEnter(object sender, EventArgs e) {
            var lbl = sender as Label;
            lbl.BackColor = Color.Black;
            lbl.ForeColor = Color.White;

        }
        private void lbl_MouseLeave(object sender, EventArgs e) {
            var lbl = sender as Label;
            lbl.BackColor = Color.White;
            lbl.ForeColor = Color.Black;

        }
        #endregion

        // Menu Methods
        private void NewGame() {
            cGame = classBinTree.instance.BinRec_Load(0).Record;
            DrawGame(ref picMain, ref cGame);
            PlayTurn();
        }
        private void PlayTurn() {
            if (lblComputerController[(int)cGame.ePlayer].bol) {
                if (bolPause) {
                    btnDebug.Visible = true;
                } else tmrAI_Delay.Enabled = true;
            } else {
                bolPlayerInterface = true;
            }
        }
        private void PlayAI() {
            if (cGame == null) cGame = classBinTree.instance.BinRec_Load(0).Record;
            List<classPointListElement> lstOrderedMoves = new List<classPointListElement>();
            //We need an ordered list of the possibilies
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    if (cGame.Descendants[j, i] > 0)
                        lstOrderedMoves.Add(new classPointListElement(new Point(j, i), cGame.Moves[(int)cGame.ePlayer, j, i]));

            lstOrderedMoves = (from move in lstOrderedMoves orderby move.value descending select move).ToList();
            int intMoveIndex = 0;
            if (ghs_IQ[(int)cGame.ePlayer].Value > 90) {
                List<classPointListElement> lstBestMoves = new List<classPointListElement>();
                for (int i = 0; i < lstOrderedMoves.Count; i++)
                    if (lstOrderedMoves[i].value == lstOrderedMoves[0].value) lstBestMoves.Add(lstOrderedMoves[i]);
                intMoveIndex = cRnd.getInt(0, lstBestMoves.Count - 1);
                cGame = classBinTree.instance.BinRec_Load(cGame.Descendants[lstBestMoves[intMoveIndex].pt.X, lstBestMoves[intMoveIndex].pt.Y]).Record;
            } else {
                int intSteepness = 6;
                intMoveIndex = cRnd.getGraduatedInt(0, lstOrderedMoves.Count - 1, ghs_IQ[(int)cGame.ePlayer].Value, intSteepness);
                cGame = classBinTree.instance.BinRec_Load(cGame.Descendants[lstOrderedMoves[intMoveIndex].pt.X, lstOrderedMoves[intMoveIndex].pt.Y]).Record;
            }
        }
        private void tmrAI_Delay_Tick(object sender, EventArgs e) {
            tmrAI_Delay.Enabled = false;
            PlayAI();
            EndTurn();
        }

        private void PicMain_MouseClick(object sender, MouseEventArgs e) {

            if (bolPlayerInterface) {
                if (cGame.Descendants[ptSquareSelected.X, ptSquareSelected.Y] < 0) return;
                bolPlayerInterface = false;
                cGame = classBinTree.instance.BinRec_Load(cGame.Descendants[ptSquareSelected.X, ptSquareSelected.Y]).Record;
                DrawGame(ref picMain, ref cGame);
                EndTurn();
            }
        }

        private void PicMain_MouseMove(object sender, MouseEventArgs e) {

            ptPicMainMouse.X = e.X;
            ptPicMainMouse.Y = e.Y;

            for (int i = 0; i < 3; i++)
                if (ptPicMainMouse.X < recPicSquares[i, 0].Right) {
                    ptSquareSelected.X = i;
                    break;
                }
            for (int i = 0; i < 3; i++)
                if (ptPicMainMouse.Y < recPicSquares[0, i].Bottom) {
                    ptSquareSelected.Y = i;
                    break;
                }

        }


        private void EndTurn() {



            DrawGame(ref picMain, ref cGame);
            if (cGame.cTypeEndGame.eWinner == classEnumeratedTypes.enuEndGame.NotFinished) {
                PlayTurn();
            } else
                tmrNewGame_Delay.Enabled = true;
        }

        public void DrawGame(ref PictureBox pic, ref classTicTacToe_Record Record) {
            if (Record == null) return;
            int min = pic.Width < pic.Height ? pic.Width : pic.Height;
            int iDiv = min / 3;

            Bitmap bmp = new Bitmap(min, min);
            using (Graphics g = Graphics.FromImage(bmp)) {
                Rectangle recSource = new Rectangle(new Point(0, 0), new Size(Resources.Ex.Width, Resources.Ex.Height));
                Size szDraw = new Size(iDiv - 5, iDiv - 5);
                g.DrawImage(bmpBlankBoard,
                    new Rectangle(new Point(0, 0), new Size(min, min)),
                                 new Rectangle(new Point(0, 0), new Size(Resources.blank_board.Width, Resources.blank_board.Height)),
                                 GraphicsUnit.Pixel);
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++) {
                        recPicSquares[i, j] = new Rectangle(new Point(i * iDiv + 3, j * iDiv + 3), szDraw);
                        if (Record.State[j][i] == 'X') g.DrawImage(Resources.Ex, recPicSquares[i, j], recSource, GraphicsUnit.Pixel);
                        if (Record.State[j][i] == 'O') g.DrawImage(Resources.Oh, recPicSquares[i, j], recSource, GraphicsUnit.Pixel);
                    }
                if (Record.cTypeEndGame.eTypeWin != classEnumeratedTypes.enuTypeWin._numTypeWin) {
                    Point pt1 = new Point(), pt2 = new Point();
                    Pen p;
                    switch (Record.cTypeEndGame.eTypeWin) {

                        case classEnumeratedTypes.enuTypeWin.BS:
                            pt2 = new Point(min, min);
                            break;
                        case classEnumeratedTypes.enuTypeWin.RS:
                            pt1 = new Point(0, min);
                            pt2 = new Point(min, 0);
                            break;
                        case classEnumeratedTypes.enuTypeWin.H1:
                        case classEnumeratedTypes.enuTypeWin.H2:
                        case classEnumeratedTypes.enuTypeWin.H3:
                            var s = Record.cTypeEndGame.eTypeWin.ToString();
                            var i1 = Convert.ToInt32(s.Substring(1));
                            pt1 = new Point(0, i1 * iDiv - iDiv / 2);
                            pt2 = new Point(min, pt1.Y);
                            break;
                        case classEnumeratedTypes.enuTypeWin.V1:
                        case classEnumeratedTypes.enuTypeWin.V2:
                        case classEnumeratedTypes.enuTypeWin.V3:
                            var s1 = Record.cTypeEndGame.eTypeWin.ToString();
                            var i2 = Convert.ToInt32(s1.Substring(1));
                            pt1 = new Point(i2 * iDiv - iDiv / 2, 0);
                            pt2 = new Point(pt1.X, min);
                            break;
                    }
                    p = new Pen(Brushes.Red, (int)Math.Ceiling((float)iDiv / 30));
                    g.DrawLine(p, pt1, pt2);
                    p.Dispose();

                }
            }
            Image imgOld = pic.Image;
            pic.Image = bmp;
            imgOld?.Dispose();
            pic.Refresh();
        }
        private void mnuFile_Exit_Click(object sender, EventArgs e) {
            Dispose();
        }

        private void mnuFile_Play_Click(object sender, EventArgs e) {

            NewGame();
        }
    }
   
}
