namespace Pity
{
    /// <summary>
    /// NIP-C attachment of NIP-1 (places of business). Nothing reads its boxes, so its page holds none.
    /// </summary>
    public class NIP_C_Document : Document
    {
        public NIP_C_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\nip-c.pdf";
            m_docType = DocType.NIP_C_Document;
        }

        public override void DocumentNew()
        {
            int page = 0;

            Page p = new Page(this, page++);
            p.ImageName = "Png\\nip-c_1.png";
            m_pages.Add(p);
        }
    }
}
