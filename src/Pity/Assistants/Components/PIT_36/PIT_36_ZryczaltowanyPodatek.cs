namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Zryczałtowany podatek dochodowy (poz. 229-252): podatnik 229-240, małżonek 241-252.
    /// </summary>
    public class PIT_36_ZryczaltowanyPodatek : PIT_36_MiesiaceComponent
    {
        public PIT_36_ZryczaltowanyPodatek() : base("Zryczałtowany podatek dochodowy", 229)
        {
        }
    }
}
