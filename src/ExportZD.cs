using ADODB;

namespace ExportZD
{
    /// <summary>
    /// Plug-in entry point the host discovers through ZestManLib.IZestawienieWlasne; the host reads
    /// Nazwa, Opis and Programy, then calls Wykonaj.
    /// </summary>
    public class ExportZD : ZestManLib.IZestawienieWlasne
    {
        /// <summary>
        /// Nazwa modułu
        /// </summary>
        public string Nazwa
        {
            get { return "Eksport ZD"; }
        }

        /// <summary>
        /// Opis modułu
        /// </summary>
        public string Opis
        {
            get { return "Eksport produktów z zamówień do dostawców"; }
        }

        /// <summary>
        /// Programy w których moduł może działać (1 Subiekt).
        /// </summary>
        public int Programy
        {
            // Bit flags from the constants below; Subiekt alone limits the module to that program,
            // and combining hosts would sum their values.
            get { return Subiekt; }
        }

        /// <summary>
        ///  1 Subiekt
        /// </summary>
        private const int Subiekt = 1;

        /// <summary>
        /// 2 Rachmistrz - KPiR
        /// </summary>
        private const int Rachmistrz_KPIR = 2;

        /// <summary>
        /// 4 Rachmistrz - Ryczałt
        /// </summary>
        private const int Rachmistrz_Ryczalt = 4;

        /// <summary>
        /// 8 mikroGratyfikant
        /// </summary>
        private const int mikroGratyfikant = 8;

        /// <summary>
        /// 127 Subiekt Rewizor
        /// </summary>
        private const int SubiektRewizor = 127;

        /// <summary>
        /// Uruchomienie modułu
        /// </summary>
        public void Wykonaj(ZestManLib.IZestawienieComDane pZestawienieComDane)
        {
            // The host's connection is cast to ADODB.Connection, so a host passing another
            // connection type fails here with InvalidCastException.
            frmMain frmMain = new frmMain((Connection)pZestawienieComDane.Connection, pZestawienieComDane.MagazynId);
            // Modal, so Wykonaj returns to the host only after the window closes.
            frmMain.ShowDialog();
        }
    }
}
