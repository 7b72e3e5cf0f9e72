/*
 * Runs the city game's disaster sequences and draws its building-selection window. EseguiDisastro
 * is a coroutine that only proceeds when PossoEseguireDisastro is set and boxOpzioni is empty, so
 * an open building menu blocks disasters. While a disaster plays, mouseattivo and
 * AttivaMouse_movimento toggle the cursor and first-person control, and timed effects end by
 * subtracting scaled losses from abitanti and the level_ stats. DisegnaCostruzione opens a GUI
 * window whose callback, Window_COSTRUISCI, fills the shared price and description fields for the
 * category in boxOpzioni and passes them to Disegna_Opzioni_Costruzione.
 */
using System.Collections;

using Boo.Lang.Runtime;

using UnityEngine;

using UnityScript.Lang;

public partial class GUI_Game01 : MonoBehaviour
{
	/// <summary>
	/// True shows a free cursor for clicking the GUI; false hides it and locks it to the screen
	/// centre so mouse-look can use it.
	/// </summary>
	public virtual void mouseattivo(bool scelta)
	{
		if (scelta)
		{
			Screen.showCursor = true;
			Screen.lockCursor = false;
		}
		else
		{
			Screen.showCursor = false;
			Screen.lockCursor = true;
		}
	}

	/// <summary>
	/// The camera is found by name on every call, and its scripts are reached by string name
	/// through runtime property setting, so a renamed script or property is not caught at compile
	/// time. Only enabling resets MouseLook's ruotovisuale to false.
	/// </summary>
	public virtual void AttivaMouse_movimento(bool vedi)
	{
		GameObject telecamera = GameObject.Find("Main Camera");
		movimento_mouse_attivo = vedi;
		if (vedi)
		{
			RuntimeServices.SetProperty(telecamera.GetComponent("FPSInputController"), "enabled", true);
			RuntimeServices.SetProperty(telecamera.GetComponent("MouseLook"), "enabled", true);
			RuntimeServices.SetProperty(telecamera.GetComponent("CharacterMotor"), "enabled", true);
			RuntimeServices.SetProperty(telecamera.GetComponent("MouseLook"), "ruotovisuale", false);
		}
		else
		{
			RuntimeServices.SetProperty(telecamera.GetComponent("FPSInputController"), "enabled", false);
			RuntimeServices.SetProperty(telecamera.GetComponent("MouseLook"), "enabled", false);
			RuntimeServices.SetProperty(telecamera.GetComponent("CharacterMotor"), "enabled", false);
		}
	}

	/// <summary>
	/// Applies the starting cursor state taken from puntatoreinmov.
	/// </summary>
	public virtual void Start()
	{
		mouseattivo(puntatoreinmov);
	}

