using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// PIT-ZG: a set made with one PIT-ZG attachment, amounts typed into PIT-ZG flowing
    /// into the master's boxes through the master's UpdateFromChilds.
    /// </summary>
    public class PitZgTests
    {
        [Fact]
        public void Pit38_AmountsTypedIntoPitZg_FlowIntoTheMaster()
        {
            TestProgram.Setup();
            Documents docs = TestProgram.NewDocuments(DocType.PIT_38_Document, DocType.PIT_ZG_Document);
            Document pit38 = docs.GetFirstDocument(DocType.PIT_38_Document);
            Document zg = docs.GetFirstDocument(DocType.PIT_ZG_Document);
            Assert.Same(pit38, zg.MasterDocument);
            Assert.Equal(1.0, pit38["62"]);             // liczba załączników PIT-ZG

            TestProgram.Commit(zg, "31", "1000,00");    // dochód z zagranicy
            TestProgram.Commit(zg, "32", "50,00");      // podatek zapłacony za granicą

            Assert.Equal(1000.0, pit38["22"], 2);
            Assert.Equal(1000.0, pit38["24"], 2);
            Assert.Equal(190.0, pit38["31"], 2);        // 19% of 1000
            Assert.Equal(50.0, pit38["32"], 2);
            Assert.Equal(140.0, pit38["34"], 2);
        }

        [Fact]
        public void Pit36_AmountTypedIntoPitZg_FlowsIntoTheMaster()
        {
            TestProgram.Setup();
            Documents docs = TestProgram.NewDocuments(DocType.PIT_36_Document, DocType.PIT_ZG_Document);
            Document pit36 = docs.GetFirstDocument(DocType.PIT_36_Document);
            Document zg = docs.GetFirstDocument(DocType.PIT_ZG_Document);

            TestProgram.Commit(zg, "9", "2000,00");     // wynagrodzenia: dochód do proporcji

            Assert.Equal(2000.0, zg["27"], 2);
            Assert.Equal(2000.0, pit36["43"], 2);
        }
    }
}
