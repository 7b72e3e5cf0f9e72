using UnityEngine;

[System.Serializable()]
public class CountDown : MonoBehaviour {
	
	// lo accende chi crea la copia del testo (Disegna_Opzioni_Costruzione, Pickup1_Case)
	public bool startCountDown;
	
	// nome dell'edificio che sale quando il conto finisce
	public string CasaDaCostruire = "";
	
	// secondi che mancano alla fine della costruzione
	private float secondiRimasti = 5.0F;
	
	/// <summary>
	/// Counts only while startCountDown is set. At zero it builds CasaDaCostruire and destroys its
	/// own object, so each copy builds only once.
	/// </summary>
	public virtual void Update()
	{
		if ( !this.startCountDown )
			return;
		
		this.secondiRimasti -= Time.deltaTime;
		if ( this.secondiRimasti > 0 )
			return;
		
		this.startCountDown = false;
		GUI_Game01 gui = GameObject.Find("GUI").GetComponent<GUI_Game01>();
		
		// faccio salire l'edificio: soldi e livelli cambiano
		gui.Edificio1_DaCostruire = GameObject.Find(this.CasaDaCostruire);
		gui.CostruisciEdificio();
		
		if ( this.CasaDaCostruire.StartsWith("CasaCotruita_N") )
		{
			// una casa porta i suoi abitanti
			gui.abitanti = gui.abitanti + (int)gui.aumentoAbitanti;
			gui.CaseInCostruzione--;
		}
		else
		{
			// si puo' ordinare il prossimo edificio
			gui.stocostruendo = false;
		}
		
		// nel tutorial passo alla fase successiva
		int fase = gui.InizioFasiTutorial_step;
		// Only the even tutorial steps from 6 to 14 advance, by one per finished building. Step 6
		// also leaves the building phase before advancing.
		if ( gui.InizioFasiTutorial && ( fase == 6 || fase == 8 || fase == 10 || fase == 12 || fase == 14 ) )
		{
			if ( fase == 6 )
				gui.tutorial_nonFaseCostruzione();
			gui.InizioFasiTutorial_step++;
		}
		
		// la copia del testo ha finito il suo lavoro
		GameObject.Destroy(this.gameObject);
	}
}
