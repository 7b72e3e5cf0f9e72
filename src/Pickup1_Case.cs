using UnityEngine;

[System.Serializable()]
public class Pickup1_Case : MonoBehaviour {
	
	// la casa costruita su questo lotto: il lotto e' libero se non c'e'
	public GameObject casaCostruita;
	
	public virtual void OnMouseDown()
	{
		GUI_Game01 gui = GameObject.Find("GUI").GetComponent<GUI_Game01>();
		
		// solo con la finestra delle case aperta, un livello scelto e il lotto libero
		if ( gui.boxOpzioni != "case" || !gui.PossoCostruire || gui.TipidiCasaInCostruzione == "" || this.casaCostruita )
			return;
		
		// Without enough money the lot stays free, and only the message box fields are set.
		if ( gui.soldidisponibili < gui.costoEdificio )
		{
			gui.infobox_nosoldi = true;
			gui.infobox_text = "You don't have enough money to build !";
			return;
		}
		
		// la casa parte 300 sotto il lotto e sale alla fine del conto alla rovescia
		Vector3 posizione = this.transform.position;
		posizione.y = posizione.y - 300;
		this.casaCostruita = (GameObject)Instantiate(GameObject.Find(gui.TipidiCasaInCostruzione), posizione, this.transform.rotation);
		// The name takes the count before it is raised, and the countdown gets this name in
		// CasaDaCostruire.
		this.casaCostruita.name = "CasaCotruita_N" + gui.TotCaseCostruite;
		gui.TotCaseCostruite++;
		gui.CaseInCostruzione++;
		
		// il testo col conto alla rovescia sopra il lotto
		GameObject infoTesto = (GameObject)Instantiate(GameObject.Find("Info_Testo3D_STD"), this.transform.position, this.transform.rotation);
		CountDown conto = infoTesto.GetComponent<CountDown>();
		conto.CasaDaCostruire = this.casaCostruita.name;
		conto.startCountDown = true;
	}
	
	// libera il lotto (Esegui_Restart)
	public virtual void resetta()
	{
		this.casaCostruita = null;
	}
}
