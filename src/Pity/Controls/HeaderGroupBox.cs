/*
 * Paints a GroupBox as a header instead of a frame. OnPaint draws the caption at the top of the
 * client area, then draws a horizontal rule at half the font height from the end of the text to
 * the far edge. In right-to-left layout, the rule runs from the near edge to where the text
 * begins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Pity.Controls
{
  public class HeaderGroupBox : GroupBox
  {
    public HeaderGroupBox()
      : base()
    {
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Return text size in drawing area.
      StringFormat format = new StringFormat();
      format.Trimming = StringTrimming.Character;
      format.Alignment = StringAlignment.Near;

      // In right-to-left mode the text is laid out from the right.
      if (RightToLeft == RightToLeft.Yes)
        format.FormatFlags = format.FormatFlags | StringFormatFlags.DirectionRightToLeft;

      // The measured width is used later to keep the rule from crossing the caption.
      SizeF sizeText = e.Graphics.MeasureString(this.Text, this.Font, this.ClientRectangle.Size, format);

      Brush brushText;
      if (this.Enabled)
      {
        brushText = new SolidBrush(this.ForeColor);

        // Use an opaque brush
        e.Graphics.DrawString(this.Text, this.Font, brushText, this.ClientRectangle, format);
        brushText.Dispose();
      }
      else
      {
        // Disabled uses a special text built in
        ControlPaint.DrawStringDisabled(e.Graphics, this.Text, this.Font, this.BackColor, this.ClientRectangle, format);
      }

      // Fake the windows menu border simulation
      Pen pen1 = new Pen(ControlPaint.LightLight(this.BackColor), SystemInformation.BorderSize.Height);
      Pen pen2 = new Pen(ControlPaint.Dark(this.BackColor), SystemInformation.BorderSize.Height);

      // Font.Height is an int, so this is integer division; a height of 13 puts the rule 6 pixels
      // below the top.
      Point startPoint = new Point(this.ClientRectangle.Left, this.ClientRectangle.Top + (int)(this.Font.Height / 2));
      Point endPoint = new Point(this.ClientRectangle.Right, this.ClientRectangle.Top + (int)(this.Font.Height / 2));

      // In right-to-left mode the text sits at the right, so the rule's end is pulled in;
      // otherwise its start is pushed past the text.
      if (RightToLeft == RightToLeft.Yes)
        endPoint.X -= (int)(sizeText.Width);
      else
        startPoint.X += (int)(sizeText.Width);

      // Flat style draws one dark line. Other styles add a light line below it, offset by half the
      // border height rounded up, for an etched look; a border height of 1 gives an offset of 1.
      if (this.FlatStyle == FlatStyle.Flat)
      {
        e.Graphics.DrawLine(pen2, startPoint, endPoint);
      }
      else
      {
        e.Graphics.DrawLine(pen2, startPoint, endPoint);
        startPoint.Offset(0, (int)Math.Ceiling((double)(SystemInformation.BorderSize.Height / 2.0)));
        endPoint.Offset(0, (int)Math.Ceiling((double)(SystemInformation.BorderSize.Height / 2.0)));
        e.Graphics.DrawLine(pen1, startPoint, endPoint);
      }
      pen1.Dispose();
      pen2.Dispose();
    }
  }
}
