using System;
using System.Collections.Generic;
using Pity.Assistants.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_M
{
    /// <summary>
    /// Dochody małoletnich dzieci jednego rodzaju (parametry: tytuł, PIT_M_Dochody_Type); po
    /// jednej zakładce PIT_M_Control na każdy załącznik PIT/M.
    /// </summary>
    public class PIT_M_Dochody : BaseTabAssistantComponent
    {
        private const string inTitle = "PIT/M";

        private List<PIT_M_Control> m_controls = new List<PIT_M_Control>();

        /// <summary>
        /// Łącze przekazywane też zakładkom, bo ich kontrolki wskazują je jako swój widok.
        /// </summary>
        public override Link Link
        {
            get { return base.Link; }
            set
            {
                base.Link = value;
                foreach (PIT_M_Control control in m_controls)
                    control.Link = value;
            }
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            string caption = (string)parameters[0];
            SetHeader(caption);

            List<Document> list = documents.GetDocuments(DocType.PIT_M_Document);
            for (int i = 0; i < list.Count; i++)
            {
                AddTabPage(String.Format("{0} ({1})", inTitle, i + 1));

                // PIT_M_Control reads the income type from parameters[1] and the PIT/M index
                // from parameters[2].
                PIT_M_Control control = new PIT_M_Control();
                control.Create(documents, new object[] { caption, parameters[1], i });
                m_controls.Add(control);

                AddControlToTabPage(i, control);
            }
        }
    }
}
