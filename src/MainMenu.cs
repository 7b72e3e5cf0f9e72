using UnityEngine;
using System;

[System.Serializable()]
public class MainMenu : MonoBehaviour {
	
	public int scaledResolutionWidth;
	public float nativeVerticalResolution = 768.0F;
	
	public GUISkin guiSkin;
	
	public bool vediMenu;
	public bool vedihelp;
	public bool messaggiovisto;
	
	// finestra principale del gioco
	public int mywindw;
	public int mywindh;



	// immagini campi di gioco disponibili
	public Texture2D logopatch;
	public Texture2D logocsfvm;
	public Texture2D sce1_mont;
	public Texture2D sce2_pian;
	public Texture2D sce3_mare;
	
	

	
	
	

	public TextAsset messaggioOBJ;
	public TextAsset messaggioCOM;
	
	public bool menuinizio = true;
	
	// riferimento all'oggetto principale
	public GameObject MainGUI_GO;
	public bool menu_durante_gioco = false;

	// scelte dell'avvio del gioco
	public bool scelta_difficolta = false;
	public bool scelta_nickname_citta = false;
	public bool scelta_conferma = false;
	public bool iniza_intro_video = false;
	public bool scelta_scenario = false;
	
	// dati per descrivere le difficoltà di gioco
	public TextAsset desc_1easy;
	public TextAsset desc_2medium;
	public TextAsset desc_3hard;
	
	public string titolowindow = string.Empty;
	
	// per nascondere e visualizzare le parti del menu
	public GUIStyle gui_soloTesto;
	public GUIStyle gui_continue;
	
	// dati del profilo dell'utente
	public string profile_mynickname = string.Empty;
	public string profile_city = string.Empty;
	public string profile_email = string.Empty;
	
	// per controllare se è la prima volta che lanchiamo il video introduttivo
	public bool videoIntroCaricaDati;
	
	
	// dimensioni usate nella descrizione dei capi di gioco tra cui scegliere
	public int anteprimaScenario_wi = 256;
	public int anteprimaScenario_he = 256;
	public int dist_anteprimaScenario = 25;
	
	public int antepr_scenario_desc_wi = 200;
	public int antepr_scenario_desc_he = 50;
	
	// dimensioni dell'HELP che appare durante il gioco
	public int winHelp_width = 800;
	public int winHelp_height = 600;
	

	
	// stile dei bottoni dei livelli di difficoltà e dello scenario
	public GUIStyle gui_bottoneScelta_1;
	public GUIStyle gui_bottoneScelta_2;
	public GUIStyle gui_bottoneScelta_3;
	
	public GUIStyle gui_sceltaScenario;
	
	public int altezz_bottoni;
	public int bottonw = 256;
	public int bottonw2 = 256 - 50;
	public int bottonh = 64;
	public int bottonh2 = 64 - 5;
	
	/// <summary>
	/// Runs before any OnGUI pass, so the styles copied from GUI_Game01 are in place for the first
	/// draw.
	/// </summary>
	public virtual void Awake()
	{
		mywindw = 400;
		mywindh = 550;
		
		vediMenu = false;
		vedihelp = false;
		messaggiovisto = false;
	
		// This overwrites the 768 initializer, so layout always uses the actual screen size
		// captured here.
		this.nativeVerticalResolution = Screen.height;		
		this.scaledResolutionWidth = Screen.width;
		
		// mi prendo l'oggetto che contiene le routine principali di gioco
		this.MainGUI_GO = GameObject.Find("GUI");
		// Needs a GameObject named "GUI" carrying a GUI_Game01 component, or Awake throws.
		this.gui_soloTesto = (this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).gui_soloTesto;
		
		this.gui_continue = (this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).gui_continue;
	}

