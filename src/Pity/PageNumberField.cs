/*
 * Integer text field accepting one to three digits, initialised to zero.
 */
using System.Drawing;

namespace Pity
{
  public class PageNumberField : PageTextField
  {
    public PageNumberField(Document doc, RectangleF r, Page p)
      : base(doc, r, p, "^[0-9]{1,3}$") {
      m_type = FieldType.Integer;
      SetValue(0);
    }
  }
}
