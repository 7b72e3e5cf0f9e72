using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Aiuto dei test: l'ospite di example/ con la sua scena, guidato come farebbe un giocatore.
public class Gioco {
	
	/// <summary>
	/// One host per Gioco. Tests never run in parallel because the scene is looked up by name
	/// through GameObject.Find.
	/// </summary>
	public readonly Host host = new Host();
	
	/// <summary>
	/// Looked up on every access, so it follows whatever object the scene holds at that moment.
	/// </summary>
	public GUI_Game01 Gui => GameObject.Find("GUI").GetComponent<GUI_Game01>();
	
	public Gioco Fai(params string[] comandi)
	{
		// Commands run in the given order, and returning this lets a test chain more steps.
		foreach ( string comando in comandi )
			this.host.Esegui(comando);
		return this;
	}
	
	// un elemento sullo schermo che contiene il testo
	public bool Vede(string testo) => this.host.Schermo.Any(riga => riga.Contains(testo));
	
	/// <summary>
	/// Matches any part of a logged line.
	/// </summary>
	public bool HaScritto(string testo) => this.host.Registro.Any(riga => riga.Contains(testo));
	
	// dal benvenuto al tutorial, a difficolta' media se non se ne sceglie un'altra
	public static Gioco NuovaPartita(string difficolta = "MEDIUM") =>
		new Gioco().Fai("click Start Game!", "click NEW GAME", "click " + difficolta, "type 1 Mario", "type 2 Roma", "click CONTINUE", "click START!");
	
	// la partita dopo Skip Tutorial, con la telecamera arrivata a PosizioneDopoTutorial
	public static Gioco InGioco() => NuovaPartita().Fai("click Skip Tutorial", "wait 1");
}
