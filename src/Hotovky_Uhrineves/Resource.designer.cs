#pragma warning disable 1591

namespace Hotovky_Uhrineves {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
		}
		public class Attribute {
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Attribute() {
			}
		}
		public class Color {
			public const int barva_test = 2131034112;
			public const int modra = 2131034113;
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Color() {
			}
		}
		public class Drawable {
			// aapt resource value: 0x7f020000
			public const int cervKriz = 2130837504;
			// aapt resource value: 0x7f020001
			public const int dnesniObed = 2130837505;
			// aapt resource value: 0x7f020002
			public const int ic_action_search = 2130837506;
			// aapt resource value: 0x7f020003
			public const int ic_action_search1 = 2130837507;
			// aapt resource value: 0x7f020004
			public const int ic_action_search_cervena = 2130837508;
			// aapt resource value: 0x7f020005
			public const int ic_menu_search_holo_dark_bila = 2130837509;
			// aapt resource value: 0x7f020006
			public const int ic_menu_search_holo_dark_bila_zruseno2 = 2130837510;
			// aapt resource value: 0x7f020007
			public const int ic_menu_search_holo_dark_zelena_neon = 2130837511;
			// aapt resource value: 0x7f020008
			public const int Icon = 2130837512;
			// aapt resource value: 0x7f020009
			public const int iconVlak = 2130837513;
			// aapt resource value: 0x7f02000a
			public const int koureniPovoleno = 2130837514;
			// aapt resource value: 0x7f02000b
			public const int nastaveni = 2130837515;
			// aapt resource value: 0x7f02000c
			public const int Obarveni_layoutNaBarvu = 2130837516;
			// aapt resource value: 0x7f02000d
			public const int Obarveni_oranz = 2130837517;
			// aapt resource value: 0x7f02000e
			public const int Obarveni_seradAbeceda = 2130837518;
			// aapt resource value: 0x7f02000f
			public const int Obarveni_seradMetry_2 = 2130837519;
			// aapt resource value: 0x7f020010
			public const int orangeSmrizkou = 2130837520;
			// aapt resource value: 0x7f020011
			public const int pozadiCernoModra = 2130837521;
			// aapt resource value: 0x7f020012
			public const int seradAbeceda = 2130837522;
			// aapt resource value: 0x7f020013
			public const int seradAbeceda_seda = 2130837523;
			// aapt resource value: 0x7f020014
			public const int seradAbecedaSiroka = 2130837524;
			// aapt resource value: 0x7f020015
			public const int seradAbecedaSiroka_kliknuto = 2130837525;
			// aapt resource value: 0x7f020016
			public const int seradMetry1 = 2130837526;
			// aapt resource value: 0x7f020017
			public const int seradMetry_2 = 2130837527;
			// aapt resource value: 0x7f020018
			public const int seradMetry_2_kliknuto = 2130837528;
			// aapt resource value: 0x7f020019
			public const int seradMetrySiroka = 2130837529;
			// aapt resource value: 0x7f02001a
			public const int seradMetrySiroka_Kliknuto = 2130837530;
			// aapt resource value: 0x7f02001b
			public const int smaz = 2130837531;
			// aapt resource value: 0x7f02001c
			public const int splash3_pribor1 = 2130837532;
			// aapt resource value: 0x7f02001d
			public const int splash3_pribor_uni = 2130837533;
			// aapt resource value: 0x7f02001e
			public const int splash_dnesniobed = 2130837534;
			// aapt resource value: 0x7f02001f
			public const int stopkoureni = 2130837535;
			// aapt resource value: 0x7f020020
			public const int talir = 2130837536;
			// aapt resource value: 0x7f020021
			public const int wifi = 2130837537;
			// aapt resource value: 0x7f020022
			public const int wifi_bila = 2130837538;
			// aapt resource value: 0x7f020023
			public const int zavoryScreenshot3 = 2130837539;
			// aapt resource value: 0x7f020024
			public const int zelenaFajfka = 2130837540;
			// aapt resource value: 0x7f020025
			public const int Vzdalenostoff = 2130837541;
			// aapt resource value: 0x7f020026
			public const int Vzdalenoston = 2130837542;
			// aapt resource value: 0x7f020027
			public const int IkonHledej = 2130837543;
			// aapt resource value: 0x7f020028
			public const int IkonOdstranHledani = 2130837544;
			// aapt resource value: 0x7f020029
			public const int KurackaBlack2 = 2130837545;
			// aapt resource value: 0x7f02002a
			public const int Kurackajedna = 2130837546;
			// aapt resource value: 0x7f02002b
			public const int WifiIkona = 2130837547;
			// aapt resource value: 0x7f02002c
			public const int Cervapaperr2 = 2130837548;
			// aapt resource value: 0x7f02002d
			public const int Yellowpaber = 2130837549;
			// aapt resource value: 0x7f02002e
			public const int Zelankapaper = 2130837550;
			// aapt resource value: 0x7f02002f
			public const int kompas = 2130837551;
			// aapt resource value: 0x7f020030
			public const int kompasNa = 2130837552;
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable() {
			}
		}
		public class Id {
			public const int buttonDnesniObed = 2131230749;
			public const int buttonHledej = 2131230754;
			public const int buttonInstalovat = 2131230859;
			public const int buttonMapa = 2131230725;
			public const int buttonNastaveni = 2131230736;
			public const int buttonOK = 2131230856;
			public const int buttonObnovData = 2131230732;
			public const int buttonPokracovat = 2131230848;
			public const int buttonSerad = 2131230734;
			public const int buttonStalaNabidka = 2131230842;
			public const int buttonWWW = 2131230724;
			public const int buttonZpet = 2131230860;
			public const int checkBoxPoloha = 2131230846;
			public const int editText_textVyhledejVeVyhledej = 2131230854;
			public const int expandableListView1 = 2131230746;
			public const int imageView1 = 2131230858;
			public const int imageView_WiFi = 2131230768;
			public const int imageView_fajfkaKriz = 2131230764;
			public const int imageView_ikona = 2131230728;
			public const int imageView_koureni = 2131230767;
			public const int item1 = 2131230861;
			public const int linearLayout1 = 2131230737;
			public const int linearLayout10 = 2131230735;
			public const int linearLayout11 = 2131230857;
			public const int linearLayout12 = 2131230733;
			public const int linearLayout13 = 2131230731;
			public const int linearLayout14 = 2131230744;
			public const int linearLayout15 = 2131230742;
			public const int linearLayout2 = 2131230770;
			public const int linearLayout3 = 2131230761;
			public const int linearLayout4 = 2131230763;
			public const int linearLayout5 = 2131230723;
			public const int linearLayout50 = 2131230748;
			public const int linearLayout7 = 2131230726;
			public const int linearLayout8 = 2131230727;
			public const int linearLayout9 = 2131230729;
			public const int linearLayoutOK = 2131230855;
			public const int linearLayoutPouzeHotovky = 2131230722;
			public const int linearLayoutVseSpodek = 2131230769;
			public const int linearLayoutVseSpodekHotovky = 2131230721;
			public const int linearLayout_Hotovka1 = 2131230782;
			public const int linearLayout_Hotovka10 = 2131230809;
			public const int linearLayout_Hotovka11 = 2131230812;
			public const int linearLayout_Hotovka12 = 2131230815;
			public const int linearLayout_Hotovka13 = 2131230818;
			public const int linearLayout_Hotovka14 = 2131230821;
			public const int linearLayout_Hotovka15 = 2131230824;
			public const int linearLayout_Hotovka16 = 2131230827;
			public const int linearLayout_Hotovka17 = 2131230830;
			public const int linearLayout_Hotovka18 = 2131230833;
			public const int linearLayout_Hotovka19 = 2131230836;
			public const int linearLayout_Hotovka2 = 2131230785;
			public const int linearLayout_Hotovka20 = 2131230839;
			public const int linearLayout_Hotovka3 = 2131230788;
			public const int linearLayout_Hotovka4 = 2131230791;
			public const int linearLayout_Hotovka5 = 2131230794;
			public const int linearLayout_Hotovka6 = 2131230797;
			public const int linearLayout_Hotovka7 = 2131230800;
			public const int linearLayout_Hotovka8 = 2131230803;
			public const int linearLayout_Hotovka9 = 2131230806;
			public const int linearLayout_Vrch_nazev_adresa_odDo = 2131230757;
			public const int linearLayout_hledej = 2131230753;
			public const int linearLayout_nastaveni = 2131230756;
			public const int linearLayout_nazevRestaurace = 2131230758;
			public const int linearLayout_spodek = 2131230747;
			public const int linearLayout_symboly = 2131230765;
			public const int listView1 = 2131230740;
			public const int scrollView1 = 2131230720;
			public const int textView1 = 2131230847;
			public const int textView10 = 2131230849;
			public const int textView12 = 2131230850;
			public const int textView14 = 2131230851;
			public const int textView2 = 2131230738;
			public const int textView3 = 2131230843;
			public const int textView4 = 2131230844;
			public const int textView5 = 2131230845;
			public const int textViewDnesniObed = 2131230750;
			public const int textViewObnovitData = 2131230752;
			public const int textViewRazeni = 2131230751;
			public const int textViewVyhledatJidlo = 2131230755;
			public const int textView_OdDo = 2131230766;
			public const int textView_Polevka1 = 2131230772;
			public const int textView_Polevka1Cena = 2131230773;
			public const int textView_Polevka2 = 2131230774;
			public const int textView_Polevka2Cena = 2131230775;
			public const int textView_adresaRestaurace = 2131230762;
			public const int textView_datum = 2131230739;
			public const int textView_den = 2131230745;
			public const int textView_email = 2131230852;
			public const int textView_hotovka1 = 2131230783;
			public const int textView_hotovka10 = 2131230810;
			public const int textView_hotovka10Cena = 2131230811;
			public const int textView_hotovka11 = 2131230813;
			public const int textView_hotovka11Cena = 2131230814;
			public const int textView_hotovka12 = 2131230816;
			public const int textView_hotovka12Cena = 2131230817;
			public const int textView_hotovka13 = 2131230819;
			public const int textView_hotovka13Cena = 2131230820;
			public const int textView_hotovka14 = 2131230822;
			public const int textView_hotovka14Cena = 2131230823;
			public const int textView_hotovka15 = 2131230825;
			public const int textView_hotovka15Cena = 2131230826;
			public const int textView_hotovka16 = 2131230828;
			public const int textView_hotovka16Cena = 2131230829;
			public const int textView_hotovka17 = 2131230831;
			public const int textView_hotovka17Cena = 2131230832;
			public const int textView_hotovka18 = 2131230834;
			public const int textView_hotovka18Cena = 2131230835;
			public const int textView_hotovka19 = 2131230837;
			public const int textView_hotovka19Cena = 2131230838;
			public const int textView_hotovka1Cena = 2131230784;
			public const int textView_hotovka2 = 2131230786;
			public const int textView_hotovka20 = 2131230840;
			public const int textView_hotovka20Cena = 2131230841;
			public const int textView_hotovka2Cena = 2131230787;
			public const int textView_hotovka3 = 2131230789;
			public const int textView_hotovka3Cena = 2131230790;
			public const int textView_hotovka4 = 2131230792;
			public const int textView_hotovka4Cena = 2131230793;
			public const int textView_hotovka5 = 2131230795;
			public const int textView_hotovka5Cena = 2131230796;
			public const int textView_hotovka6 = 2131230798;
			public const int textView_hotovka6Cena = 2131230799;
			public const int textView_hotovka7 = 2131230801;
			public const int textView_hotovka7Cena = 2131230802;
			public const int textView_hotovka8 = 2131230804;
			public const int textView_hotovka8Cena = 2131230805;
			public const int textView_hotovka9 = 2131230807;
			public const int textView_hotovka9Cena = 2131230808;
			public const int textView_hotovky_nadpis = 2131230781;
			public const int textView_jmenoAplikace = 2131230730;
			public const int textView_menu1 = 2131230777;
			public const int textView_menu1Cena = 2131230778;
			public const int textView_menu2 = 2131230779;
			public const int textView_menu2Cena = 2131230780;
			public const int textView_menu_nadpis = 2131230776;
			public const int textView_nazev_restaurace = 2131230759;
			public const int textView_polevka_nadpis = 2131230771;
			public const int textView_posledniAktualizace = 2131230743;
			public const int textView_testovaciPoloha = 2131230741;
			public const int textView_vzdalenost = 2131230760;
			public const int textView_web = 2131230853;
			public const int listViewProJidla = 2131230862;
			public const int vzdalenost = 2131230863;
			public const int textViewDatum = 2131230864;
			public const int textViewDen = 2131230865;
			public const int textViewPosledniAktualizaceLabel = 2131230866;
			public const int buttonObnov = 2131230867;
			public const int buttonVyhledej = 2131230868;
			public const int buttonDnesniObedLayout = 2131230869;
			public const int buttonSeradLayout = 2131230870;
			public const int buttonObnovLayout = 2131230871;
			public const int buttonNastaveniLayout = 2131230872;
			public const int buttonVyhledejLayout = 2131230873;
			public const int linearSpodek = 2131230874;
			public const int imageViewFajfkaKriz = 2131230875;
			public const int nazevRestaceView = 2131230876;
			public const int adresaRestaurace = 2131230877;
			public const int restOteviraciDobaView = 2131230878;
			public const int opvzdalenostOdRestaurace = 2131230879;
			public const int kurackaRestVBod = 2131230880;
			public const int wifiRestVBod = 2131230881;
			public const int restauraceObsahujeNactenaDataAnoNE = 2131230882;
			public const int HotovkyScrollViewLinearLayout = 2131230883;
			public const int adresaRestGo = 2131230884;
			public const int mapyGo = 2131230885;
			public const int buttonZpetzNovinek = 2131230886;
			public const int textViewNazevRestaurace1 = 2131230887;
			public const int linearLayoutProStalouNabidku = 2131230888;
			public const int editText1 = 2131230889;
			public const int layoutOK = 2131230890;
			public const int buttonHledatOK = 2131230891;
			public const int buttonInstalujZavory = 2131230892;
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Id() {
			}
		}
		public class Layout {
			// aapt resource value: 0x7f030000
			public const int ExpandableDataListPolozky = 2130903040;
			// aapt resource value: 0x7f030001
			public const int Hlavni = 2130903041;
			// aapt resource value: 0x7f030002
			public const int Hlavni2_dole_expand = 2130903042;
			// aapt resource value: 0x7f030003
			public const int HotovkyListView = 2130903043;
			// aapt resource value: 0x7f030004
			public const int HotovkyListView_expand = 2130903044;
			// aapt resource value: 0x7f030005
			public const int HotovkyListViewSmaz = 2130903045;
			// aapt resource value: 0x7f030006
			public const int HotovkyListViewStalyListek = 2130903046;
			// aapt resource value: 0x7f030007
			public const int Nastaveni = 2130903047;
			// aapt resource value: 0x7f030008
			public const int Novinky_Upozorneni = 2130903048;
			// aapt resource value: 0x7f030009
			public const int Oprogramu = 2130903049;
			// aapt resource value: 0x7f03000a
			public const int Vyhledej = 2130903050;
			// aapt resource value: 0x7f03000b
			public const int Zavory = 2130903051;
			// aapt resource value: 0x7f03000c
			public const int MainLayout = 2130903052;
			// aapt resource value: 0x7f03000d
			public const int RestauraceLayout = 2130903053;
			// aapt resource value: 0x7f03000e
			public const int HotovkyLayout = 2130903054;
			// aapt resource value: 0x7f03000f
			public const int nastaveniLayout = 2130903055;
			// aapt resource value: 0x7f030010
			public const int Novinky_upozorneni_layout = 2130903056;
			// aapt resource value: 0x7f030011
			public const int oprogramuLayout = 2130903057;
			// aapt resource value: 0x7f030012
			public const int stalaNabidkaLayout = 2130903058;
			// aapt resource value: 0x7f030013
			public const int vyhledatLayout = 2130903059;
			// aapt resource value: 0x7f030014
			public const int zavoryLayout = 2130903060;
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Layout() {
			}
		}
		public class Menu {
			public const int popup_menu = 2131165184;
			public const int popUp = 2131165185;
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Menu() {
			}
		}
		public class String {
			public const int jmenoSouboruZdrojovaData = 2130968583;
			public const int jmenoSouboruZdrojovadaStalaJidla = 2130968586;
			public const int nadpisLokalityProGrafiku = 2130968587;
			public const int nazev_aplikace = 2130968576;
			public const int o_programu = 2130968579;
			public const int o_programu2 = 2130968580;
			public const int o_programu3 = 2130968581;
			public const int packageName = 2130968577;
			public const int posledniAktualizace = 2130968588;
			public const int verze_aplikace = 2130968578;
			public const int webAplikace = 2130968589;
			public const int zavory = 2130968582;
			public const int zdrojDatzFTPSoborDOC = 2130968584;
			public const int zdrojStalyJidelniListek = 2130968585;
			public const int nazevAplikace = 2130968590;
			public const int zdrojStahovanychDoc = 2130968591;
			public const int jmenoSouboruZdrojovaDataStalaJidla = 2130968592;
			public const int prvniZapnuti = 2130968593;
			public const int uzivatelFtp = 2130968594;
			public const int hesloFtp = 2130968595;
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private String() {
			}
		}
		public class Style {
			// aapt resource value: 0x7f060001
			public const int Theme_ModraAktuality = 2131099649;
			// aapt resource value: 0x7f060000
			public const int Theme_Splash = 2131099648;
			// aapt resource value: 0x7f060002
			public const int tlacitkoBarvaOranz = 2131099650;
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
