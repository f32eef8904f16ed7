// Stand-in for the qualified-signature component (a smart-card / qualified-certificate signer with
// its vendor middleware), which cannot be had here. It looks in the user's certificate store for
// a qualified certificate with a private key; the card middleware that would make the XAdES/PKCS#7
// signature with it is not present, so no document is ever signed and the caller is told why.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Sign
{
    public static class PodpisKwalifikowany
    {
        /// <summary>
        /// OID rozszerzenia qcStatements (certyfikat kwalifikowany).
        /// </summary>
        private const string QcStatements = "1.3.6.1.5.5.7.1.3";

        /// <summary>
        /// Podpisany dokument albo null, gdy nie można go podpisać (komunikat mówi dlaczego).
        /// </summary>
        public static byte[] Podpisz(byte[] dokument, out string komunikat)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (cert.HasPrivateKey && cert.Extensions[QcStatements] != null)
                    {
                        komunikat = String.Format("Brak oprogramowania karty dla certyfikatu \"{0}\".", cert.GetNameInfo(X509NameType.SimpleName, false));
                        return null;
                    }
                }
            }
            finally
            {
                store.Close();
            }
            komunikat = "Nie znaleziono certyfikatu kwalifikowanego (karty ani certyfikatu w magazynie).";
            return null;
        }
    }
}