	/// <summary>
	/// Only works when run as a coroutine, because the waits are yields. Traffic sound stops, panic
	/// sound starts and people and cars are hidden before the chosen effect.
	/// </summary>
	public virtual IEnumerator EseguiDisastro(string tipoDisastro)
	{
		if (PossoEseguireDisastro && boxOpzioni == string.Empty)
		{
			DisastroInEsecuzione = true;
			GameObject.Find("Sounds_Traffico").audio.Stop();
			GameObject.Find("Sounds_Panico").audio.Play();
			AttivaGenteMacchine(false);
			if (tipoDisastro == "tornado")
			{
				// A second call while the tornado is active only deactivates it, with no timed
				// sequence and no stat loss.
				if (tornadoGO.active)
				{
					tornadoGO.active = false;
				}
				else
				{
					tornadoGO.active = true;
					// The instance is parented to tornadoGO so it follows it, and it is destroyed
					// once the 20 seconds have passed.
					torn = (GameObject)Instantiate(prefab);
					torn.transform.position = tornadoGO.transform.position;
					torn.transform.parent = tornadoGO.transform;
					tornadoGO.audio.Play();
					vaieguarda(PosizioneTornado, TargetTornado);
					AttivaMouse_movimento(false);
					opzioniDiCostruzione = false;
					pannello_indici = false;
					// For these 20 seconds, movement, building options and the stats panel are all
					// off.
					yield return new WaitForSeconds(20);
					pannello_indici = true;
					opzioniDiCostruzione = true;
					AttivaMouse_movimento(true);
					Destroy(torn);
					tornadoGO.active = false;
					// Casts truncate toward zero. For example, with impatto_disastro at 0.33, 8000
					// × 0.33 = 2640 inhabitants are lost, and 30 × 0.33 = 9.9 becomes 9 training.
					abitanti -= (int)(8000 * impatto_disastro);
					level_training -= (int)(30 * impatto_disastro);
					level_logistic -= (int)(20 * impatto_disastro);
					level_health -= (int)(20 * impatto_disastro);
					level_consensus -= (int)(30 * impatto_disastro);
				}
			}
			else if (tipoDisastro == "terremoto")
			{
				GameObject mysuono = GameObject.Find("Sounds_Terremoto");
				// terremotoplay lets the earthquake sound start only once until something sets it
				// true again. cambiaterremoto_BOOLEAN is raised at the same moment.
				if (terremotoplay)
				{
					UnityRuntimeServices.Invoke(mysuono.GetComponent("AudioSource"), "Play", new object[0], typeof(MonoBehaviour));
					terremotoplay = false;
					cambiaterremoto_BOOLEAN = true;
				}
				// Shake values are only stored here, with no wait for the shake to finish and no
				// stat loss in this branch.
				effetto_terremoto = true;
				shakeAmount = 1.9f;
				decreaseFactor = 0.2f;
				shake = 4;
				ShakeY = 7f;
				ShakeYSpeed = 1.8f;
				vaieguarda(PosizioneTerremoto, GameObject.Find("LowPolyBuildingTerremoto"));
				yield return new WaitForSeconds(2);
				// Damaged houses appear two seconds after the camera move.
				CaseTerremotate1.active = true;
			}
			else if (tipoDisastro == "fuoco")
			{
				// Runs nine seconds in all: burnt houses appear after 3 and everything is reset
				// after 6 more.
				if (fuocoGO.active)
				{
					fuocoGO.active = false;
					CaseBruciate1.active = false;
				}
				else
				{
					AttivaMouse_movimento(false);
					opzioniDiCostruzione = false;
					pannello_indici = false;
					fuocoGO.active = true;
					fuocoGO.audio.Play();
					vaieguarda(PosizioneFuoco, GameObject.Find("LowPolyBuildingFuoco"));
					yield return new WaitForSeconds(3);
					CaseBruciate1.active = true;
					yield return new WaitForSeconds(6);
					pannello_indici = true;
					opzioniDiCostruzione = true;
					AttivaMouse_movimento(true);
					fuocoGO.active = false;
					CaseBruciate1.active = false;
					abitanti -= (int)(1000 * impatto_disastro);
					level_training -= (int)(15 * impatto_disastro);
					level_logistic -= (int)(15 * impatto_disastro);
					level_health -= (int)(8 * impatto_disastro);
					level_consensus -= (int)(12 * impatto_disastro);
				}
			}
			else if (tipoDisastro == "pioggia")
			{
				// Swaps the skybox to the storm material and back to the clear one, showing the
				// flood between seconds 3 and 9.
				if (Storm_GO.active)
				{
					Storm_GO.active = false;
					RenderSettings.skybox = CieloSereno_material;
					Inondazione.active = false;
				}
				else
				{
					Storm_GO.active = true;
					Storm_GO.audio.Play();
					RenderSettings.skybox = EffettoStorm_material;
					vaieguarda(PosizioneAcqua, GameObject.Find("Acqua1"));
					yield return new WaitForSeconds(3);
					Inondazione.active = true;
					yield return new WaitForSeconds(6);
					Storm_GO.active = false;
					RenderSettings.skybox = CieloSereno_material;
					Inondazione.active = false;
					pannello_indici = true;
					opzioniDiCostruzione = true;
					AttivaMouse_movimento(true);
					abitanti -= (int)(500 * impatto_disastro);
					level_training -= (int)(10 * impatto_disastro);
					level_logistic -= (int)(18 * impatto_disastro);
					level_health -= (int)(16 * impatto_disastro);
					level_consensus -= (int)(10 * impatto_disastro);
				}
			}
			// Leaves the earthquake out, so after that branch people, cars, the panic sound and
			// DisastroInEsecuzione stay in the disaster state when this coroutine returns.
			if (tipoDisastro != "terremoto")
			{
				AttivaGenteMacchine(true);
				DisastroInEsecuzione = false;
				GameObject.Find("Sounds_Panico").audio.Stop();
				GameObject.Find("Sounds_Traffico").audio.Play();
			}
		}
		else
		{
			// Logs both guard values when the disaster is refused.
			print("Non posso eseguire il disastro. Valore di Possoseguireidisasrtro: " + PossoEseguireDisastro + " - valore di boxopzioni: " + boxOpzioni);
		}
	}

