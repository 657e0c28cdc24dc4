/*
 * A PictureBox that draws a horizontal slider into one bitmap and sets it as its Image. refresh
 * rebuilds that bitmap from the background, a slice of the graph image up to the slider position,
 * the current slider picture, the caption and the value. Slider_Refresh turns the scale fractions
 * into pixel track ends and sizes the slider picture, and Value_X places Value on that track.
 * Mouse down and mouse move with the left button set Value from the pointer's X and, when the
 * value changes, move on to the next slider picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//container of the author's own controls
public class classCK_Objects
{
	//a horizontal slider that draws itself into its Image: background, filled graph up to the slider, slider picture, caption and value
	public class classGraphical_HSlider : PictureBox
	{
		public Bitmap bmpBackground = null;
		public Bitmap bmpBackground_Graph = null;
		public Bitmap[] bmpSlider = null;
		/// <summary>
		/// Track ends are fractions of Width: 0.1 and 0.9 on a 200-pixel control give a track from
		/// 20 to 180.
		/// </summary>
		public double Slider_Scale_Left = 0;
		public double Slider_Scale_Right = 1;
		public string text = "";
		public Font font = new Font("Courier", 10);
		public Brush brush = Brushes.Black;
		public Point ptDraw_Text { get; set; } = new Point(3, 3);
		public Point ptDraw_Value { get; set; } = new Point(3, 3);
		public bool DisplayText = true;
		public bool DisplayValue = true;
		public bool AutoCycleSliderImage = true;
		public int Min = 0;
		public int Max = 100;

		int intValue = 0;
		int intSliderImage = 0;
		int intTrack_Left = 0;
		int intTrack_Right = 0;
		Size szSlider = new Size(0, 0);

		public classGraphical_HSlider()
		{
			refresh();
		}

		public int Value
		{
			get { return intValue; }
			// The value is clamped to Min..Max. Setting it does not redraw, so refresh must
			// follow.
			set { intValue = Math.Max(Min, Math.Min(Max, value)); }
		}

		public Size sizeText
		{
			get { return TextRenderer.MeasureText(text, font); }
		}

		//fits the track and the slider picture to the current size
		public void Slider_Refresh()
		{
			intTrack_Left = (int)(Width * Slider_Scale_Left);
			intTrack_Right = (int)(Width * Slider_Scale_Right);
			szSlider = new Size(0, Height / 2);
			if (bmpSlider != null && bmpSlider.Length > 0 && bmpSlider[0] != null)
				szSlider.Width = bmpSlider[0].Width * szSlider.Height / bmpSlider[0].Height;
		}

		int Value_X()
		{
			// Equal Min and Max would divide by zero, so the slider sits at the left end.
			if (Max == Min)
				return intTrack_Left;
			// Integer division truncates: Value 50 of 0..100 on track 20..180 gives 20 +
			// 50*160/100 = 100.
			return intTrack_Left + (Value - Min) * (intTrack_Right - intTrack_Left) / (Max - Min);
		}

		public void refresh()
		{
			Slider_Refresh();
			Bitmap bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				int intX = Value_X();
				if (bmpBackground != null)
					g.DrawImage(bmpBackground, new Rectangle(0, 0, Width, Height));
				if (bmpBackground_Graph != null && intX > intTrack_Left)
				{
					// The slice is scaled from control pixels to graph-image pixels, so the graph
					// bitmap may be any size.
					Rectangle recSource = new Rectangle(intTrack_Left * bmpBackground_Graph.Width / Width, 0,
						(intX - intTrack_Left) * bmpBackground_Graph.Width / Width, bmpBackground_Graph.Height);
					g.DrawImage(bmpBackground_Graph, new Rectangle(intTrack_Left, 0, intX - intTrack_Left, Height), recSource, GraphicsUnit.Pixel);
				}
				if (bmpSlider != null && bmpSlider.Length > 0)
				{
					// The index wraps, so cycling past the last picture returns to the first.
					intSliderImage %= bmpSlider.Length;
					if (bmpSlider[intSliderImage] != null)
						g.DrawImage(bmpSlider[intSliderImage], new Rectangle(new Point(intX - szSlider.Width / 2, Height - szSlider.Height), szSlider));
				}
				if (DisplayText)
					g.DrawString(text, font, brush, ptDraw_Text);
				if (DisplayValue)
					g.DrawString(Value.ToString(), font, brush, ptDraw_Value);
			}
			Image = bmp;
		}

		void Value_FromMouse(MouseEventArgs e)
		{
			Slider_Refresh();
			// A zero-width track would divide by zero. Moves without the left button (hover) leave
			// the value alone.
			if (e.Button != MouseButtons.Left || intTrack_Right == intTrack_Left)
				return;
			int intOld = Value;
			// On track 20..180 with range 0..100, X 100 gives round(80*100/160) = 50. Points
			// beyond the ends are clamped by the Value setter.
			Value = Min + (int)Math.Round((double)(e.X - intTrack_Left) * (Max - Min) / (intTrack_Right - intTrack_Left));
			if (AutoCycleSliderImage && Value != intOld)
				intSliderImage++;
			refresh();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			refresh();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Value_FromMouse(e);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Value_FromMouse(e);
			base.OnMouseMove(e);
		}
	}
}
