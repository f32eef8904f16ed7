using System;
using System.Collections.Generic;

namespace Pity.Assistants.Components.Attachments.PIT_B
{
    /// <summary>
    /// Pozarolnicza działalność gospodarcza: po dwie zakładki na każdy załącznik PIT/B
    /// (pierwsza działalność, poz. 7-12; druga, poz. 13-18).
    /// </summary>
    public class PIT_B_Control : BaseTabAssistantComponent
    {
        private const string inTitle = "Działalność";

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);
            SetHeader("Pozarolnicza działalność gospodarcza");

            List<Document> list = documents.GetDocuments(DocType.PIT_B_Document);
            int tabCount = list.Count * 2;

            for (int i = 1; i <= tabCount; i++)
            {
                AddTabPage(String.Format("{0} ({1})", inTitle, i));

                // Odd tabs hold the first activity of a PIT/B, even tabs the second.
                PIT_B_DzialalnoscControl control = new PIT_B_DzialalnoscControl(i % 2 != 0 ? 1 : 2);
                control.Create(list[(i - 1) / 2]);

                AddControlToTabPage(i - 1, control);
            }
        }
    }
}