	/// <summary>
	/// The title comes from comparing the object with each category string; any other value,
	/// including "industrie" with no match below, gets an empty title. The rect is centred
	/// horizontally, 170 pixels above the screen bottom, and as an IMGUI call this belongs in an
	/// OnGUI pass.
	/// </summary>
	public virtual void DisegnaCostruzione(object tipoCostruzioneInAtto)
	{
		string titolo = string.Empty;
		Rect screenRect = new Rect(Screen.width / 2 - lunghez_BarraWindows / 2, Screen.height - 170, lunghez_BarraWindows, altezza_BarraWindows);
		if (RuntimeServices.EqualityOperator(tipoCostruzioneInAtto, "soccorso"))
		{
			titolo = "Select\nRelief Center";
		}
		else if (RuntimeServices.EqualityOperator(tipoCostruzioneInAtto, "formazione"))
		{
			titolo = "Select\nTraining Center";
		}
		else if (RuntimeServices.EqualityOperator(tipoCostruzioneInAtto, "protezionecivile"))
		{
			titolo = "Select\nCP Unit";
		}
		else if (RuntimeServices.EqualityOperator(tipoCostruzioneInAtto, "industrie"))
		{
			titolo = "Select\nProduction\nCenter";
		}
		else if (RuntimeServices.EqualityOperator(tipoCostruzioneInAtto, "intrattenimento"))
		{
			titolo = "Select\nEntertainment";
		}
		screenRect = GUI.Window(1, screenRect, new GUI.WindowFunction(Window_COSTRUISCI), titolo, gui_building);
	}

