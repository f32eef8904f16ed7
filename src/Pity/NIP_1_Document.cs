namespace Pity
{
    /// <summary>
    /// NIP-1 identification of a person running a business. Nothing reads its boxes, so its page holds none.
    /// </summary>
    public class NIP_1_Document : Document
    {
        public NIP_1_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\nip-1.pdf";
            m_docType = DocType.NIP_1_Document;
        }

        public override void DocumentNew()
        {
            int page = 0;

            Page p = new Page(this, page++);
            p.ImageName = "Png\\nip-1_1.png";
            m_pages.Add(p);
        }
    }
}
