/*
 * Grid field holding a string value, with its character offset set to 28 divided by the draw
 * scale, so at scale 2 the offset is 14.
 */
using System;
using System.Drawing;

namespace Pity.Fields
{
    public class PagePrzelewField : PageGridField
    {
        public PagePrzelewField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, "")
        {
            m_type = FieldType.String;
        }
       
        protected override float GetCharOffset(float scale)
        {
            float marginesOffs = 28.0f / scale;
            return marginesOffs;
        }
    }
}
