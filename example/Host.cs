using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

// L'ospite del gioco: fa la parte di Unity. Carica la scena, fa girare i fotogrammi da 0,05 s,
// passa i comandi del giocatore e dopo ognuno stampa lo schermo (una riga per ogni elemento
// disegnato da OnGUI nell'ultimo fotogramma).
public class Host {
	
	// le righe scritte dal gioco ("log: ...") e gli errori dei suoi script ("error: ...")
	public readonly List<string> Registro = new List<string>();
	
	private readonly TextWriter uscita;
	
	public Host(TextWriter uscita = null)
	{
		this.uscita = uscita;
		Engine.Output = this.Scrivi;
		Engine.Load(Scena.Costruisci);
		Engine.Frame();
		this.Stampa();
	}
	
	public bool Finito => Engine.QuitRequested;
	
	public IReadOnlyList<string> Schermo => Engine.Screen;
	
	// Ogni comando gira un fotogramma col suo input, poi quello che si vede sullo schermo.
	public void Esegui(string comando)
	{
		string[] parti = comando.Trim().Split(' ', 2);
		string resto = parti.Length > 1 ? parti[1] : "";
		int fotogrammi = 1;
		switch ( parti[0] )
		{
			case "click":
				Engine.Click(resto);
				break;
			case "type":
				string[] campo = resto.Split(' ', 2);
				Engine.Type(int.Parse(campo[0]), campo.Length > 1 ? campo[1] : "");
				break;
			case "pick":
				if ( !Engine.Pick(resto) )
					this.Scrivi("nothing to pick named " + resto);
				break;
			case "key":
				Engine.HoldKey(resto);
				break;
			case "wait":
				fotogrammi = (int)Math.Round(double.Parse(resto, CultureInfo.InvariantCulture) / Engine.FrameTime) - 1;
				break;
			default:
				this.Scrivi("unknown command: " + comando);
				break;
		}
		for ( int n = 0; n <= fotogrammi && !this.Finito; n++ )
			Engine.Frame();
		this.Stampa();
	}
	
	private void Stampa()
	{
		this.uscita?.WriteLine("screen:");
		foreach ( string riga in this.Schermo )
			this.uscita?.WriteLine("  " + riga);
	}
	
	private void Scrivi(string riga)
	{
		this.Registro.Add(riga);
		this.uscita?.WriteLine(riga);
	}
}
