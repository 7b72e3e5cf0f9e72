using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using Random = UnityEngine.Random;


public partial class GUI_Game01 : MonoBehaviour
{
	/// <summary>
	/// Window callback for GUI.Window. The Close button, Escape, game over and level passed all
	/// close it, but only when no house is under construction; otherwise nothing is reset.
	/// </summary>
	public virtual void WindowCase(int windowID)
	{
		if (!InizioFasiTutorial)
		{

			if (GUI.Button(new Rect(-10, 80, 200, 50), "Close", gui_continue) || Input.GetKey(KeyCode.Escape) || giocofinito || livellosuperato)
			{

				// SE CLICCO SU CHIUDI E NON CI SONO CASE IN COSTRUZIONE
				if (CaseInCostruzione<1)
				{
				// DISATTIVO TUTTE LE PARTI DI CASETTE ---> QUELLE PICKABILI SONO A POSTO E NON LE TOCCO PER NON RICREARE INDICATORI DI TRAFTOCO VARI

				for (i = 0; i < 100; i++)
				{

					// Roads holding Pickup1 are left as they are, so their traffic indicators are
					// not created again.
					if ((GameObject.Find("Stradainstallata_N" + i) != null) && (!GameObject.Find("Stradainstallata_N" + i).GetComponent("Pickup1")))
					{
						GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart1").gameObject.active = false;
						GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart2").gameObject.active = false;

					}

				}



				boxOpzioni         = string.Empty;
				Tipidi_Edificio_InCostruzione = string.Empty;	
				TipidiCasaInCostruzione = string.Empty;
				opzioniDiCostruzione = true;	
				CaseInCostruzione = 0;

				// CHIUDO BOX E NE RESETTO LE VARIABILI
				infobox = false;
				andato = false; // RIABILITO TELECAMERA E QUINDI LA POSSO RIUSARE
				}
				
				else
				{
				print("Ci sono -" + CaseInCostruzione + "- case in costruzione ancora!");
				// ...non faccio nulla per ora..aspetto evento che le case vengano costruite
				}

			}

		}


		// TELECAMERA SU CASE vecchia -- Se la tele non si chiude con ESC - la prima tavolta che apro.. funziona sempre con le grandi distanze
		if (!andato)
		{
			// andato makes the camera fly there once per opening; closing sets it back to false.
			vaieguarda(PosizioneCase, TargetCase);
			andato = true;
		}

		
		guiStyleFore.alignment = TextAnchor.UpperLeft;
		testoConsole           = "OK";
		
		int colonnaX = 180;
		int larghezzaTesto = 100;


		GUIStyle stile1             = null;
		GUIStyle stile2             = null;
		GUIStyle stile3             = null;
		desc_livello1               = "<b>Small residential\ncenter</b>";
		desc_livello2               = "<b>Residential center</b>";
		desc_livello3 				= "<b>Big residential\ncenter</b>";
		

		// Prices rise and inhabitants fall with diffN_Abitanti, and the casts truncate. On hard
		// (1.2) the three levels give 416, 833 and 1666 inhabitants; on easy (0.8) they give 625,
		// 1250 and 2500.
		prezzoLivello1 		= (int)(prezzo_casa_livello1*diffN_Abitanti);
		prezzoLivello2 		= (int)(prezzo_casa_livello2*diffN_Abitanti);
		prezzoLivello3 		= (int)(prezzo_casa_livello3*diffN_Abitanti);

		abitanti_Livello1	= (int)(500/diffN_Abitanti);
		abitanti_Livello2	= (int)(1000/diffN_Abitanti);
		abitanti_Livello3	= (int)(2000/diffN_Abitanti);
		
		
		// Highlights the chosen house; choosing one also hides the info box.
		if (TipidiCasaInCostruzione == "Casa01")
		{
			stile1     = gui_bottoneScelto;
			stile2     = gui_bottoneScelto_NO;
			stile3     = gui_bottoneScelto_NO;
			infobox    = false;
		}
		else if (TipidiCasaInCostruzione == "Casa02")
		{
			stile1     = gui_bottoneScelto_NO;
			stile2     = gui_bottoneScelto;
			stile3     = gui_bottoneScelto_NO;
			infobox    = false;
		}
		else if (TipidiCasaInCostruzione == "Casa03")
		{
			stile1     = gui_bottoneScelto_NO;
			stile2     = gui_bottoneScelto_NO;
			stile3     = gui_bottoneScelto;
			infobox    = false;
		}
		else
		{
			stile1     = gui_bottoneScelto_NO;
			stile2     = gui_bottoneScelto_NO;
			stile3     = gui_bottoneScelto_NO;
		}

		// PRIMO TIPO DI CASA
		if (GUI.Button(new Rect(colonnaX, 10, ICON_BUILD_case_Livello1.width/4, ICON_BUILD_case_Livello1.height/4), ICON_BUILD_case_Livello1, stile1))
		{
			TipidiCasaInCostruzione = "Casa01";
			PossoCostruire					= true;
			costoEdificio = prezzoLivello1; // prezzo edificio
			aumentoAbitanti = abitanti_Livello1;
		

			// PROVA UP DOWN INTERATTIVO
			gapTraining 				= 5*diffN;
			gapLogistic 				= 5*diffN;
			gapSalutePopolazione		= 5*diffN;
			gapConsenso					= 5*diffN;
			
		}


		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello1.width/4), 15, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), desc_livello1, gui_soloTesto);

		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello1.width/4), 65, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Price: " + prezzoLivello1 + " €", gui_soloTesto);
		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello1.width/4), 85, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Inhabitants: " + abitanti_Livello1, gui_soloTesto);

		// The next column starts after the icon, a 60 px gap and the 100 px label width.
		colonnaX += ICON_BUILD_case_Livello1.width/4 + 60 + larghezzaTesto;

		// SECONDO TIPO DI CASA
		if (GUI.Button(new Rect(colonnaX, 10, ICON_BUILD_case_Livello2.width/4, ICON_BUILD_case_Livello2.height/4), ICON_BUILD_case_Livello2, stile2))
		{
			TipidiCasaInCostruzione = "Casa02";
			PossoCostruire					= true;
			costoEdificio = prezzoLivello2; // prezzo edificio
			aumentoAbitanti = abitanti_Livello2;

			// PROVA UP DOWN INTERATTIVO
			gapTraining 				= 8*diffN;
			gapLogistic 				= 8*diffN;
			gapSalutePopolazione		= 8*diffN;
			gapConsenso					= 8*diffN;
			
		}


		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello2.width/4), 15, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), desc_livello2, gui_soloTesto);
					

		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello2.width/4), 65, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Price: " + prezzoLivello2 + " €", gui_soloTesto);
		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello2.width/4), 85, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Inhabitants: " + abitanti_Livello2, gui_soloTesto);


		colonnaX += ICON_BUILD_case_Livello2.width/4 + 60 + larghezzaTesto;

		// TERZO TIPO DI CASA
		if (GUI.Button(new Rect(colonnaX, 10, ICON_BUILD_case_Livello3.width/4, ICON_BUILD_case_Livello3.height/4), ICON_BUILD_case_Livello3, stile3))
		{
			TipidiCasaInCostruzione = "Casa03";
			PossoCostruire					= true;
			costoEdificio = prezzoLivello3; // prezzo edificio
			aumentoAbitanti = abitanti_Livello3;
			
			// PROVA UP DOWN INTERATTIVO
			gapTraining 				= 10*diffN;
			gapLogistic 				= 10*diffN;
			gapSalutePopolazione		= 10*diffN;
			gapConsenso					= 10*diffN;
			
		}


		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello3.width/4), 15, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), desc_livello3, gui_soloTesto);

		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello3.width/4), 65, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Price: " + prezzoLivello3 + " €", gui_soloTesto);
		GUI.Label(new Rect(3+colonnaX+(ICON_BUILD_case_Livello3.width/4), 85, larghezzaTesto+tabulazioneWidth_testo_inpiu, 10), "Inhabitants: " + abitanti_Livello3, gui_soloTesto);

	} // ------------------FINE

	public virtual void  Update()
	{

		if (Input.GetKeyDown(KeyCode.E))
		{Debug.Log("E was pressed.");
		}



		if (inizioGiocare)
		{
			if (stogiocando)
				Timer_DopoTutorial += Time.deltaTime;
			
			// The income countdown runs whenever inizioGiocare is set, even while stogiocando is
			// false.
			MyFB_timer             -= Time.deltaTime;

			minutes                = Mathf.Floor(MyFB_timer/60);
			seconds                = MyFB_timer%60;

			if (MyFB_timer <= 0)
			{
				// Every 30 seconds each inhabitant yields 3, so 25000 inhabitants give 75000.
				soldidisponibili += abitanti*3;
				MyFB_timer         = 30; // di nuovo 30 sec
			}
		}

		// Starts cambiaterremoto once, since the flag is cleared right after.
		if (!terremotoplay && cambiaterremoto_BOOLEAN)
		{
			StartCoroutine(cambiaterremoto());
			cambiaterremoto_BOOLEAN = false;
		}



		// CONTROLLO LIVELLO SATURAZIONE DEI VARI PARAMETRI
		warning_case = string.Empty;


		// warning_case is rebuilt from scratch each frame, while giocofinito is set but never
		// cleared here. Health below 35 ends the game and below 60 only warns; training and
		// consensus use 30/60, logistic uses 30/65.
		if (level_health < 35)
		{
			giocofinito = true;
			warning_case += "saluteend";
		}
		else if (level_health < 60)
		{
			warningbox = true;
			warning_case += "salute";
		}


		if (level_training < 30)
		{
			giocofinito = true;
			warning_case += "trainingend";
		}
		else if (level_training < 60)
		{
			warningbox = true;
			warning_case += "training";
		}


		if (level_consensus < 30)
		{
			giocofinito = true;
			warning_case += "consensoend";
		}
		else if (level_consensus < 60)
		{
			warningbox = true;
			warning_case += "consenso";
		}


		if (level_logistic < 30)
		{
			giocofinito = true;
			warning_case += "procivileend";
		}
		else if (level_logistic < 65)
		{
			warningbox = true;
			warning_case += "procivile";
		}

		
		
		// Money below 1000 ends the game with no warning step.
		if (soldidisponibili < 1000)
		{
			giocofinito = true;
			warning_case += "soldiend";
		}
			

		if (abitanti <= 0)
		{
			// With no inhabitants left the warning box is cleared, leaving only the game-over
			// reasons.
			warningbox = false;
			giocofinito = true;
			warning_case += "populationend";
		}
		
		// SE HAI SUPERATO LIVELLO PER GIOCARE CON PIU DIFFICOLTA
		if (abitanti >= target_Livello1)
			livellosuperato = true;



		// SE VIDEOINTRO NON CI SONO - PARTE SOLO GIOCO - SENZA TUTORIAL E MENU E SENZA VIDEO CON IMPATTO
		if (!GUI_Principale && animazioni_senzavideo)
		{
		
		// Idle flythrough while no main GUI is shown. Four phases loop 1→2→3→4→1; each places the
		// camera once through its _pos flag, then moves it 0.5 units per frame.
		if (intro_fase1)
		{

			if (!intro_fase1_pos)
			{
				maincameragame_intro.transform.position = new Vector3(476.3f, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, 38.1f, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, 640); // notare x quella che parte

				intro_fase1_pos = true;
			}

			maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z - 0.5f); // notare x quella che parte

			// From z 640 this takes 281 frames, about 4.7 s at 60 fps. Speed follows frame rate
			// because Time.deltaTime is not used.
			if (maincameragame_intro.transform.position.z < 500)
			{ 
				intro_fase1 = false;
				intro_fase2 = true;

				intro_fase1_pos = false;
			}

		}


		if (intro_fase2)
		{

			if (!intro_fase2_pos)
			{
				maincameragame_intro.transform.position = new Vector3(480, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, 38, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, 282); // notare x quella che parte

				intro_fase2_pos = true;

			}

			maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z - 0.5f); // notare x quella che parte

			// 282 down to below 140 takes 285 frames.
			if (maincameragame_intro.transform.position.z < 140)
			{
				intro_fase2 = false;
				intro_fase3 = true;

				intro_fase2_pos = false;
			}
		}


		if (intro_fase3)
		{

			if (!intro_fase3_pos)
			{
				maincameragame_intro.transform.position = new Vector3(550, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, 38, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, 250); // notare x quella che parte
				
				
				
				// Relative turn on top of whatever orientation phase 4 left.
				maincameragame_intro.transform.Rotate(new Vector3(0, 45, 0));
				
				intro_fase3_pos = true;
			}


			maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z + 0.5f); // notare x quella che parte
			
			if (maincameragame_intro.transform.position.z > 390)
			{
				intro_fase3 = false;
				intro_fase4 = true;
				
				intro_fase3_pos = false;
			}
		}
		
		if (intro_fase4)
		{
			
			if (!intro_fase4_pos)
			{
				maincameragame_intro.transform.position = new Vector3(481, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, 38, maincameragame_intro.transform.position.z); // notare x quella che parte
				maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x, maincameragame_intro.transform.position.y, 322); // notare x quella che parte


				maincameragame_intro.transform.Rotate(new Vector3(90, -45, 0));


				// Absolute angles (20, 270, 0) override the Rotate above, so each loop starts from
				// the same orientation.
				maincameragame_intro.transform.eulerAngles = new Vector3(20, maincameragame_intro.transform.eulerAngles.y, maincameragame_intro.transform.eulerAngles.z); // notare x quella che parte
				maincameragame_intro.transform.eulerAngles = new Vector3(maincameragame_intro.transform.eulerAngles.x, 270, maincameragame_intro.transform.eulerAngles.z); // notare x quella che parte
				maincameragame_intro.transform.eulerAngles = new Vector3(maincameragame_intro.transform.eulerAngles.x, maincameragame_intro.transform.eulerAngles.y, 0); // notare x quella che parte


				intro_fase4_pos = true;
			}


			maincameragame_intro.transform.position = new Vector3(maincameragame_intro.transform.position.x + 0.5f, maincameragame_intro.transform.position.y, maincameragame_intro.transform.position.z); // notare x quella che parte
			
			// 481 up to above 610 takes 259 frames, then the cycle restarts at phase 1.
			if (maincameragame_intro.transform.position.x > 610)
			{
				intro_fase4 = false;
				intro_fase1 = true;
				
				intro_fase4_pos = false;
			}
		}

		}

		// Escape opens the menu only from the main GUI and outside the tutorial.
		if ((Input.GetKeyUp("escape")) && GUI_Principale && !InizioFasiTutorial && !disegnaMenu)
			disegnaMenu = true;

	} // ------------------FINE

	public virtual void DisegnaNews()
	{
	}

	public virtual IEnumerator cambiaterremoto()
	{
		// terremotoplay becomes true 5 seconds after start.
		yield return new WaitForSeconds(5); // DALL'INIZIO DEL GIOCO
		
			terremotoplay = true;



	}

	public virtual void cambiaposizione(System.Object scelta)
	{
	}



	// TOGLI OGGETTI DI DEMO - e metti a posto la scena per la caduta degli oggetti
	public virtual void togliOggettidallaScena()
	{

		// BUILDING
		// SOCCORSO
		for (i = 0; i < BUILD_Soccorso_Tipo1.Length; i++)
			BUILD_Soccorso_Tipo1[i].active = false;
		
		BUILD_Soccorso_Tipo2.active = false;
		BUILD_Soccorso_Tipo3.active = false;
		
		// PROTE CIVILE
		for (i = 0; i < BUILD_ProteCivile_Tipo1.Length; i++)
		{
			// Tipo2 and Tipo3 are indexed with Tipo1's length, so they need at least as many
			// entries. These loops use the shared field i.
			BUILD_ProteCivile_Tipo1[i].active = false;
			BUILD_ProteCivile_Tipo2[i].active = false;
			BUILD_ProteCivile_Tipo3[i].active = false;
		}
		
		// CENTRI FORMAZIONE
		BUILD_CentriFormazione_Tipo1.active = false;
		BUILD_CentriFormazione_Tipo2.active = false;
		BUILD_CentriFormazione_Tipo3.active = false;
		
		
		
		// PRODUZIONE
		for (i = 0; i < 3; i++)
		{
			// Produzione arrays need at least 3 entries, and Intrattieni Tipo1 below needs at
			// least 4.
			BUILD_Produzione_Tipo1[i].active = false;
			BUILD_Produzione_Tipo2[i].active = false;
			BUILD_Produzione_Tipo3[i].active = false;
		}
		
		
		
		// INTRATTENIMENTO
		for (i = 0; i < 4; i++)
			BUILD_Intrattieni_Tipo1[i].active = false;
		
		BUILD_Intrattieni_Tipo2.active = false;
		BUILD_Intrattieni_Tipo3.active = false;
	}

	// reset warning - fa comparire warning dopo -i secondi richiesti--
	public virtual System.Collections.IEnumerator resettaWarning()
	{
		// After Close, warnings stay hidden for 20 seconds.
		yield return new WaitForSeconds(20);
		
		// RAREFACZIONE WARNING - (messi qui cosi da non saturare la giocabilita)
		warningbox_visto = false;
	}

	public virtual void mostraMenu(bool myset)
	{
		MenuGO.active = myset;
	}

	public virtual void AvviaVideo_1(bool myset)
	{
				
		if (myset)
		{ 
			StartCoroutine(telecamera_durantevideo());
			animazioni_senzavideo = false;
			Video1_GO.active = true;
			// Calls AvviaVideo on VideoControl01 by name through UnityScript's dynamic invoke, so
			// a renamed method fails only at run time.
			UnityScript.Lang.UnityRuntimeServices.Invoke(Video1_GO.GetComponent("VideoControl01"), "AvviaVideo", new object[] {}, typeof(MonoBehaviour));
		}
		else
		{
			Video1_GO.active = false;
			GUI_Principale = true;
			pannello_indici = true;
			// The tutorial starts with the same values as medium; InizioPartita overwrites them
			// once the difficulty string matches.
			InizioFasiTutorial = true;
			// TEMPO ZERO IMPATTO, DIFFICOLTA, E VARIABILI ABITANTI - inserite per test disastro e difficoltà
			impatto_disastro = 1f;
			diffN = 1f;
			diffN_Abitanti = 1f;
		
			// rang disastri
			rangDisastro1	= 30; // se impatto è sotto questo livello il disastro è considerato basso
			rangDisastro2	= 60; // se impatto è sopra questo livello è considerato alto
		}
	}

	public virtual System.Collections.IEnumerator telecamera_durantevideo()
	{
		yield break;
	}

	// CHIUSURA BOTTONI EDIFICI DISPONIBILI E CUSICI
	public virtual void tutorial_nonFaseCostruzione()
	{
		// DISATTIVO TUTTE LE PARTI DI CASETTE ---> QUELLE PICKABILI SONO A POSTO E NON LE TOCCO PER NON RICREARE INDICATORI DI TRAFTOCO VARI
		for (i = 0; i < 100; i++)
		{
			
			// Same reset as closing the build window in WindowCase.
			if ((GameObject.Find("Stradainstallata_N" + i) != null) && (!GameObject.Find("Stradainstallata_N" + i).GetComponent("Pickup1")))
			{
				GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart1").gameObject.active = false;
				GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart2").gameObject.active = false;
				
			}
			
		}
		
		
		
		boxOpzioni = string.Empty;
		Tipidi_Edificio_InCostruzione = string.Empty;		
		TipidiCasaInCostruzione = string.Empty;
		opzioniDiCostruzione = true;
		CaseInCostruzione = 0;
		infobox = false;

	}

	
	// PROVA CREAZIONE OGGETTI IN SCENA --> IMPORTANTE il drop/rag del modello non deve attivarsi con lo script MOTION IN ANIMAZIONE
	// PER TESTARE --> va messo il player SENZA CONTROLLER SENNO CHE SI MUOVE DA SOLO!!!!!!!!!!!
	public virtual  void  creaGente_tipo1()
	{

		
		// One call spawns four citizens and advances ominifatti by 4. The cleanup loops search
		// only Cittadino_N0..59.
		GameObject tester               = null;
		Vector3 posizioneUOMO           = new Vector3();
		Quaternion rotazioneUOMO        = new Quaternion();

		int genere						= 0;


		//  ARRIVA COMPLETA
		posizioneUOMO                   = this.ominostandard.transform.position;
		rotazioneUOMO                   = this.ominostandard.transform.rotation;
		// The integer Random.Range(0,4) below gives 0..3, so this clone's x offset is -192..-195.
		tester                          = (GameObject)Instantiate(this.ominostandard, posizioneUOMO, rotazioneUOMO);
		tester.transform.parent			= popolazione.transform;

		// DEVO DIFFERENZIARE TIPO DI UOMO E DONNA
		tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x-192-Random.Range(0,4),  tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z - 0); // notare x quella che parte
		tester.name                     = "Cittadino_N" + ominifatti;
		tester.SetActive(true);
		
		
		// Value is 1..3, so one of the three materials is always applied.
		genere = Random.Range(1,4); // ora lo uso per differenziare le vesti dei cittadini
		
		if (genere == 1)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo1;
		
		else if (genere == 2)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo2;
		
		else if (genere == 3)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo3;		
		
		
		ominifatti++;
		
		// DESTRA
		posizioneUOMO               = this.ominostandard.transform.position;
		rotazioneUOMO               = this.ominostandard.transform.rotation;
		tester                      = (GameObject)Instantiate(this.ominostandard, posizioneUOMO, rotazioneUOMO);
		tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x-Random.Range(0,4),  tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z - 0); // notare x quella che parte
		tester.name                 = "Cittadino_N" + ominifatti;
		tester.SetActive(true);
		
		
		genere = Random.Range(1,4); // ora lo uso per differenziare le vesti dei cittadini
		
		if (genere == 1)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo1;

		else if (genere == 2)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo2;
		
		else if (genere == 3)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo3;		

		
		ominifatti++;
		tester.transform.parent			= popolazione.transform;


		// CASELLA strada_palazzi 02

		posizioneUOMO               = this.ominostandard_tipo2.transform.position;
		rotazioneUOMO               = this.ominostandard_tipo2.transform.rotation;
		// Random.Range(1,3) gives 1 or 2, so half of these clones are shifted a further 262 in z.
		tester                      = (GameObject)Instantiate(this.ominostandard_tipo2, posizioneUOMO, rotazioneUOMO);

		// SOPRA o sotto
		if (Random.Range(1,3) == 1)
			tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x, tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z+262+Random.Range(0,4)); // notare x quella che parte
		else
			tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x, tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z+Random.Range(0,4)); // notare x quella che parte

		tester.name                 = "Cittadino_N" + ominifatti;
		tester.SetActive(true);


		
		genere = Random.Range(1,4); // ora lo uso per differenziare le vesti dei cittadini
		
		if (genere == 1)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo1;

		else if (genere == 2)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo2;
		
		else if (genere == 3)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo3;	


		ominifatti++;
		tester.transform.parent			= popolazione.transform;


		// CASELLA strada_palazzi 01
		
		posizioneUOMO               = this.ominostandard_inverso.transform.position;
		rotazioneUOMO               = this.ominostandard_inverso.transform.rotation;
		tester                      = (GameObject)Instantiate(this.ominostandard_inverso, posizioneUOMO, rotazioneUOMO);
		
		// SOPRA o sotto
		if (Random.Range(1,3) == 1)
			tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x-190-Random.Range(0,4),  tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z - 0); // notare x quella che parte
		else
			tester.transform.FindChild("ominoprova").transform.position = new Vector3(tester.transform.FindChild("ominoprova").transform.position.x-Random.Range(0,4),  tester.transform.FindChild("ominoprova").transform.position.y - 0, tester.transform.FindChild("ominoprova").transform.position.z - 0); // notare x quella che parte
		
		tester.name                 = "Cittadino_N" + ominifatti;
		tester.SetActive(true);
		
		
		
		genere = Random.Range(1,4); // ora lo uso per differenziare le vesti dei cittadini
		
		if (genere == 1)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo1;
		
		else if (genere == 2)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo2;
		
		else if (genere == 3)
			tester.transform.FindChild("ominoprova").transform.FindChild("Box01").renderer.materials = NEWmaterials_tipo3;	
		
		
		ominifatti++;
		tester.transform.parent			= popolazione.transform;


	}

	public virtual  IEnumerator  creatantagente()
	{
		// Stays true while running so callers do not start a second copy. Each of the
		// gentedaCreare rounds creates 4 citizens, 2..5 s apart.
		creatotantagente = true;

		print("CREO TANTA GENTE - INIZIO");

		int ciclo_gente = 1;
		
		while (ciclo_gente <= gentedaCreare)
		{

			creaGente_tipo1();
			yield return new WaitForSeconds(Random.Range(2, 6)); // tempo di attesa in transito dell'ominaccio
			ciclo_gente++;
		}

		print("CREO TANTA GENTE - FINE\t");
		
		creatotantagente = false;

	}
	
	// VETTURE IN MOVIMENTO IN STRADA!!!
	public virtual  IEnumerator  creotantotraddico()
	{
		int ciclo1                    = 1;
		// Same guard for cars: macchinedaCreare cars, 6..9 s apart.
		creatotanta_trrrraffico       = true;
		
		print("CREO TANTE CARS - INIZIO");
		
		ciclo1                        = 1;
		
		while (ciclo1 <= macchinedaCreare)
		{

			// Each car is named from cars_done, which creo_macchine advances.
			creo_macchine();

			
			yield return new WaitForSeconds(Random.Range(6, 10)); // tempo di attesa in transito delle macchine in strada
			
			ciclo1++;
		}
		

		print("CREO TANTE CARS - FINE\t");
		
		
		creatotanta_trrrraffico = false;
		
	}
}