	/// <summary>
	/// Called by GUI.Window for each GUI event while the window is open.
	/// </summary>
	public virtual void Window_COSTRUISCI(int windowID)
	{
		guiStyleFore.alignment = TextAnchor.UpperLeft;
		testoConsole = "AMMACCABANABE";
		if (!InizioFasiTutorial)
		{
			// Closing is also triggered by Escape, game over or a passed level. There is no Close
			// button during the tutorial phases, but those other triggers still apply.
			if (GUI.Button(new Rect(-10, 80, 200, 50), "Close", gui_continue) || Input.GetKey(KeyCode.Escape) || giocofinito || livellosuperato)
			{
				// Closing resets the selection state only while no houses are under construction;
				// otherwise it just logs the count and the window stays open.
				if (CaseInCostruzione < 1)
				{
					boxOpzioni = string.Empty;
					Tipidi_Edificio_InCostruzione = string.Empty;
					TipidiCasaInCostruzione = string.Empty;
					opzioniDiCostruzione = true;
					CaseInCostruzione = 0;
					infobox = false;
					andato = false;
				}
				else
				{
					print("Ci sono -" + CaseInCostruzione + "- case in costruzione ancora!");
				}
			}
		}
		Texture2D icona1 = null;
		Texture2D icona2 = null;
		Texture2D icona3 = null;
		int incidenza1 = 0;
		int incidenza2 = 0;
		int incidenza3 = 0;
		// A category without a branch leaves the icons null and the incidences 0, while prices and
		// descriptions keep their previous values.
		if (boxOpzioni == "soccorso")
		{
			desc_livello1 = "Ambulance";
			desc_livello2 = "Small relief center";
			desc_livello3 = "Hospital";
			icona1 = ICON_BUILD_soccorso_Livello1;
			icona2 = ICON_BUILD_soccorso_Livello2;
			icona3 = ICON_BUILD_soccorso_Livello3;
			// Prices are multiplied by diffN and incidences divided by it. For example, with diffN
			// at 1.5, the ambulance costs 225000 and has an incidence of 10 / 1.5 = 6.67,
			// truncated to 6.
			prezzoLivello1 = (int)(150000f * diffN);
			prezzoLivello2 = (int)(350000f * diffN);
			prezzoLivello3 = (int)(900000f * diffN);
			incidenza1 = (int)(10f / diffN);
			incidenza2 = (int)(30f / diffN);
			incidenza3 = (int)(80f / diffN);
		}
		else if (boxOpzioni == "formazione")
		{
			desc_livello1 = "Small learning center";
			desc_livello2 = "Learning center";
			desc_livello3 = "Big learning center";
			icona1 = ICON_BUILD_CentriFormazione_Livello1;
			icona2 = ICON_BUILD_CentriFormazione_Livello2;
			icona3 = ICON_BUILD_CentriFormazione_Livello3;
			prezzoLivello1 = (int)(350000f * diffN);
			prezzoLivello2 = (int)(800000f * diffN);
			prezzoLivello3 = (int)(1500000f * diffN);
			incidenza1 = (int)(20f / diffN);
			incidenza2 = (int)(50f / diffN);
			incidenza3 = (int)(80f / diffN);
		}
		else if (boxOpzioni == "protezionecivile")
		{
			desc_livello1 = "2 civil protection\nunits";
			desc_livello2 = "5 civil protection\nunits";
			desc_livello3 = "10 civil protection\nunits";
			icona1 = ICON_BUILD_unitaProtCiv_Livello1;
			icona2 = ICON_BUILD_unitaProtCiv_Livello2;
			icona3 = ICON_BUILD_unitaProtCiv_Livello3;
			prezzoLivello1 = (int)(100000f * diffN);
			prezzoLivello2 = (int)(250000f * diffN);
			prezzoLivello3 = (int)(550000f * diffN);
			incidenza1 = (int)(15f / diffN);
			incidenza2 = (int)(30f / diffN);
			incidenza3 = (int)(50f / diffN);
		}
		else if (boxOpzioni == "intrattenimento")
		{
			desc_livello1 = "Park";
			desc_livello2 = "Circus";
			desc_livello3 = "Stadium";
			icona1 = ICON_BUILD_Intrattenimento_Livello1;
			icona2 = ICON_BUILD_Intrattenimento_Livello2;
			icona3 = ICON_BUILD_Intrattenimento_Livello3;
			prezzoLivello1 = (int)(500000f * diffN);
			prezzoLivello2 = (int)(1000000f * diffN);
			prezzoLivello3 = (int)(2500000f * diffN);
			incidenza1 = (int)(20f / diffN);
			incidenza2 = (int)(50f / diffN);
			incidenza3 = (int)(80f / diffN);
		}
		// The prices go both into the shared prezzoLivello fields and into this call, so other
		// code can read the last values shown.
		Disegna_Opzioni_Costruzione(icona1, icona2, icona3, desc_livello1, desc_livello2, desc_livello3, prezzoLivello1, prezzoLivello2, prezzoLivello3, incidenza1, incidenza2, incidenza3);
	}
}
