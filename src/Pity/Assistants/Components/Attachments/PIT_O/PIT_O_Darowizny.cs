/*
 * Builds one tab per donation block, two blocks per PIT_O document, each holding a
 * DarowiznaControl. Odd-numbered tabs get the D1 field set and even-numbered tabs the D2 set.
 * GetDocumentIndex maps each pair of tabs onto the same document in the list.
 */
using Pity.Assistants.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_O
{
    public class PIT_O_Darowizny : BaseTabAssistantComponent
    {
        const string inTitle = "Darowizna";
        const int currentIndex = 1;

        protected override void Initialize()
        {
            base.Initialize();
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);
            SetHeader("Informacja o przekazanych darowiznach oraz o obdarowanych");
            int count = documents.GetDocumentTypeCount(DocType.PIT_O_Document);
            int tabCount = count * 2;

            var list = documents.GetDocuments(DocType.PIT_O_Document);

            // Tabs are numbered from 1, so i is both the tab title's number and the input to
            // GetDocumentIndex.
            for (int i = 1; i <= tabCount; i++)
            {
                AddTabPage(string.Format("{0} ({1})", inTitle, i));
                DarowiznaControl darowizna = new DarowiznaControl();
                darowizna.MainView = this;

                if (i % 2 != 0)
                {
                    darowizna.Fields = new[] {"D1.1", "D1.2", "D1.4", "D1.5", "D1.6", "D1.7", "D1.8", "D1.9", "D1.10", "D1.11"};
                }
                else
                {
                    darowizna.Fields = new[] { "D2.1", "D2.2", "D2.4", "D2.5", "D2.6", "D2.7", "D2.8", "D2.9", "D2.10", "D2.11" };
                }

               // Tab 1 gives ceil(0.5)-1 = 0, tab 2 gives ceil(1.0)-1 = 0, and tab 3 gives
               // ceil(1.5)-1 = 1, so both tabs of a pair edit the same document.
               darowizna.Create(list[GetDocumentIndex(2, i)]);
               // Tab pages are indexed from 0, one behind i.
               this.AddControlToTabPage(i - 1, darowizna);
            }


        }

        /// <summary>
        /// Turns a 1-based index into the 0-based number of its group of size test: ceil(index /
        /// test) - 1.
        /// </summary>
        private int GetDocumentIndex(int test, int index)
        {
            var result = 0;
            double inx = (double)index / (double)test;

            result = (int)System.Math.Ceiling(inx);
            return result - 1;
        }

    }
}
