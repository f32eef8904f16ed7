using System;
using System.Collections.Generic;

namespace Pity
{
    /// <summary>
    /// Losuje organizację z listy OPP programu.
    /// </summary>
    public static class RandomizeOpp
    {
        static Random s_random = new Random();

        public static string GetKrs()
        {
            List<OppItem> list = OppSettings.GetOpp();
            return list[s_random.Next(list.Count)].Krs;
        }
    }
}
