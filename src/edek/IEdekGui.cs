using System;

namespace edek
{
    /**
        * Komunikaty aplikacji eDeklaracje
        */
    public interface IEdekGui
    {
        /**
            * wyswietla raport z wyslania dokumentu
            * @param refId identyfikator referencji
            * @param msg komunikat wyniku
            * @param code kod wyniku
            * @param edekFile sciezka do zapisanego pliku eDek
            * @param upoFile sciezka do zapisanego pliku UPO
            */
        void DisplayResult(string refId, string msg, int code, string edekFile, string upoFile);
        /**
            * wyswietla postep wykonania
            * @param message ciag znakow reprezentujacy aktualny krok
            */
        void Progress(string message);
        /**
           * wyswietla animacje
           */
        void DoAvi();
        /**
            * gasi animacje
            */
        void DoneAvi();

    }
}
