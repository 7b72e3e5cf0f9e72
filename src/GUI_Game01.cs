/*
 * Holds the state and assets of one game screen as a Unity MonoBehaviour: the player's money,
 * population and four index levels, building prefabs and their prices, disaster and tutorial
 * flags, GUI styles, icons and window sizes, and references to scene objects. Most fields are
 * public so values can be set in the Inspector, and several are overwritten in Awake. Awake
 * prepares the scene. It looks up named objects, deactivates effects and menus, switches from the
 * main camera to the intro camera and starts the opening music. It then starts the people and
 * traffic coroutines, runs the initial house setup and fills the tip texts.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public partial class GUI_Game01 : MonoBehaviour
{

	public bool StoMostrandoInfo;
	/// <summary>
	/// Tip texts filled in Awake at indices 1 to 12. Awake never assigns index 0.
	/// </summary>
	public Array infoText = new Array();
	
	
	
	
	public GUIStyle messaggiMayor;
	public GUIStyle messaggiMayor_Incazzato;
	public GUIStyle messaggiMayor_Felice;
	public GUIStyle messaggiNews;
	public GameObject Edificio1_DaCostruire;
	public int Evento_Random = 0;
	public bool vaieguarda_bool = true;
	public string tempObj = "";
	public string testoRandom ="";
	public bool EventoCasuale_Attivo;
	public TextAsset[] EventiCasuali;
	public bool movimento_mouse_attivo;
	public int macchinedaCreare = 5 ;
	public int gentedaCreare = 18 ;	
	public int winMessMayor_width = 512 ;
	public int winMessMayor_height = 384 ;
	public GUIStyle GUI_Disastroinesecuzione;
	/// <summary>
	/// Three ascending targets, each double the previous one: 50000, 100000 and 200000.
	/// </summary>
	public int target_Livello1 = 50000;
	public int target_Livello2 = 100000;
	public int target_Livello3 = 200000;
	public GameObject temp_GO;
	public bool PossoEseguireDisastro = true;
	public bool finterremoto_bool = true;
	public GameObject popolazione;
	public bool mybool;
	public string boxOpzioni = "";
	public bool AttivaGenteMacchine_bool = true;
	public GameObject TargetTornado;
	public int abitanti_Livello1 ;
	public int abitanti_Livello2 ;
	public int abitanti_Livello3;
	public float diffN_Abitanti;
	public float impatto_disastro;
	public GameObject PosizioneDopoTutorial;
	public GameObject TargetDopoTutorial;

	
	/// <summary>
	/// Width and height in pixels, 100 by 20 by default.
	/// </summary>
	public Vector2 sizeProgressBar = new Vector2(100,20);

	public GameObject prefab;
	public GameObject torn;

	
	
	public bool DisastroInEsecuzione;
	public float diffN =1 ;
	public string difficolta_partita = "";
	public int Disastro_Random;
	public int disastri_eseguiti;
	public int eventi_eseguiti;
	public int random_Intervallo_disastro;
	public int rangDisastro1;
	public int rangDisastro2;
	public bool InizioPartita_bool = true;
	public bool stogiocando = false;
	public float Timer_DopoTutorial; 
	
	
	
	
	
	
	//Edifici logistic and consesno  per il tutorial
	//STRADA
	//CASE
	//OSPEDALI
	//CF
	//CPUNITS
	//INDUSTRIE
	//LUOGHI DI INTRATTENIMENTO
	//CAMPAGNE DI FORMAZIONE
	//EVENTI SPECIALI
	public Array EdificiTutorial = new Array();
	public int EdificiTutorial_Costruiti;
	
	//BARRA I SUOI CONTENUTI
	
	//soldi utente
	public int soldidisponibili = 500000;
	public int abitanti = 25000;
	//TRAINING
	public int level_training = 130;
	//LOGISTIC
	public int level_logistic = 130;
	//HEALTH
	public int level_health = 130;
	//CONSENSUS
	public int level_consensus = 130;
	
	//GESTIONE TIMER DEL GIOCO
	
	public int tempoDisastri;
	
	public bool developing = true;
	public int caseTutorial = 0;
	
	
	//Testi del tutorial
	public bool xy = true;
	public bool nocostruirebool = true;
	public bool InizioFasiTutorial=false;
	public int InizioFasiTutorial_step = 0;
	public TextAsset[] TestiTutorial;
	//GESTIONE INTERFACCE e POPUP
	
	public bool saltaIntro = false;
	
	public bool stocostruendo = false;
	public bool andato = false;
	public int story;
	public GameObject Inondazione;
	public GameObject PosizioneTornado;
	public GameObject PosizioneTerremoto;
	public GameObject PosizioneFuoco;
	public GameObject PosizioneAcqua;
	public GameObject PosizioneProtCivile;
	public GameObject TargetProtCivile;
	public GameObject PosizioneCase;
	public GameObject TargetCase;
	public GameObject[] PosizioneRelief;
	public GameObject[] TargetRelief;
	public GameObject[] PosizioneFormazione;
	public GameObject[] TargetFormazione;
	public GameObject[] PosizioneEntertainment;
	public GameObject[] PosizioneEntertainment1;
	public GameObject[] TargetEntertainment;
	public GameObject[] TargetEntertainment1;
	public GameObject Traffico_vers1;
	public GUIStyle NewTutorial_sindaco;
	
	
	public GameObject macchina_red;
	public GameObject macchina_gialla;
	public GameObject macchina_blue;
	
	
	
	
	public string testoInfoEdificio = "";
	public bool vediInfoEdificio = false;
	
	public int infoEdificio_w = 200;
	public int infoEdificio_h = 128;
	
	
	
	public string testoWelcome = "";
	
	public Material materialeNew;
	public Material[] NEWmaterials_tipo1;
	public Material[] NEWmaterials_tipo2;
	public Material[] NEWmaterials_tipo3;
	public Material materialeNew2;
	
	public bool creatotantagente = false;
	public bool creatotanta_trrrraffico = false;
	public GameObject ominostandard;
	public GameObject ominostandard_inverso;
	public GameObject ominostandard_tipo2;
	/// <summary>
	/// Both counters start at 1, not 0.
	/// </summary>
	public int ominifatti = 1;
	public int cars_done = 1;
	
	
	
	public GUIStyle guiStyleFore;
	public GUIStyle BottoneCentrato;
	public GUIStyle gui_main;
	public bool visualizzaMessMayor1 = false;
	public GUISkin guiSkin;
	public GUISkin guiSkin_CPM1;
	
	public GUIStyle gui_welcome;
	public GUIStyle gui_box;
	public GUIStyle gui_continue;
	public GUIStyle gui_soloTesto;
	public GUIStyle gui_soloTesto_TUTORIAL;
	public GUIStyle gui_soloTesto_NEWS;
	public GUIStyle gui_soloTesto_GAMEOVER;
	
	public GUIStyle gui_soloTesto_MESSAGGISINDACO;
	public GUIStyle gui_Story;
	
	public GUIStyle gui_bottoneScelto;
	public GUIStyle gui_bottoneScelto_NO;
	
	
	public GUIStyle gui_Max;
	public GUIStyle gui_infoEdificio;
	public GUIStyle gui_building;
	
	
	/// <summary>
	/// Virtual screen height that Awake uses to derive scaledResolutionWidth while keeping the real
	/// aspect ratio.
	/// </summary>
	public float nativeVerticalResolution = 768;
	public System.Object descrizioneoggetto;
	public System.Object eliminobarr;
	public System.Object eliminobarrok;
	public int barriererilevate = 0;
	
	
	public string testo = "";
	public bool puntatoreinmov = true;
	
	/// <summary>
	/// Set once in Awake and not recomputed if the screen size changes later.
	/// </summary>
	public int scaledResolutionWidth ;
																																												
																																												
																																												
	public Texture2D invent;
	public string testocheck = "";
	public System.Object messaggiocheck;
	public System.Object numcheckpoint;
	public GameObject maincameragame;
	public GameObject maincameragame_intro;
	public GameObject radarcamera;
	public Texture2D ICONcsfvm;
	public int tutorial;
	public int tutorialsteps ;
	
	
	
	
	
	public Texture2D ICON_Strade;
	public Texture2D ICON_case;
	public Texture2D ICON_Ospedali;
	public Texture2D ICON_CentriFormazione;
	public Texture2D ICON_UnitaProtezCivile;
	public Texture2D ICON_Industrie;
	public Texture2D ICON_Intrattenimento;
	public Texture2D ICON_EventiSpeciali;
	public Texture2D ICON_CampagneDiFormazione;
	
	public Texture2D ICON_BUILD_case_Livello1;
	public Texture2D ICON_BUILD_case_Livello2;
	public Texture2D ICON_BUILD_case_Livello3;
	public Texture2D ICON_BUILD_unitaProtCiv_Livello1;
	public Texture2D ICON_BUILD_unitaProtCiv_Livello2;
	public Texture2D ICON_BUILD_unitaProtCiv_Livello3;
	public Texture2D ICON_BUILD_soccorso_Livello1;
	public Texture2D ICON_BUILD_soccorso_Livello2;
	public Texture2D ICON_BUILD_soccorso_Livello3;
	public Texture2D ICON_BUILD_CampagneFormazione_Livello1;
	public Texture2D ICON_BUILD_CampagneFormazione_Livello2;
	public Texture2D ICON_BUILD_CampagneFormazione_Livello3;
	public Texture2D ICON_BUILD_CentriFormazione_Livello1;
	public Texture2D ICON_BUILD_CentriFormazione_Livello2;
	public Texture2D ICON_BUILD_CentriFormazione_Livello3;
	public Texture2D ICON_BUILD_Produzione_Livello1;
	public Texture2D ICON_BUILD_Produzione_Livello2;
	public Texture2D ICON_BUILD_Produzione_Livello3;
	public Texture2D ICON_BUILD_EventiSpeciali_Livello1;
	public Texture2D ICON_BUILD_EventiSpeciali_Livello2;
	public Texture2D ICON_BUILD_EventiSpeciali_Livello3;
	public Texture2D ICON_BUILD_Intrattenimento_Livello1;
	public Texture2D ICON_BUILD_Intrattenimento_Livello2;
	public Texture2D ICON_BUILD_Intrattenimento_Livello3;
	public Texture2D ICONStrada01;
	public Texture2D ICONStrada02curve;
	//PER LE OPZIONI DI COSTRUZIONE DELLE CASE
	public bool opzioniDiCostruzione = true;
	public string TipidiCasaInCostruzione = "";
	public string TipidiStradaInCostruzione = "";
	/// <summary>
	/// Start at 1, while TotEdificiCostruiti starts at 0.
	/// </summary>
	public int TotCaseCostruite = 1;
	public int TotEdificiCostruiti ;
	public int TotStradeCostruite = 1;
	public bool PossoCostruire;
	public bool primastrada = true;
	
	public Texture2D LogoGAME;
	
	
	//Variabili per la progress bar
	
	public int lunghez_BarraWindows = Screen.width - 50;
	public int altezza_BarraWindows = 150;
	public int altezza_BarraTutorial = 300;
	public float MyFB_timer = 120;
	public bool inizioGiocare = false;
	public Texture2D ICON_Terremoto;
	public Texture2D ICON_Tornado;
	public Texture2D ICON_fuoco;
	public Texture2D ICON_rain;
	public bool effetto_terremoto = false;
	public bool inizioDopoTutorial = false;
	public float shakeAmount = 0.9f; // amplitude of the shake. A larger value shakes the camera harder.
	public float decreaseFactor = 0.4f;
	public float shake = 4;
	/// <summary>
	/// Private and not serialized; it is filled in Awake from the object named "Main Camera" while
	/// that object is still active.
	/// </summary>
	Transform Camera_Transform;
	public float ShakeY = 7;
	public float ShakeYSpeed = 1.8f;
	
	/// <summary>
	/// Price for each of three levels, rising with the level; the civil protection units below
	/// follow the same pattern with a steeper third step.
	/// </summary>
	public int prezzo_casa_livello1 = 250000;
	public int prezzo_casa_livello2 = 400000;
	public int prezzo_casa_livello3 = 600000;
	
	public int prezzo_CPUnits_livello1 = 250000;
	public int prezzo_CPUnits_livello2 = 400000;
	public int prezzo_CPUnits_livello3 = 900000;
	
	public float barDisplay = 0; 			// current progress
	public Vector2 pos = new Vector2(20,40);		// the progress bar position on screen
	public Texture2D progressBarEmpty;	
	public Texture2D progressBarFull;			// the 100% progress bar texture
	public Texture2D progressBarFull_rossa;
	public Texture2D progressBarFull_gialla;
	
	public Texture2D ICON_Indexes_Soldi;
	public Texture2D ICON_Indexes_Abitanti;
	public Texture2D ICON_Indexes_salute;
	public Texture2D ICON_Indexes_formazione;
	public Texture2D ICON_Indexes_consenso;
	public Texture2D ICON_Indexes_risorselogistiche;
	public Texture2D ICON_Indexes_Timer;
	/// <summary>
	/// Shared public field that Awake uses as its loop counter, so it still holds 4 after Awake
	/// finishes.
	/// </summary>
	public int i;
	
	
	public string testoConsole ="";
	
	
	

	
	public int BPT1_index ;
	/// <summary>
	/// The building groups are declared both as arrays, which have their own index fields, and as
	/// single objects; the single Soccorso, CentriFormazione and Intrattieni types 2 and 3 are
	/// replaced in Awake by named scene lookups.
	/// </summary>
	public GameObject[] BUILD_ProteCivile_Tipo1;
	
	public int BPT2_index ;
	public GameObject[]  BUILD_ProteCivile_Tipo2;
	
	public int BPT3_index ;
	public GameObject[] BUILD_ProteCivile_Tipo3;
	
	
	//variabili per il soccorso
	public int BST1_index ;
	public GameObject[] BUILD_Soccorso_Tipo1;
	public int BST2_index ;
	public GameObject BUILD_Soccorso_Tipo2;
	public int BST3_index ;
	public GameObject BUILD_Soccorso_Tipo3;
	//variabili per le campagne di formazione
	public GameObject BUILD_CampagneForm_Tipo1; //1 solo perche le altre sono a consumo
	public GameObject BUILD_CampagneForm_Tipo2;
	public GameObject BUILD_CampagneForm_Tipo3;
	
	
	public int BCT1_index ;
	public GameObject BUILD_CentriFormazione_Tipo1;
	public int BCT2_index ;
	public GameObject BUILD_CentriFormazione_Tipo2;
	public int BCT3_index ;
	public GameObject BUILD_CentriFormazione_Tipo3;
	
	/// <summary>
	/// Awake replaces these three arrays with new nine-slot arrays, so anything assigned to them in
	/// the Inspector is discarded.
	/// </summary>
	public GameObject[] BUILD_Produzione_Tipo1;
	public GameObject[] BUILD_Produzione_Tipo2;
	public GameObject[] BUILD_Produzione_Tipo3;
	//variabili per eventi speciali
	public GameObject BUILD_EventiSpeciali_Tipo1; //1 solo perche le altre sono a consumo
	public GameObject BUILD_EventiSpeciali_Tipo2;
	public GameObject BUILD_EventiSpeciali_Tipo3;
	//variabili per gli intratteniementi cittadini
	public int BIT1_index ;
	public GameObject[] BUILD_Intrattieni_Tipo1;
	public int BIT2_index ;
	public GameObject BUILD_Intrattieni_Tipo2;
	public int BIT3_index ;
	public GameObject BUILD_Intrattieni_Tipo3;
	
	
	
	
	
	
	public float minutes;
	
	public float seconds;
	public int CaseInCostruzione;
	
	
	public Font myFont;
	
	public GameObject tornadoGO;
	public GameObject fuocoGO;
	public GameObject macchina;
	
	public int CentriProdu_Costruiti_tipo1;
	public int CentriProdu_Costruiti_tipo2;
	public int CentriProdu_Costruiti_tipo3;
	public Texture2D News_Img1;
	public Texture2D News_Img2;
	public Texture2D News_Img3;
	public Texture2D News_Img4;
	public Texture2D News_Img5;
	public Texture2D News_Img6;
	public Texture2D News_Img7;
	public int widthNews = 256;
	public int heightNews = 384;
	
	//PER LE SCELTE DI COSTRUZIONI SONO USATE IN DUE PUNTI DIVERSPI
	public int tabulazioneIconeCostruzione = 64;
	public bool terremotoplay = true;
	public bool cambiaterremoto_BOOLEAN;
	public bool giocofinito;
	public TextAsset news1_txt;
	public TextAsset news2_txt;
	public TextAsset news3_txt;
	public TextAsset news5_txt;
	
	public bool mostraNews = true;
	public int mostraNews_numero = 0;
	public GameObject Edificio2_Clonato;
	public bool avviacostruzione;
	
	public string desc_livello1 = "";
	public string desc_livello2 = "";
	public string desc_livello3 = "";
	public int prezzoLivello1;
	public int prezzoLivello2;
	public int prezzoLivello3;
	
	
	public bool infobox;
	public bool warningbox;
	public bool warningbox_visto;
	public bool warning_disastro;
	
	public string testo_warning;
	public string warning_case;
	public bool infobox_nosoldi;
	public Texture2D ICON_infobox;
	public Texture2D ICON_warning;
												 
	public int infobox_width = 400;
	public int infobox_height = 150;

	public string infobox_text = "Prova testo info box";
	public string Tipidi_Edificio_InCostruzione = "";
	public float costoEdificio;
	public float aumentoAbitanti;
	public float gapTraining;
	public float gapLogistic;
	public float gapSalutePopolazione;
	public float gapConsenso;
	public GameObject cameraGO;
	public bool hocambiato;



	
	
	public bool randomNews;
	public bool intro_fase1 = true;
	public bool intro_fase2;
	public bool intro_fase3;
	public bool intro_fase4;
	
	public bool intro_fase1_pos;
	public bool intro_fase2_pos;
	public bool intro_fase3_pos;
	public bool intro_fase4_pos;
	
	public Texture2D ICON_gameover;
	public Texture2D ICON_leveldone;
	public Texture2D ICON_retry;
	
	public bool pannello_indici = true;
	public bool livellosuperato;
	public bool intro = true;
	public bool disegnaMenu = false;
	
	
	
	
	public bool GUI_Principale;
	
	public GameObject MenuGO;
	
	public Texture2D ICON_FrecciaTutorial;
	
	public string profile_mynickname = "";
	public string profile_city = "";
	public string profile_email = "";
	
	//Finestra tutorial posizione e size
	public int winTutorial_width =400;
	public int winTutorial_heigh = 550;
	
	public int winTutorial_inizio_titolo;
	public int winTutorial_inizio_body;
	
	public GameObject Video1_GO;
	public bool animazioni_senzavideo = true;
	
	
	public GameObject CaseBruciate1;
	public GameObject CaseTerremotate1;
	
	public int inizioIconeDisastro_y = 200;
	public GameObject Storm_GO;
	public Material EffettoStorm_material;
	public Material CieloSereno_material;
	public int bottonew=256;
	public int bottoneh=64;
	public int tabulazioneWidth_testo_inpiu = 80;
	public Material Tramonto_material;
	
	
	/// <summary>
	/// Runs before any Start call. The order of steps matters because GameObject.Find only returns
	/// active objects. Every lookup of an object that is later switched off happens before that
	/// object is deactivated, and the found reference is kept in a field.
	/// </summary>
	public void Awake ()
	{
		// A reference left unassigned in the Inspector makes this line throw, which stops the rest
		// of Awake from running; the same holds for MenuGO, CaseTerremotate1 and Storm_GO further
		// down, which are never looked up by name.
		Inondazione.active = false;
		// Nine slots per type, but only slots 0 to 2 are filled by the loop below; the others stay
		// null.
		BUILD_Produzione_Tipo1 = new GameObject[9];
		BUILD_Produzione_Tipo2 = new GameObject[9];
		BUILD_Produzione_Tipo3 = new GameObject[9];
		Font myFont = (Font)Resources.Load("Fonts/calibri", typeof(Font));
		gui_bottoneScelto = new GUIStyle();
		gui_bottoneScelto_NO = new GUIStyle();
		// The two button styles come from different skins, so the chosen style and the not-chosen
		// style can look different; both guiSkin and guiSkin_CPM1 must be assigned before Awake.
		gui_bottoneScelto = guiSkin_CPM1.GetStyle("Button");
		gui_bottoneScelto_NO = guiSkin.GetStyle("Button");
		guiStyleFore = guiSkin.GetStyle("Box");
		// Sets the font size of the Box style taken from guiSkin to 18.
		guiStyleFore.fontSize = 18;
		BottoneCentrato = guiSkin_CPM1.GetStyle("Box");
		puntatoreinmov = true;
		// The float field forces floating-point division before the cast. For example, a 1920 by
		// 1080 screen gives 768 / 1080 * 1920 = 1365.33, which is stored as 1365.
		scaledResolutionWidth = (int)(nativeVerticalResolution / Screen.height * Screen.width);
		// These fields are typed System.Object, so they hold a boxed bool and a boxed int rather
		// than typed values.
		messaggiocheck = false;
		testocheck = "Checkpoint reached ! All lifes and tries restored to full! GOOD PLAY!";
		numcheckpoint = 0;
		barriererilevate = 0;
		print("GUI Marlo Inizio");	
		// Runs while "Main Camera" is still active; the camera is switched off further down, and a
		// later Find with this name would return null.
		Camera_Transform = (Transform)GameObject.Find("Main Camera").GetComponent(typeof(Transform)) ;
		cameraGO = GameObject.Find("Main Camera");
		print("training: "+level_training+" - salute: "+level_health+" - consenso: "+level_consensus+" - logistiche: "+level_logistic);
		
		
		
		
		
		// Each lookup goes by exact object name; an object that is absent or inactive leaves the
		// field null.
		BUILD_Soccorso_Tipo2 = GameObject.Find("BUILD_Soccorso_Tipo2");
		BUILD_Soccorso_Tipo3 = GameObject.Find("BUILD_Soccorso_Tipo3");
		BUILD_CentriFormazione_Tipo1 = GameObject.Find("BUILD_CentriFormazione_Tipo1");
		BUILD_CentriFormazione_Tipo2 = GameObject.Find("BUILD_CentriFormazione_Tipo2");
		BUILD_CentriFormazione_Tipo3 = GameObject.Find("BUILD_CentriFormazione_Tipo3");
		BUILD_Produzione_Tipo1[1] = GameObject.Find("BUILD_Produzione_Tipo1_01");
		// The counter runs from 1 to 3 and fills array slots 0 to 2. For example, when i is 1,
		// slot 0 of each type receives the object named with the suffix "_01".
		for (i = 1; i < 4; i++)
		{
			BUILD_Produzione_Tipo1[i - 1] = GameObject.Find("BUILD_Produzione_Tipo1_0" + i);
			BUILD_Produzione_Tipo2[i - 1] = GameObject.Find("BUILD_Produzione_Tipo2_0" + i);
			BUILD_Produzione_Tipo3[i - 1] = GameObject.Find("BUILD_Produzione_Tipo3_0" + i);
		}
		
		BUILD_Intrattieni_Tipo2 = GameObject.Find("BUILD_Intrattieni_Tipo2");
		BUILD_Intrattieni_Tipo3 = GameObject.Find("BUILD_Intrattieni_Tipo3");
		// The tornado and fire objects are looked up first and only then deactivated, so the
		// fields keep their references after Find can no longer see them.
		tornadoGO = GameObject.Find("TornadoGO");
		tornadoGO.active = false;
		fuocoGO = GameObject.Find("fuocoGO");
		fuocoGO.active = false;
		maincameragame = GameObject.Find("Main Camera");
		maincameragame_intro = GameObject.Find("Main Camera2");
		// Both cameras are found before either one is toggled, which leaves the intro camera as
		// the only active one of the pair when the scene starts.
		maincameragame.active = false;
		maincameragame_intro.active = true;
		// Uses the legacy audio shortcut on the object named "MusicaInizio"; the music starts as
		// soon as Awake reaches this line.
		GameObject.Find("MusicaInizio").audio.Play();
		tutorialsteps = 4;
		MenuGO.active = false;
		// Looked up before being deactivated, like the tornado and fire objects, so the video
		// object can be switched back on later through this field.
		Video1_GO = GameObject.Find("VideoCPModel1");
		Video1_GO.active = false;
		CaseBruciate1 = GameObject.Find("CaseBruciate1");
		CaseBruciate1.active = false;
		CaseTerremotate1.active = false;
		Storm_GO.active = false;
		InizioFasiTutorial = false;
		// Starts with the clear-sky skybox; the storm and sunset materials are kept in fields so
		// they can be swapped in later.
		RenderSettings.skybox = CieloSereno_material ;
		// Each coroutine starts only when its flag is still false. StartCoroutine runs the
		// coroutine at once up to its first yield, before Awake continues.
		if (!creatotantagente)
			StartCoroutine(creatantagente());
		if (!creatotanta_trrrraffico)
			StartCoroutine(creotantotraddico());
		// Called after both coroutines have started.
		CostruzioniCaseINIZIO();
		//PER LE INFO POP UP
		infoText[1] = "Hey Mayor! To be resilient building is not enough, you have to assure a good level of education in your town, thus the citizens will understand better the information in case of disaster ";
		infoText[2] = "Hey mayor! Disasters can occur, increase your civil protection infrastructure level!!";
		infoText[3] = "Hey mayor, your city needs ADAPTATION.\nThe process of adjustment in natural or human systems in response to actual or expected climatic stimuli or their effects, which moderate harm or exploit beneficial opportunities.";
		infoText[4] = "Hey mayor! Increase your disaster risk management. \nThe systematic process of using operational skills and capacities to implement strategies, in order to lessen the adverse impacts of hazards and the possibility of disaster. ";
		infoText[5] = "Hey Mayor! Implement strategies for disaster risk reduction. \nThe concept and practice of reducing disaster risk through systematic efforts to analyse and manage the causal factors of disasters and lessened vulnerability of people and property,  you can improve the level of your infrastructures and build new houses more secure!";
		infoText[6] = "Hey Mayor! Take into account the level of health of your citizens and realize appropriate infrastructures!!\n";
		infoText[7] = "Hey Mayor! Take your VULNERABILITY under control !!\nVulnerability is the degree to which a someone or something is susceptible to, or unable to cope with, a hazard. Vulnerability is a function of the character, magnitude, and rate of hazards to which a system is exposed, its sensitivity, and its adaptive capacity. ";
		infoText[8] = "Hey mayor! Do not forget that people need to like you! Take the level of consensus under control\n";
		infoText[9] = "Hey mayor! Your citizens need to FEEL HAPPY !\nTake into account the opportunity to create Entertainment centres, your consensus will increase!";
		infoText[10] = "Hey mayor!  A disaster can occur! Your can fasten the recovery.\nThe restoration and improvement where appropriate, of facilities, livelihoods and living conditions of disaster-affected communities, including efforts to reduce disaster risk factors.";
		infoText[11] = "Hey Mayor! A resilient city is prepared to absorb and recover from any shock or stress while maintaining its essential functions, structures, and identity as well as adapting and thriving in the face of continual change. Building resilience requires identifying and assessing hazard risks, reducing vulnerability and exposure, and lastly, increasing resistance, adaptive capacity, and emergency preparedness.";
		infoText[12] = "Hey Mayor! You need to be REFLECTIVE.\nReflectivity is The ability to continuously change and evolve in the face of inherent and increasing uncertainty rather than seeking permanent solutions based on the status quo."
;
	}
}
