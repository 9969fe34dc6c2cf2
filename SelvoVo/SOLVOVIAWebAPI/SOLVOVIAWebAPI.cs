namespace SelvoVo.SOLVOVIAWebAPI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIAWierszPKPiR {
        
        private System.Nullable<System.DateTime> dataZdarzeniaField;
        
        private string nrDowField;
        
        private string firmaField;
        
        private string firmaNazwaField;
        
        private string firmaAdresField;
        
        private string firmaNipField;
        
        private string opisField;
        
        private System.Nullable<decimal> przychSprzedazField;
        
        private System.Nullable<decimal> przychPozostaleField;
        
        private System.Nullable<decimal> zakupField;
        
        private System.Nullable<decimal> zakupKosztyField;
        
        private System.Nullable<decimal> wydatkiWynagrodzenieField;
        
        private System.Nullable<decimal> wydatkiPozostaleField;
        
        private System.Nullable<decimal> kolumna15Field;
        
        private string uwagiField;
        
        private System.Nullable<int> miesField;
        
        private System.Nullable<int> rokField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dataZdarzenia {
            get {
                return this.dataZdarzeniaField;
            }
            set {
                this.dataZdarzeniaField = value;
            }
        }
        
        public string nrDow {
            get {
                return this.nrDowField;
            }
            set {
                this.nrDowField = value;
            }
        }
        
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
        
        public string firmaNazwa {
            get {
                return this.firmaNazwaField;
            }
            set {
                this.firmaNazwaField = value;
            }
        }
        
        public string firmaAdres {
            get {
                return this.firmaAdresField;
            }
            set {
                this.firmaAdresField = value;
            }
        }
        
        public string firmaNip {
            get {
                return this.firmaNipField;
            }
            set {
                this.firmaNipField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> przychSprzedaz {
            get {
                return this.przychSprzedazField;
            }
            set {
                this.przychSprzedazField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> przychPozostale {
            get {
                return this.przychPozostaleField;
            }
            set {
                this.przychPozostaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zakup {
            get {
                return this.zakupField;
            }
            set {
                this.zakupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zakupKoszty {
            get {
                return this.zakupKosztyField;
            }
            set {
                this.zakupKosztyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> wydatkiWynagrodzenie {
            get {
                return this.wydatkiWynagrodzenieField;
            }
            set {
                this.wydatkiWynagrodzenieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> wydatkiPozostale {
            get {
                return this.wydatkiPozostaleField;
            }
            set {
                this.wydatkiPozostaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kolumna15 {
            get {
                return this.kolumna15Field;
            }
            set {
                this.kolumna15Field = value;
            }
        }
        
        public string uwagi {
            get {
                return this.uwagiField;
            }
            set {
                this.uwagiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> mies {
            get {
                return this.miesField;
            }
            set {
                this.miesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIARodzajZdarzVAT {
        
        private string kodRodzajuZdarzVATField;
        
        private string opisField;
        
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIAKorekta {
        
        private string rejestrKorektyField;
        
        private System.Nullable<int> nrKorektyField;
        
        private System.Nullable<int> rokKorektyField;
        
        private System.Nullable<int> miesKorektyField;
        
        private string przyczynaField;
        
        private string rejestrFakturyField;
        
        private System.Nullable<int> nrFakturyField;
        
        private System.Nullable<int> rokSprzedazyField;
        
        private System.Nullable<int> miesSprzedazyField;
        
        private System.Nullable<System.DateTime> dataSprzedazyField;
        
        private System.Nullable<System.DateTime> dataWystawieniaField;
        
        private string sposobZaplatyField;
        
        private System.Nullable<System.DateTime> terminZaplatyField;
        
        private string wystawilField;
        
        private string odbieraField;
        
        private string miejsceWystawieniaField;
        
        private string kontoBankoweField;
        
        private string platnikNazwaSkrIdentyfikatorField;
        
        private string platnikNazwaField;
        
        private string platnikUlicaField;
        
        private string platnikMiejscowoscField;
        
        private string platnikNIPField;
        
        private System.Nullable<bool> zaplaconoField;
        
        private string uwagiNaFakturzeField;
        
        private string walutaField;
        
        private System.Nullable<decimal> kursWalutyField;
        
        private System.Nullable<int> jednPrzeliczField;
        
        private string kodRodzajuZdarzVATField;
        
        private SOLVOVIAPozycjaFaktury[] pozycjeField;
        
        public string rejestrKorekty {
            get {
                return this.rejestrKorektyField;
            }
            set {
                this.rejestrKorektyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nrKorekty {
            get {
                return this.nrKorektyField;
            }
            set {
                this.nrKorektyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> rokKorekty {
            get {
                return this.rokKorektyField;
            }
            set {
                this.rokKorektyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> miesKorekty {
            get {
                return this.miesKorektyField;
            }
            set {
                this.miesKorektyField = value;
            }
        }
        
        public string przyczyna {
            get {
                return this.przyczynaField;
            }
            set {
                this.przyczynaField = value;
            }
        }
        
        public string rejestrFaktury {
            get {
                return this.rejestrFakturyField;
            }
            set {
                this.rejestrFakturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nrFaktury {
            get {
                return this.nrFakturyField;
            }
            set {
                this.nrFakturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> rokSprzedazy {
            get {
                return this.rokSprzedazyField;
            }
            set {
                this.rokSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> miesSprzedazy {
            get {
                return this.miesSprzedazyField;
            }
            set {
                this.miesSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dataSprzedazy {
            get {
                return this.dataSprzedazyField;
            }
            set {
                this.dataSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }
        
        public string sposobZaplaty {
            get {
                return this.sposobZaplatyField;
            }
            set {
                this.sposobZaplatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> terminZaplaty {
            get {
                return this.terminZaplatyField;
            }
            set {
                this.terminZaplatyField = value;
            }
        }
        
        public string wystawil {
            get {
                return this.wystawilField;
            }
            set {
                this.wystawilField = value;
            }
        }
        
        public string odbiera {
            get {
                return this.odbieraField;
            }
            set {
                this.odbieraField = value;
            }
        }
        
        public string miejsceWystawienia {
            get {
                return this.miejsceWystawieniaField;
            }
            set {
                this.miejsceWystawieniaField = value;
            }
        }
        
        public string kontoBankowe {
            get {
                return this.kontoBankoweField;
            }
            set {
                this.kontoBankoweField = value;
            }
        }
        
        public string platnikNazwaSkrIdentyfikator {
            get {
                return this.platnikNazwaSkrIdentyfikatorField;
            }
            set {
                this.platnikNazwaSkrIdentyfikatorField = value;
            }
        }
        
        public string platnikNazwa {
            get {
                return this.platnikNazwaField;
            }
            set {
                this.platnikNazwaField = value;
            }
        }
        
        public string platnikUlica {
            get {
                return this.platnikUlicaField;
            }
            set {
                this.platnikUlicaField = value;
            }
        }
        
        public string platnikMiejscowosc {
            get {
                return this.platnikMiejscowoscField;
            }
            set {
                this.platnikMiejscowoscField = value;
            }
        }
        
        public string platnikNIP {
            get {
                return this.platnikNIPField;
            }
            set {
                this.platnikNIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> zaplacono {
            get {
                return this.zaplaconoField;
            }
            set {
                this.zaplaconoField = value;
            }
        }
        
        public string uwagiNaFakturze {
            get {
                return this.uwagiNaFakturzeField;
            }
            set {
                this.uwagiNaFakturzeField = value;
            }
        }
        
        public string waluta {
            get {
                return this.walutaField;
            }
            set {
                this.walutaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kursWaluty {
            get {
                return this.kursWalutyField;
            }
            set {
                this.kursWalutyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> jednPrzelicz {
            get {
                return this.jednPrzeliczField;
            }
            set {
                this.jednPrzeliczField = value;
            }
        }
        
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
            }
        }
        
        public SOLVOVIAPozycjaFaktury[] pozycje {
            get {
                return this.pozycjeField;
            }
            set {
                this.pozycjeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIAPozycjaFaktury {
        
        private string pozycjaFakturowanaField;
        
        private string jmField;
        
        private System.Nullable<decimal> iloscField;
        
        private System.Nullable<decimal> cenaField;
        
        private System.Nullable<bool> cenaBruttoField;
        
        private System.Nullable<double> procentVATField;
        
        private System.Nullable<bool> zwolnionaField;
        
        private System.Nullable<bool> niePodlegaVATField;
        
        private string sWWField;
        
        private System.Nullable<decimal> wartNettoField;
        
        private System.Nullable<decimal> wartVATField;
        
        private System.Nullable<decimal> wartBruttoField;
        
        public string pozycjaFakturowana {
            get {
                return this.pozycjaFakturowanaField;
            }
            set {
                this.pozycjaFakturowanaField = value;
            }
        }
        
        public string jm {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> cenaBrutto {
            get {
                return this.cenaBruttoField;
            }
            set {
                this.cenaBruttoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> procentVAT {
            get {
                return this.procentVATField;
            }
            set {
                this.procentVATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> zwolniona {
            get {
                return this.zwolnionaField;
            }
            set {
                this.zwolnionaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> niePodlegaVAT {
            get {
                return this.niePodlegaVATField;
            }
            set {
                this.niePodlegaVATField = value;
            }
        }
        
        public string SWW {
            get {
                return this.sWWField;
            }
            set {
                this.sWWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> wartNetto {
            get {
                return this.wartNettoField;
            }
            set {
                this.wartNettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> wartVAT {
            get {
                return this.wartVATField;
            }
            set {
                this.wartVATField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> wartBrutto {
            get {
                return this.wartBruttoField;
            }
            set {
                this.wartBruttoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIAFaktura {
        
        private string rejestrField;
        
        private System.Nullable<int> nrFakturyField;
        
        private System.Nullable<int> rokSprzedazyField;
        
        private System.Nullable<int> miesSprzedazyField;
        
        private System.Nullable<System.DateTime> dataSprzedazyField;
        
        private System.Nullable<System.DateTime> dataWystawieniaField;
        
        private string sposobZaplatyField;
        
        private System.Nullable<System.DateTime> terminZaplatyField;
        
        private string wystawilField;
        
        private string odbieraField;
        
        private string miejsceWystawieniaField;
        
        private string kontoBankoweField;
        
        private string platnikNazwaSkrIdentyfikatorField;
        
        private string platnikNazwaField;
        
        private string platnikUlicaField;
        
        private string platnikMiejscowoscField;
        
        private string platnikNIPField;
        
        private System.Nullable<bool> zaplaconoField;
        
        private string uwagiNaFakturzeField;
        
        private string walutaField;
        
        private System.Nullable<decimal> kursWalutyField;
        
        private System.Nullable<int> jednPrzeliczField;
        
        private string kodRodzajuZdarzVATField;
        
        private SOLVOVIAPozycjaFaktury[] pozycjeField;
        
        public string rejestr {
            get {
                return this.rejestrField;
            }
            set {
                this.rejestrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nrFaktury {
            get {
                return this.nrFakturyField;
            }
            set {
                this.nrFakturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> rokSprzedazy {
            get {
                return this.rokSprzedazyField;
            }
            set {
                this.rokSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> miesSprzedazy {
            get {
                return this.miesSprzedazyField;
            }
            set {
                this.miesSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dataSprzedazy {
            get {
                return this.dataSprzedazyField;
            }
            set {
                this.dataSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }
        
        public string sposobZaplaty {
            get {
                return this.sposobZaplatyField;
            }
            set {
                this.sposobZaplatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> terminZaplaty {
            get {
                return this.terminZaplatyField;
            }
            set {
                this.terminZaplatyField = value;
            }
        }
        
        public string wystawil {
            get {
                return this.wystawilField;
            }
            set {
                this.wystawilField = value;
            }
        }
        
        public string odbiera {
            get {
                return this.odbieraField;
            }
            set {
                this.odbieraField = value;
            }
        }
        
        public string miejsceWystawienia {
            get {
                return this.miejsceWystawieniaField;
            }
            set {
                this.miejsceWystawieniaField = value;
            }
        }
        
        public string kontoBankowe {
            get {
                return this.kontoBankoweField;
            }
            set {
                this.kontoBankoweField = value;
            }
        }
        
        public string platnikNazwaSkrIdentyfikator {
            get {
                return this.platnikNazwaSkrIdentyfikatorField;
            }
            set {
                this.platnikNazwaSkrIdentyfikatorField = value;
            }
        }
        
        public string platnikNazwa {
            get {
                return this.platnikNazwaField;
            }
            set {
                this.platnikNazwaField = value;
            }
        }
        
        public string platnikUlica {
            get {
                return this.platnikUlicaField;
            }
            set {
                this.platnikUlicaField = value;
            }
        }
        
        public string platnikMiejscowosc {
            get {
                return this.platnikMiejscowoscField;
            }
            set {
                this.platnikMiejscowoscField = value;
            }
        }
        
        public string platnikNIP {
            get {
                return this.platnikNIPField;
            }
            set {
                this.platnikNIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> zaplacono {
            get {
                return this.zaplaconoField;
            }
            set {
                this.zaplaconoField = value;
            }
        }
        
        public string uwagiNaFakturze {
            get {
                return this.uwagiNaFakturzeField;
            }
            set {
                this.uwagiNaFakturzeField = value;
            }
        }
        
        public string waluta {
            get {
                return this.walutaField;
            }
            set {
                this.walutaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kursWaluty {
            get {
                return this.kursWalutyField;
            }
            set {
                this.kursWalutyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> jednPrzelicz {
            get {
                return this.jednPrzeliczField;
            }
            set {
                this.jednPrzeliczField = value;
            }
        }
        
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
            }
        }
        
        public SOLVOVIAPozycjaFaktury[] pozycje {
            get {
                return this.pozycjeField;
            }
            set {
                this.pozycjeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ledger-service.example/WebAPI/")]
    public class SOLVOVIARejestr {
        
        private string rejestrField;
        
        private string nazwaField;
        
        private bool numeracjaMiesiecznaField;
        
        private string formatNumeruField;
        
        private string rozdzielenieField;
        
        private string rodzZdarzVATField;
        
        public string rejestr {
            get {
                return this.rejestrField;
            }
            set {
                this.rejestrField = value;
            }
        }
        
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        public bool numeracjaMiesieczna {
            get {
                return this.numeracjaMiesiecznaField;
            }
            set {
                this.numeracjaMiesiecznaField = value;
            }
        }
        
        public string formatNumeru {
            get {
                return this.formatNumeruField;
            }
            set {
                this.formatNumeruField = value;
            }
        }
        
        public string rozdzielenie {
            get {
                return this.rozdzielenieField;
            }
            set {
                this.rozdzielenieField = value;
            }
        }
        
        public string rodzZdarzVAT {
            get {
                return this.rodzZdarzVATField;
            }
            set {
                this.rodzZdarzVATField = value;
            }
        }
    }
}
