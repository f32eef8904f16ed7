namespace Pity
{
    /// <summary>
    /// NIP-B attachment of NIP-1 (bank accounts). Nothing reads its boxes, so its page holds none.
    /// </summary>
    public class NIP_B_Document : Document
    {
        public NIP_B_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\nip-b.pdf";
            m_docType = DocType.NIP_B_Document;
        }

        public override void DocumentNew()
        {
            int page = 0;

            Page p = new Page(this, page++);
            p.ImageName = "Png\\nip-b_1.png";
            m_pages.Add(p);
        }
    }
}
