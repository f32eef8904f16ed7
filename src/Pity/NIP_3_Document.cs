using System.Drawing;

namespace Pity
{
    /// <summary>
    /// NIP-3 identification update of a person without business activity. The boxes are the ones
    /// NIP_3.NIP_3_Adapter reads: tax offices 5 and 7, purpose 6.x, surname 9, sex 16.x, 21.8 and
    /// the date 64.
    /// </summary>
    public class NIP_3_Document : Document
    {
        public NIP_3_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\nip-3.pdf";
            m_docType = DocType.NIP_3_Document;
        }

        public override void Validate(PageField pf)
        {
            CheckBoxesOnlyOne(pf, "6.1", "6.2");
            CheckBoxesOnlyOne(pf, "16.1", "16.2");

            base.Validate(pf);
        }

        public override void DocumentNew()
        {
            int page = 0;
            PageField pf;

            Page p = new Page(this, page++);

            // The office code sent with the form comes from 5; 7 is the previous office, sent
            // only with 6.2.
            pf = p.AddUSTextField("5", new RectangleF(106, 278, 990, 26));
            pf = p.AddCheckedField("6.1", new RectangleF(316, 325, 26, 26));
            pf = p.AddCheckedField("6.2", new RectangleF(670, 325, 26, 26));
            pf = p.AddUSTextField("7", new RectangleF(106, 371, 990, 26));

            pf = p.AddTextField("9", new RectangleF(106, 510, 500, 26), Field.Kategoria.Nazwisko);
            pf.SetValue("");
            pf.Tag = "Podatnik.Name";

            pf = p.AddCheckedField("16.1", new RectangleF(316, 836, 26, 26));
            pf = p.AddCheckedField("16.2", new RectangleF(530, 836, 26, 26));

            pf = p.AddCheckedField("21.8", new RectangleF(1021, 1115, 26, 26));

            p.ImageName = "Png\\nip-3_1.png";
            m_pages.Add(p);

            p = new Page(this, page++);

            pf = p.AddDateField("64", new RectangleF(106, 1254, 300, 26));

            p.ImageName = "Png\\nip-3_2.png";
            m_pages.Add(p);
        }
    }
}
