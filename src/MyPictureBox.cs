/*
 * Paints the picture normally, then draws a two-pixel solid border in BorderColor on all four
 * sides of the repaint area, but only when that area is exactly 91 by 91 pixels.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Advanced_Library
{
	public class MyPictureBox : PictureBox
	{
		public Color BorderColor = Color.Black;
		public MyPictureBox() {			
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// A repaint of any other size leaves the border undrawn.
			if (e.ClipRectangle.Height != 91 ||
				e.ClipRectangle.Width != 91)
				return;
			e.ClipRectangle.Inflate(8, 8);
			ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, BorderColor, 2, ButtonBorderStyle.Solid, BorderColor, 2, ButtonBorderStyle.Solid, BorderColor, 2, ButtonBorderStyle.Solid, BorderColor, 2, ButtonBorderStyle.Solid);

		}
	}
}
