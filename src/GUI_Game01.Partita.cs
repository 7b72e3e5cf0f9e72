/*
 * Runs the match flow and its on-screen messages: it spawns traffic cars, draws the
 * level-complete, game-over, warning and disaster windows with immediate-mode GUI calls, moves the
 * camera, and schedules random disasters and events. InizioPartita is the scheduler: it sets the
 * difficulty values once, then loops while stogiocando holds, rolling a wait time and a disaster
 * or event each pass. Shared flags coordinate the parts: stogiocando ends the loop,
 * DisastroInEsecuzione and EventoCasuale_Attivo block new rolls, and the Boolean guards on
 * InizioPartita, AttivaGenteMacchine and FineTerremoto keep each from re-running while active.
 * Esegui_Restart restores the starting values and restarts the scheduler, and vaieguarda must
 * later be paired with vaieguarda_parte2 to release the camera.
 */
using UnityEngine;
using System.Collections;

public partial class GUI_Game01 : MonoBehaviour
{
	/// <summary>
	/// Clones the Traffico_vers1 template at its own position and rotation and names the clone with
	/// the running cars_done counter. AttivaGenteMacchine and Esegui_Restart destroy cars by this
	/// name pattern, but only for indices 0 to 59.
	/// </summary>
	public void creo_macchine(){
		GameObject nuovopostraf = null;
		Vector3 InitialPosTraff = new Vector3();
		Quaternion tempRotTraff = new Quaternion();
		
		InitialPosTraff = Traffico_vers1.transform.position;
		tempRotTraff = Traffico_vers1.transform.rotation;
		
		nuovopostraf = (GameObject)Instantiate(Traffico_vers1,InitialPosTraff,tempRotTraff);
		nuovopostraf.name = "Macchina_N"+cars_done;
		cars_done++;
	}
	
	
	/// <summary>
	/// Contains GUI calls, so it runs on every GUI pass and re-clears the game flags each time.
	/// Clearing stogiocando lets the InizioPartita loop stop after its current wait.
	/// </summary>
	public void LivelloSuperato_Mess(){
		EventoCasuale_Attivo = false;
		PossoEseguireDisastro =false;
		stogiocando =false;
		AttivaMouse_movimento(false);
		warning_disastro =false;
		warningbox=false;
		infobox=false;
		infobox_nosoldi=false;
		opzioniDiCostruzione = false;
		pannello_indici=false;
		mostraNews_numero = 0;
		stogiocando = false;
		
		// The window is centred on screen by subtracting half its size from the screen midpoint.
		GUI.BeginGroup (new Rect (Screen.width /2-(winMessMayor_width/2),Screen.height/2-(winMessMayor_height/2), winMessMayor_width, winMessMayor_height), messaggiMayor_Felice);
		GUI.Box (new Rect(40, 200, ICON_leveldone.width/4, ICON_leveldone.height/4), ICON_leveldone, gui_soloTesto);
		testo_warning = "WELL DONE !\n"+"You have reached 50000 Inhabitants!";
		GUI.Box (new Rect(winMessMayor_width /2-60, 30, winMessMayor_width /2 -4+ 35, winMessMayor_height -140), "<b>"+testo_warning+"</b>", gui_soloTesto_GAMEOVER);
		// Loading scene index 0 leaves this scene, so none of the flags cleared above need
		// resetting here.
		if (GUI.Button (new Rect(winMessMayor_width /2-100, winMessMayor_height-70, 200, 50), "Back to menu", gui_continue)) {
			Application.LoadLevel(0);
		}
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Works like the level-complete window but also sets PossoCostruire to false and offers a
	/// restart.
	/// </summary>
	public void GameOver_Mess(){
		EventoCasuale_Attivo = false;
		PossoEseguireDisastro =false;
		PossoCostruire = false;
		stogiocando = false;
		AttivaMouse_movimento(false);
		warning_disastro =false;
		warningbox=false;
		infobox=false;
		infobox_nosoldi=false;
		opzioniDiCostruzione = false;
		pannello_indici=false;
		mostraNews_numero = 0;
		
		GUI.BeginGroup (new Rect (Screen.width /2-(winMessMayor_width/2),Screen.height/2-(winMessMayor_height/2), winMessMayor_width, winMessMayor_height), messaggiMayor_Incazzato);
		GUI.Box (new Rect(40, 200, ICON_gameover.width/4, ICON_gameover.height/4), ICON_gameover, gui_soloTesto);
		testo_warning = "GAME OVER!\n";
		// Each check is independent, so several reasons can be listed together. For example,
		// warning_case holding both "saluteend" and "soldiend" adds both the health line and the
		// money line.
		if (warning_case.Contains("saluteend")) {
			testo_warning= testo_warning+"Your HEALTH level is too low!"+"\n";
		}
		if (warning_case.Contains("consensoend")) {
			testo_warning= testo_warning+"Your CONSENSUS level is too low!"+"\n";
		}
		if (warning_case.Contains("procivileend")) {
			testo_warning= testo_warning+"Your LOGISTICAL RESOURCES level is too low!"+"\n";
		}
		if (warning_case.Contains("trainingend")) {
			testo_warning= testo_warning+"Your TRAINING level is too low!"+"\n";
		}
		if (warning_case.Contains("populationend")) {
			testo_warning= testo_warning+"Your population dropped to zero!"+"\n";
		}
		if (warning_case.Contains("soldiend")) {
			testo_warning= testo_warning+"Your money dropped to zero!"+"\n";
		}
		testo_warning= testo_warning+"\n"+"Try Again !";
		GUI.Box (new Rect(winMessMayor_width /2-60, 30, winMessMayor_width /2 -4+ 35, winMessMayor_height -140), "<b>"+testo_warning+"</b>", gui_soloTesto_GAMEOVER);
		if (GUI.Button (new Rect(winMessMayor_width /2-100, winMessMayor_height-70, 200, 50), "Back to menu", gui_continue)) {
			audio.Play();
			Application.LoadLevel(0);
		}
		if (GUI.Button (new Rect(winMessMayor_width /2-100+150, winMessMayor_height-70, 200, 50), "Restart Level", gui_continue)) {
			audio.Play();
			// Esegui_Restart sets stogiocando and the other flags back to true, which hides this
			// window again.
			Esegui_Restart();
		}
		GUI.EndGroup();
	}
	
	/// <summary>
	/// Turns off mouse movement and the build panel, then adds GoTo and SmoothLookAt to the camera
	/// by name and sets their targets. If either argument is missing, it only logs, and mouse
	/// movement stays off.
	/// </summary>
	public void vaieguarda(GameObject pos, GameObject look){

			print("1");
			AttivaMouse_movimento(false);
			opzioniDiCostruzione = false;
		if (pos && look) {
			print("2");
			maincameragame.AddComponent("GoTo");
			maincameragame.AddComponent("SmoothLookAt");
			maincameragame.GetComponent<GoTo>().target = pos;
			maincameragame.GetComponent<SmoothLookAt>().target = look.transform;
		} else {
			print("7");
			print("Mi manca o pos= "+pos+" o look "+look);
		}
		
		
		
	}
	
	/// <summary>
	/// Counterpart to vaieguarda: removes the two camera components. Unless a disaster is running,
	/// it turns mouse movement back on, but it reopens the build panel only when no option box is
	/// selected.
	/// </summary>
	public void vaieguarda_parte2(){
		Destroy(maincameragame.GetComponent("GoTo"));
		Destroy(maincameragame.GetComponent("SmoothLookAt"));
		print("3");
		if (!DisastroInEsecuzione){
			print("4");
			if (boxOpzioni != ""){
				print("5");
				
				AttivaMouse_movimento(true);
			}else{
				print("6 boxOpzioni:"+boxOpzioni);
				AttivaMouse_movimento(true);
				opzioniDiCostruzione = true;
			}
		}
	}
	
	/// <summary>
	/// Acts only while nocostruirebool is set and clears it at once, so each request cancels the
	/// current construction choice exactly once.
	/// </summary>
	public void NoCostruire(){
			if (nocostruirebool == true){
				nocostruirebool = false;
				boxOpzioni = "";
				Tipidi_Edificio_InCostruzione = "";
				TipidiCasaInCostruzione = "";
				opzioniDiCostruzione = true;
				CaseInCostruzione = 0;
				infobox =false;
			}
	}
	
	/// <summary>
	/// Adds a "TUT_" prefix to roads numbered 4 to 99. Later searches for "Stradainstallata_N"+i,
	/// such as the reset loop in Esegui_Restart, no longer find them. This uses the shared field i
	/// as its counter.
	/// </summary>
	public void CostruzioniCaseINIZIO(){
		for(i =4;i < 100;i++){
			if (GameObject.Find("Stradainstallata_N"+i)){
				GameObject.Find("Stradainstallata_N"+i).name="TUT_Stradainstallata_N"+i;
			}
		}
	}
	
	public void Warning_Mess(){
		// Draws only when warning_case has more than one character.
		if (warning_case.Length > 1){
			GUI.BeginGroup (new Rect (Screen.width /2-(winMessMayor_width/2),Screen.height/2-(winMessMayor_height/2)-100, winMessMayor_width, winMessMayor_height), messaggiMayor_Incazzato);
			GUI.Box (new Rect(40, 200, ICON_warning.width, ICON_warning.height), ICON_warning, gui_soloTesto);
			testo_warning = "WARNING!\n\n";
			// Substring tests, so a warning_case holding "saluteend" also matches "salute" here.
			if (warning_case.Contains("salute")) {
				testo_warning= testo_warning+"Your HEALTH level is low!"+"\n"+"Build Relief centers!"+"\n"+"\n";
			}
			if (warning_case.Contains("consenso")) {
				testo_warning= testo_warning+"Your CONSENSUS level is low!"+"\n"+"Build Entertainment centers!"+"\n"+"\n";
			}
			if (warning_case.Contains("procivile")) {
				testo_warning= testo_warning+"Your LOGISTICAL RESOURCES level is low!"+"\n"+"Build Civil Protection Units!"+"\n"+"\n";
			}
			if (warning_case.Contains("training")) {
				testo_warning= testo_warning+"Your TRAINING level is low!"+"\n"+"Build Training Centers!"+"\n";
			}
			GUI.Box (new Rect(winMessMayor_width /2-60, 30, winMessMayor_width /2 -4+ 35, winMessMayor_height -140), "<b>"+testo_warning+"</b>", NewTutorial_sindaco);
			
			if (GUI.Button (new Rect(winMessMayor_width /2-100, winMessMayor_height-70, 200, 50), "Close", gui_continue)) {
				warningbox = false;
				warningbox_visto= true;
				// warningbox_visto marks the warning as already shown before resettaWarning runs.
				StartCoroutine(resettaWarning());
				testo_warning="";
			}
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Shows a fixed notice. Its Close button clears only warning_disastro and the text.
	/// </summary>
	public void warning_disastro_mess(){
			GUI.BeginGroup (new Rect (Screen.width /2-200,Screen.height/2, infobox_width, infobox_height), guiStyleFore);
			GUI.Box (new Rect(10, infobox_height/2-ICON_warning.height/2, ICON_warning.width, ICON_warning.height), ICON_warning, gui_soloTesto);
			testo_warning = "ATTENTION! There's a disaster in act!";
			GUI.Box (new Rect(ICON_warning.width+20, 0,  infobox_width-ICON_warning.width-20, infobox_height), testo_warning, guiStyleFore);
			if (GUI.Button (new Rect(infobox_width-80-5, infobox_height-40-5, 80, 40), "Close", guiStyleFore)) {
				warning_disastro = false;
				testo_warning="";
			}
			GUI.EndGroup();
	}
	
	public void togliOggettidallaScena_TUTORIAL(){
		GameObject gameobj;
		// Looks up each name listed in EdificiTutorial and destroys it.
		foreach(string i in EdificiTutorial) {
				gameobj = GameObject.Find(i);
				Destroy(gameobj);
		}
		// Resets all twelve building index counters to zero.
		BPT1_index= 0;
		BPT2_index= 0;
		BPT3_index= 0;
		BST1_index= 0;
		BST2_index= 0;
		BST3_index= 0;
		BCT1_index= 0;
		BCT2_index= 0;
		BCT3_index= 0;
		BIT1_index= 0;
		BIT2_index= 0;
		BIT3_index= 0;
		
	}
	/// <summary>
	/// The InizioPartita_bool guard lets only one run proceed until something sets the flag to true
	/// again. If difficolta_partita matches none of the three names, the values from before are
	/// kept.
	/// </summary>
	public IEnumerator InizioPartita(){
		//livelli difficoltà
		float diffPlus_easy = 0.7f;	// difficoltà easy
		float diffPlus_normal = 1.0f;	// difficoltà normal
		float diffPlus_hard = 1.2f;	// difficoltà hard
		
		if (InizioPartita_bool){
			InizioPartita_bool = false;
			print("PARTO STO GIOCANDO");
			if (difficolta_partita == "easy") {
				impatto_disastro = diffPlus_easy;
				diffN = 0.7f;
				diffN_Abitanti = 0.8f;
				rangDisastro1 = 45;
				rangDisastro2 = 75;
			}if (difficolta_partita == "medium") {
				impatto_disastro = diffPlus_normal;
				diffN = 1.0f;
				diffN_Abitanti = 1.0f;
				rangDisastro1 = 30;
				rangDisastro2 = 60;
			}if (difficolta_partita == "hard") {
				impatto_disastro = diffPlus_hard;
				diffN = 1.3f;
				diffN_Abitanti = 1.2f;
				rangDisastro1 = 25;
				rangDisastro2 = 50;
			}
			print("Valore di stogiocando:"+stogiocando);
			// The loop is checked only after each wait, so a match that ends mid-wait still
			// finishes that wait before the loop exits.
			while (stogiocando) {
				print("PARTO STO GIOCANDO");
				
				// The integer Random.Range excludes its upper bound. On easy the wait is 45 to 74
				// seconds, and Disastro_Random falls between 1 and 99. Both values are rolled
				// before the wait.
				random_Intervallo_disastro = Random.Range(rangDisastro1,rangDisastro2);
				Disastro_Random =  Random.Range(1,100);
				yield return new WaitForSeconds(random_Intervallo_disastro);
			
				print("ESEGUO DISASTRO- INIZIO");
				// The state is checked again after the wait. If a disaster or event is already
				// running, this roll is dropped and the next pass rolls again.
				if (!DisastroInEsecuzione && !EventoCasuale_Attivo &&stogiocando){
					 // Over the 99 possible values: 40 give an event, 25 fire, 15 rain, 10 an
					 // earthquake, and the remaining 9 (91 to 99) a tornado.
					 if (Disastro_Random >= 1 && Disastro_Random <= 40) {
					 	EventoCasuale();
					 	eventi_eseguiti++;
					 } else if( Disastro_Random >40 && Disastro_Random <= 65) {
					 	StartCoroutine(EseguiDisastro("fuoco"));
					 	disastri_eseguiti++;
					 } else if (Disastro_Random >65 && Disastro_Random <= 80) {
					 	StartCoroutine(EseguiDisastro("pioggia"));
					 	disastri_eseguiti++;
			   		 } else if (Disastro_Random >80 && Disastro_Random <= 90) {
					 	StartCoroutine(EseguiDisastro("terremoto"));
					 	disastri_eseguiti++;
			 		 }else{
					StartCoroutine(EseguiDisastro("tornado"));
					disastri_eseguiti++;
			 		}
					 print("ESEGUO DISASTRO - FINE");
					 
				}else{
					if (!stogiocando){
						print("PARTITA FINITA");
					}else if(DisastroInEsecuzione){
					print("Sto eseguendo un DISASTRO!");
					}else if(EventoCasuale_Attivo){
					print("Sto eseguendo un EVENTO!");
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// The guard flag stops overlapping calls. When true, it starts each spawner unless it is
	/// already flagged as running. When false, it destroys cars and citizens numbered 0 to 59 and
	/// resets both counters so new names start at 0.
	/// </summary>
	public void AttivaGenteMacchine(bool scelta){
		if  (AttivaGenteMacchine_bool){
			AttivaGenteMacchine_bool = false;
			if (scelta){
				if(!creatotantagente)StartCoroutine(creatantagente());
				if(!creatotanta_trrrraffico)StartCoroutine(creotantotraddico());
				
			}else{
				for (int k=0;k < 60;k++){
					if (GameObject.Find("Macchina_N"+k)){Destroy(GameObject.Find("Macchina_N"+k));}
					if (GameObject.Find("Cittadino_N"+k)){Destroy(GameObject.Find("Cittadino_N"+k));}
				}
				ominifatti = 0;
				cars_done = 0;
			}	
			// The templates are shown or hidden to match the choice in either case.
			Traffico_vers1.active = scelta;
			ominostandard.active =scelta;
			ominostandard_inverso.active= scelta;
			ominostandard_tipo2.active =scelta;
			AttivaGenteMacchine_bool = true;
		}
	}
	
	/// <summary>
	/// The finterremoto_bool guard stops a second call from applying the losses twice. After 5
	/// seconds it applies losses scaled by impatto_disastro. On hard (1.2): population drops by
	/// 3600, training by 24, logistics by 18, health by 12, and consensus by 14, since the cast
	/// truncates 14.4.
	/// </summary>
	public IEnumerator FineTerremoto () {
		if (finterremoto_bool){
			finterremoto_bool = false;
			yield return new WaitForSeconds (5);
			shake = 0;
			effetto_terremoto = false;
			AttivaMouse_movimento(true);
			DisastroInEsecuzione = false;
			abitanti -= (int)(3000*impatto_disastro);
			level_training -= (int)(20*impatto_disastro);
			level_logistic -= (int)(15*impatto_disastro);
			level_health -= (int)(10*impatto_disastro);
			level_consensus -= (int)(12*impatto_disastro);
			CaseTerremotate1.active = false;
			// At tutorial step 16 the earthquake only moves the tutorial forward. Otherwise the
			// panels and the crowds and traffic come back.
			if (InizioFasiTutorial_step == 16 && InizioFasiTutorial){
				InizioFasiTutorial_step =InizioFasiTutorial_step+1;
			}else{
				pannello_indici = true;
				opzioniDiCostruzione = true;
				AttivaGenteMacchine(true);
			}
			finterremoto_bool = true;
			GameObject.Find("Sounds_Terremoto").GetComponent<AudioSource>().Stop();
			GameObject.Find("Sounds_Panico").audio.Stop();
			GameObject.Find("Sounds_Traffico").audio.Play();
		}	
	}
	
	
		
    /// <summary>
    /// Restores the starting values: 5,000,000 money, 25,000 inhabitants, every index at 130, and 4
    /// buildings counted.
    /// </summary>
    public void Esegui_Restart(){
    	audio.Play();
    	PossoEseguireDisastro = true;
		PossoCostruire = true;
    	GUI_Principale = true;
		intro = false;
		soldidisponibili = 5000000;
		abitanti = 25000;
		pannello_indici = true;
		boxOpzioni = "";
		Tipidi_Edificio_InCostruzione = "";
		TipidiCasaInCostruzione = "";
		opzioniDiCostruzione = true;
		CaseInCostruzione = 0;
		infobox =false;
		andato = false;
		InizioFasiTutorial = false;
		xy=true;
		togliOggettidallaScena();
    	level_training = 130;
    	level_logistic = 130;
    	level_health = 130;
    	level_consensus = 130;
    	TotEdificiCostruiti = 4;
    	// Both flags must be true before the restart below. Otherwise InizioPartita would skip its
    	// body or leave its loop at once. Stopping by name halts a run that was started by that
    	// same name.
    	InizioPartita_bool = true;
    	stogiocando = true;
    	StopCoroutine("InizioPartita");
    	StartCoroutine("InizioPartita");
    	warning_disastro =false;
		warningbox=false;
		infobox_nosoldi=false;
		mostraNews_numero = 0;
		giocofinito = false;
	
		for (int k=0;k < 60;k++){
				if (GameObject.Find("Macchina_N"+k)){Destroy(GameObject.Find("Macchina_N"+k));}
				if (GameObject.Find("Cittadino_N"+k)){Destroy(GameObject.Find("Cittadino_N"+k));}
				if (GameObject.Find("CasaCotruita_N"+k)){Destroy(GameObject.Find("CasaCotruita_N"+k));}
		}

	    // For each road still carrying its original name, every child whose name has neither
	    // "nstall" nor "GROUP" in it is looked up by name and reset through Pickup1_Case.
	    for(i=0;i < 100;i++){
			if (GameObject.Find("Stradainstallata_N"+i)){
				Component[] childTransforms = GameObject.Find("Stradainstallata_N"+i).GetComponentsInChildren(typeof(Transform));
				foreach(Transform ttx in childTransforms){
					if (!(ttx.name.Contains("nstall")) && !(ttx.name.Contains("GROUP"))){
						print("Posso resettare: "+ttx.name);
						GameObject.Find(ttx.name).GetComponent<Pickup1_Case>().resetta();
					}
				}
				// Roads without a Pickup1 component get both install parts hidden.
				if(!GameObject.Find("Stradainstallata_N"+i).GetComponent("Pickup1")){
					(GameObject.Find("Stradainstallata_N"+i).transform.FindChild("CasaInstallPart1")).active=false;
					(GameObject.Find("Stradainstallata_N"+i).transform.FindChild("CasaInstallPart2")).active=false;
				}
			}
		}
				ominifatti = 0;
				cars_done = 0;
				TotCaseCostruite = 0;
		if(!creatotantagente)StartCoroutine(creatantagente());
		if(!creatotanta_trrrraffico)StartCoroutine(creotantotraddico());
		// Spawning restarts and the camera moves to the spot used after the tutorial.
		vaieguarda(PosizioneDopoTutorial,TargetDopoTutorial);
		MyFB_timer = 30;
    }
    
    /// <summary>
    /// Closes the build panel and marks an event as active. This blocks InizioPartita from rolling
    /// a new disaster until the flag is cleared.
    /// </summary>
    public void EventoCasuale(){
    	opzioniDiCostruzione = false;
    	EventoCasuale_Attivo = true;
    	GameObject.Find("Sounds_News").audio.Play();
    	// The result runs from 0 to 4, so only the first five entries of EventiCasuali are ever
    	// used, and the array needs at least five.
    	Evento_Random = Random.Range(0,5);
    	testoRandom = EventiCasuali[Evento_Random].text;
    }
    
    
    
    /// <summary>
    /// Sets StoMostrandoInfo to true for three seconds, then clears it.
    /// </summary>
    public IEnumerator MostraInfo(){
    	StoMostrandoInfo = true;
    	int Info_Random = Random.Range(0,5);
    	yield return new WaitForSeconds(3);
    	StoMostrandoInfo = false;
    }
}