	public virtual void OnGUI()
	{
		
		GUI.skin = this.guiSkin;
		
		
		// visualizzo il MENU con le opzioni del gioco
		if ( this.vediMenu )
			this.DisegnaMenu();
		// visualizzo l'aiuto
		else if ( this.vedihelp )
			this.DisegnaHelp();
		
		// verifico se il capo di gioco e' stato scelto, avvio il video introduttivo
		if( this.scelta_scenario )
		{
			// scelta_scenario is a one-shot request set by START!; it is cleared here and turned
			// into the persistent intro flag.
			this.iniza_intro_video = true;
			this.scelta_scenario = false;
		}
		
		// avvio l'intro relativo allo scenario scelto
		if( this.iniza_intro_video )
		{
			
			// dimensioni relative al bottoni nella window della scelta dello scenario
			this.bottonw = 300;
			this.bottonh = 60;
			
			// OnGUI runs several times per frame, so this flag makes the profile hand-off and the
			// video start happen once.
			if( !videoIntroCaricaDati )
			{
				// passo i dai del profilo verso il GUI principale (in realta alla fine faccio andare il video introduttivo)
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).profile_mynickname = profile_mynickname;
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).profile_city = profile_city;
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).profile_email = profile_email;
				
				
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).AvviaVideo_1(false);
				
				videoIntroCaricaDati = true;
				
				// Needs a GameObject named "MusicaInizio" with an AudioSource.
				GameObject.Find("MusicaInizio").audio.Stop();
			}
			
		}
		
	}

	public virtual void DisegnaMenu()
	{
		Rect dimwindow;
		
		// Centres the window, e.g. a 1024x768 screen with a 400x550 window gives x = 512-200 = 312
		// and y = 384-275 = 109.
		dimwindow = new Rect(	scaledResolutionWidth / 2 - this.mywindw / 2 , 
									nativeVerticalResolution / 2 - this.mywindh / 2, 
									this.mywindw, this.mywindh );
		
		// Window IDs must differ between windows; the help window uses 20.
		dimwindow = GUI.Window (19, dimwindow, this.FinestraMenu, this.titolowindow);
	}
	
	public virtual void FinestraMenu(int windowID)
	{
		string messaggioErr;
		int distanzaY;
		distanzaY = 60;
		int distanzaY2;
		distanzaY2 = 40;
		
		int altreopzioni_y;
		
		// modifcio valori (vedi sotto)
		bottonw = 256;
		bottonh = 64;
		
		int bottonw_Scelta;
		bottonw_Scelta = bottonw;
		
		int altezza_delle_opzioni;
		altezza_delle_opzioni = 230;
		
		
		// titolo iniziale
		if (!this.scelta_difficolta && !this.scelta_nickname_citta )
			GUI.Label(new Rect(this.mywindw / 2 - 100, 20, 200, 200), this.logopatch);
		
		
		// MENU INIZIALE
		if ( this.menuinizio )
		{
			altreopzioni_y = 0;
			
			// mostro il pulsante per iniziare
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "NEW GAME", this.gui_continue ) )
			{
				
				// Requires an AudioSource on this object.
				this.audio.Play();
				
				this.menuinizio = false;	
				this.scelta_difficolta = true;
			}
			altreopzioni_y++;
			
			// mostro il pulsante per leggere l' help
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "HELP", this.gui_continue ) )
			{
				
				this.audio.Play();
				
				this.vedihelp = true;
				this.vediMenu = false;
			}
			altreopzioni_y++;
			
			
			// mostro il pulsante per uscire
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "QUIT", this.gui_continue ) )
			{
				
				this.audio.Play();
				
				this.vediMenu = false;
				// A web player cannot quit, so it opens a page instead.
				if ( Application.isWebPlayer )
					Application.OpenURL("http://www.studio-site.example/");
				else
					Application.Quit();
			}
			
		}
		
		// MENU DURANTE IL GIOCO
		if ( this.menu_durante_gioco )
		{
			altreopzioni_y = 0;
			
			
			// mostro il pulsante per rifare il livello da zero
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "RESTART LEVEL", this.gui_continue ) )
			{
				this.vediMenu = false;
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).Esegui_Restart();
			}
			altreopzioni_y++;
			
			// mostro il pulsante per leggere l' help
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "HELP", this.gui_continue ) )
			{
				this.vedihelp = true;
				this.vediMenu = false;
			}
			altreopzioni_y++;
			
			
			// mostro il pulsante per tornare al gioco	
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "CONTINUE", this.gui_continue ) )
			{
				this.vediMenu = false;
				this.vedihelp = false;
			}
			altreopzioni_y++;
			
			// mostro il pulsante per uscire
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw, bottonh), "MAIN MENU", this.gui_continue ) )
			{
				// Reloads the first scene, which discards the current game state.
				Application.LoadLevel(0);
			}	
			
		}
		
		// livello di difficoltà
		if ( this.scelta_difficolta )
		{
			// quanto in alto ?
			altezza_delle_opzioni = 80;
			
			altreopzioni_y = 0;
			
			int disegna_distanzaY;
			disegna_distanzaY = 15;
			
			int disegna_distanzaY2;
			disegna_distanzaY2 = 50;
			
			// quanto sono larghe le descrizioni di difficoltà
			int wi_Desc_difficolta;
			wi_Desc_difficolta = 350;
			
			
			// livello facile
			if(	GUI.Button( new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, 
								bottonw_Scelta, this.bottonh), "EASY", this.gui_bottoneScelta_1 ) )
			{
				this.audio.Play();
				
				( this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).difficolta_partita = "easy";
				this.scelta_difficolta = false;
				this.scelta_nickname_citta = true;
			}
			altreopzioni_y++;
			
			// descrizione livello facile
			GUI.Label( new Rect(this.mywindw / 2 - wi_Desc_difficolta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y - disegna_distanzaY + 20, 
													wi_Desc_difficolta, this.bottonh + disegna_distanzaY2 ),	
				this.desc_1easy.text );
			
			altreopzioni_y++;
			
			
			
			// livello difficile
			if(	GUI.Button( new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw_Scelta, bottonh), 
						"MEDIUM", this.gui_bottoneScelta_2 ) )
			{
				this.audio.Play();
				
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).difficolta_partita = "medium";
				this.scelta_difficolta = false;
				this.scelta_nickname_citta = true;
			}
			altreopzioni_y++;
			
			
			// descrizione livello difficile
			GUI.Label( new Rect(this.mywindw / 2 - wi_Desc_difficolta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y - disegna_distanzaY + 20,
					wi_Desc_difficolta, this.bottonh + disegna_distanzaY2 ),	
				this.desc_2medium.text );
			
			altreopzioni_y++;
			
			
			
			// livello difficilissimo
			if(	GUI.Button( new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y, bottonw_Scelta, bottonh), 
						"HARD", this.gui_bottoneScelta_3 ) )
			{
				this.audio.Play();
				
				(this.MainGUI_GO.GetComponent("GUI_Game01") as GUI_Game01).difficolta_partita = "hard";
				this.scelta_difficolta = false;
				this.scelta_nickname_citta = true;
			}
			altreopzioni_y++;
			
			
			// descrizione livello difficilissimo
			GUI.Label( new Rect(this.mywindw / 2 - wi_Desc_difficolta / 2, altezza_delle_opzioni + distanzaY * altreopzioni_y - disegna_distanzaY + 20,
					wi_Desc_difficolta, this.bottonh + disegna_distanzaY2 ),	
				this.desc_3hard.text );
			
			altreopzioni_y++;
			
			
			// per tornare indietro
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw2 / 2 - 80, altezza_delle_opzioni + distanzaY * altreopzioni_y - 10 + 20, this.bottonw2, this.bottonh2), "BACK", this.gui_continue ) )
			{
				this.audio.Play();
				
				this.scelta_difficolta = false;
				this.menuinizio = true;
			}
			
			// Row 6 gives 80+360-10+20 = 450; the nickname and confirm screens reuse this value
			// for their button row, so it is set only by passing through this screen.
			altezz_bottoni = altezza_delle_opzioni + distanzaY * altreopzioni_y - 10 + 20;
			
		}
		
		// scelta del nickname e della città
		if ( this.scelta_nickname_citta )
		{
			// quanto in alto ?
			altezza_delle_opzioni = 80;
			
			altreopzioni_y = 0;
			

			// distanza tra i campi NICKNAME e CITTA
			distanzaY2 = 50;
				
				
			// Nickname
			GUI.Label(	 new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY2 * altreopzioni_y, 
								bottonw_Scelta, this.bottonh), "Enter your nickname:", this.gui_soloTesto );
			altreopzioni_y++;
			
			// TextField caps input at 50 characters.
			this.profile_mynickname = GUI.TextField(new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY2 * altreopzioni_y - 30, 
								bottonw_Scelta, this.bottonh), this.profile_mynickname, 50 );
			altreopzioni_y++;
			
			
			// Città
			GUI.Label(	 new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY2 * altreopzioni_y, 
								bottonw_Scelta, this.bottonh), "Enter the name of your city:", this.gui_soloTesto );
			altreopzioni_y++;
			
			this.profile_city = GUI.TextField(new Rect(this.mywindw / 2 - bottonw_Scelta / 2, altezza_delle_opzioni + distanzaY2 * altreopzioni_y - 30, 
								bottonw_Scelta, this.bottonh), this.profile_city, 50 );
			
			altreopzioni_y++;
			

			
			// elenco di eventuali errori
			altreopzioni_y++;
			
			int scostamenti_in_alto;
			scostamenti_in_alto = 50;
			// Both fields need at least 4 characters before CONTINUE is offered.
			if ( this.profile_mynickname.Length < 4 || this.profile_city.Length < 4)
			{
				messaggioErr = string.Empty;
				
				if ( this.profile_mynickname.Length < 4 )
					messaggioErr += "Nickname is not valid ! It must be at least 4 characters! ";
				
				if ( this.profile_city.Length < 4 )
					messaggioErr += "City name is not valid ! It must be at least 4 characters! ";
				
			}
			else
				messaggioErr = string.Empty;

			// visualizzo il messaggio di errore (se ne ce sono)
			if ( messaggioErr.Length > 0 )
				GUI.Label(	 new Rect(this.mywindw / 2 - bottonw_Scelta / 2 - 50, altezza_delle_opzioni + distanzaY2 * altreopzioni_y + scostamenti_in_alto, 
								bottonw_Scelta + 100, 400), messaggioErr, this.gui_soloTesto );
			else
			// pulsante per continuare
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw2 / 2 + 80, this.altezz_bottoni, this.bottonw2, this.bottonh2), "CONTINUE", this.gui_continue ) )
			{
				this.audio.Play();
				
				this.scelta_nickname_citta = false;
				this.scelta_conferma = true;
			}
			
			altreopzioni_y++;
			
			// pulsante per tornare indietro
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw2 / 2 - 80, this.altezz_bottoni, this.bottonw2, this.bottonh2), "BACK", this.gui_continue ) )
			{
				this.audio.Play();
				
				this.scelta_difficolta = true;
				this.scelta_nickname_citta = false;
			}

		}
		
		// conferma nickname e citta
		if ( this.scelta_conferma )
		{
			altreopzioni_y = 0;
			
			string messaggioConferma;
			messaggioConferma = string.Empty;
			
			// quanto in alto ?
			int scostamentoy;
			scostamentoy = 200;
			
			
			
			// messaggio
			messaggioConferma = "Hi <b>" + this.profile_mynickname + "</b> !\n\n" +
				"Your city <b>" + this.profile_city + "</b> is ready to upgrade to become a Capital!\n\n";
			
			// aggiusto per il messaggio
			this.gui_soloTesto.wordWrap = true;
			
			// altezza_delle_opzioni is still 230 on this screen and row 0 uses distanzaY2 = 40, so
			// the text starts at y 230.
			GUI.Label(	 new Rect(30, altezza_delle_opzioni + distanzaY2 * altreopzioni_y, 
								330, this.bottonh + scostamentoy), messaggioConferma, this.gui_soloTesto );
			
			altreopzioni_y++;
			
			// pulsante per tornare indietro
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw2 / 2 - 80, this.altezz_bottoni, this.bottonw2, this.bottonh2), "BACK", this.gui_continue ) )
			{
				this.audio.Play();
				
				this.scelta_conferma = false;
				this.scelta_nickname_citta = true;
			}
			altreopzioni_y++;
			
			
			// pulsante per continuare
			if ( GUI.Button( new Rect(this.mywindw / 2 - bottonw2 / 2 + 80, this.altezz_bottoni, this.bottonw2, this.bottonh2), "START!", this.gui_continue ) )
			{
				this.audio.Play();
				
				this.scelta_conferma = false;
				
				// mostro la window per la scelta dello scenario
				this.scelta_scenario = true;
				this.vediMenu = false;
			}
			
		}
		
		// DISEGNO IL REGISTRO DELLA CAPITALE DI GIOCO
		if ( this.menuinizio )
			GUI.Label(new Rect(this.mywindw / 2 - 65, 460, 150, 72), this.logocsfvm);
		
	}
	
	public virtual void DisegnaHelp()
	{
		Rect dimwindow;
		
		// The offsets 400 and 300 are half of 800x600, so the window is centred only while
		// winHelp_width and winHelp_height keep those values.
		dimwindow = new Rect(	scaledResolutionWidth / 2 - 400 ,
									nativeVerticalResolution / 2 - 300, 
									this.winHelp_width, this.winHelp_height );
		
		dimwindow = GUI.Window (20, dimwindow, this.FinestraHelp, string.Empty);
		
		
		// FERMO IL GIOCO
		this.stopctrl(true);
		
		messaggiovisto = true;
	}
	
	public virtual void FinestraHelp(int windowID)
	{
		
		int y_cornice;
		y_cornice = 0;
		
		int distanzaY;
		distanzaY = 30;

		int wi_bottoni;
		wi_bottoni = 200;
		
		int altezza_bottoni;
		altezza_bottoni = 30;
		
		string storiadistoria = string.Empty;
		string storiadistoria2 = string.Empty;
		
		// Layout: OBJECTIVES box at 50, its text at 90, CONTROLS box at 90+30+160 = 280, and its
		// text at 320.
		y_cornice = 50;
		
		// messaggio codici
		storiadistoria = this.messaggioOBJ.text;
		storiadistoria2 = this.messaggioCOM.text;
		
		GUI.Box( new Rect(275, y_cornice, 250, distanzaY), 
				"OBJECTIVES" );
		y_cornice = y_cornice + distanzaY + 10;
		

		GUI.Label( new Rect(40, y_cornice, 700, 200), 
				storiadistoria );
		
		y_cornice = y_cornice + distanzaY + 160;
		
		GUI.Box( new Rect(275, y_cornice, 250, distanzaY), 
				"CONTROLS" );
		y_cornice = y_cornice + distanzaY + 10;
		
		GUI.Label( new Rect(40, y_cornice, 700, 150), 
				storiadistoria2 );			
				
		
		if( GUI.Button( new Rect( 400 - wi_bottoni / 2, 
								winHelp_height - altezza_bottoni - 50, this.bottonw2, this.bottonh2), "BACK", this.gui_continue ) )
		{
			vedihelp = false;
			vediMenu = true;
		}
	}
	
	public virtual void stopctrl( bool vedi )
	{
	}
	
	public static bool VerifyEmailAddress(string address)
	{
		string[] parts = null;
		string[] domainParts = null;
		if ( address.Split("@"[0]).Length == 2 )
		{
			parts = address.Split("@"[0]);
			
			if ( parts[1].Split("."[0]).Length >= 2 )
			{
				domainParts = parts[1].Split("."[0]);
				if (domainParts[domainParts.Length-1].Length == 0)
				{
					return false;
				}
				
				return true;
			}
			return false;
		}
		
		return false;
	}
	
	public virtual void Main()
	{
	}
}
