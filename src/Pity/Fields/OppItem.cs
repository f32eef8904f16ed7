namespace Pity
{
    /// <summary>
    /// Organizacja pożytku publicznego: nazwa i numer KRS.
    /// </summary>
    public class OppItem
    {
        public OppItem(string opp, string krs)
        {
            Opp = opp;
            Krs = krs;
        }

        public string Opp { get; set; }
        public string Krs { get; set; }
    }
}
