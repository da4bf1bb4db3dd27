// Stand-in for the ERP's COM automation library (namespace InsERT). The ERP is a host program and
// is not rebuilt here: these are plain classes with only the members WarehouseService calls, so the
// program builds and its code runs through them; no document reaches any ERP.
namespace InsERT
{
    public enum AutentykacjaEnum { gtaAutentykacjaMieszana }

    public enum SlownikEnum { gtaSlownikNieOkreslony }

    public enum SubiektDokumentStatusEnum { gtaSubiektDokumentStatusWprowadzony }

    public class GT
    {
        public string Serwer { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Baza { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }

        /// <summary>
        /// Both arguments and the connection properties are ignored: a new Subiekt comes back with
        /// no sign-in, where the InsERT library starts and logs in to the ERP.
        /// </summary>
        public object Uruchom(int tryb, int opcje)
        {
            return new Subiekt();
        }
    }

    public class GTClass : GT
    {
    }

    public class Subiekt
    {
        public int MagazynId { get; set; }
        public SuDokumentyManager SuDokumentyManager { get; } = new SuDokumentyManager();
        public TowaryManager TowaryManager { get; } = new TowaryManager();
    }

    public class SuDokumentyManager
    {
        public SuDokument DodajRW()
        {
            return new SuDokument();
        }

        public SuDokument DodajPW()
        {
            return new SuDokument();
        }

        public SuDokument WczytajDokument(object identyfikator)
        {
            return new SuDokument { Identyfikator = identyfikator };
        }
    }

    public class SuDokument
    {
        public object KategoriaId { get; set; }
        public SubiektDokumentStatusEnum StatusDokumentu { get; set; }
        public string Uwagi { get; set; }
        public Pozycje Pozycje { get; } = new Pozycje();
        public object Identyfikator { get; set; }
        public object NumerPelny { get; set; }
        public string DoDokumentuNumerPelny { get; set; }

        /// <summary>
        /// Empty here, so nothing is stored; in InsERT GT this saves the document.
        /// </summary>
        public void Zapisz()
        {
        }

        public void Zamknij()
        {
        }
    }

    public class Pozycje
    {
        public object Dodaj(object towarId)
        {
            return new SuPozycja();
        }
    }

    public class SuPozycja
    {
        public object Jm { get; set; }
        public decimal IloscJm { get; set; }
        public decimal CenaNettoPrzedRabatem { get; set; }
    }

    public class TowaryManager
    {
        public Towar WczytajTowar(object towarId)
        {
            return new Towar();
        }
    }

    public class Towar
    {
        public Miary Miary { get; } = new Miary();

        public void Zamknij()
        {
        }
    }

    public class Miary
    {
        public object Podstawowa { get; set; }
    }
}
