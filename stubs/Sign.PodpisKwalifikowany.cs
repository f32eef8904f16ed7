// Stand-in for the qualified-signature component (a smart-card / qualified-certificate signer with
// its vendor middleware), which cannot be had here: no document is ever signed, and the caller is
// told why.
namespace Sign
{
    public static class PodpisKwalifikowany
    {
        /// <summary>
        /// Podpisany dokument albo null, gdy nie można go podpisać (komunikat mówi dlaczego).
        /// </summary>
        public static byte[] Podpisz(byte[] dokument, out string komunikat)
        {
            komunikat = "Brak karty do podpisu kwalifikowanego i jej oprogramowania.";
            return null;
        }
    }
}
