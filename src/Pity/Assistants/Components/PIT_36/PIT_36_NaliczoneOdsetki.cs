namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Naliczone odsetki (poz. 205-228): podatnik 205-216, małżonek 217-228.
    /// </summary>
    public class PIT_36_NaliczoneOdsetki : PIT_36_MiesiaceComponent
    {
        public PIT_36_NaliczoneOdsetki() : base("Naliczone odsetki", 205)
        {
        }
    }
}
