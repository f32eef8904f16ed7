/*
 * Holds the count, bPodatnik flag and document type of one attachment entry.
 */
using Pity;

namespace Wizard
{
    public class AttachmentInfo
    {
        public int iCount;
        public bool bPodatnik;
        public Pity.DocType eAttachmentType;

        public AttachmentInfo()
        {
        }

    }
}
