/*
 * Describes one licence offer: product title, licence kind, SMS number and SMS cost. It combines
 * them into the display text VisibleValue.
 */
using System;

namespace Pity.Dialogs
{
    public class LicencjaItem
    {
        public enum RodzajLicencji { prof, pod2, pod4, pod8, pod20 };
        private RodzajLicencji _rodzajLicencji;

        public string Produkt
        {
            get; set;
        }
        public string NumerSms
        {
            get; set;
        }
        public string KosztSms
        {
            get; set;
        }
        /// <summary>
        /// Read-only: the kind is fixed by the constructor and cannot change afterwards.
        /// </summary>
        public RodzajLicencji Rodzaj_Licencji
        {
            get
            {
                return _rodzajLicencji;
            }
        }
        /// <summary>
        /// Example: a pod8 item with cost "9,99" shows as "title - Licencja 8 podatników - 9,99".
        /// NumerSms is not part of the text.
        /// </summary>
        public string VisibleValue
        {
            get
            {
                return string.Format("{0} - Licencja {1} - {2}", Produkt, GetRodzajLicencjiString(), KosztSms);
            }
        }

        public LicencjaItem(RodzajLicencji pRodzajLicencji, string pNumerSms, string pKosztSms)
        {
            Produkt = AboutBox.AssemblyTitle;
            _rodzajLicencji = pRodzajLicencji;
            KosztSms = pKosztSms;
            NumerSms = pNumerSms;
        }
        /// <summary>
        /// Only pod4, pod8 and pod20 have text. prof and pod2 return an empty string, which leaves
        /// two spaces after "Licencja" in VisibleValue.
        /// </summary>
        private string GetRodzajLicencjiString()
        {
            string result = String.Empty;
            switch (_rodzajLicencji)
            {
                case RodzajLicencji.pod4:
                    result =  "4 podatników";
                    break;

                case RodzajLicencji.pod8:
                    result =  "8 podatników";
                    break;

                case RodzajLicencji.pod20:
                    result =  "20 podatników";
                    break;
            }
            return result;
        }
    }
}
