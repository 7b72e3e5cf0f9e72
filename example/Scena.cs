using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// La scena del gioco, costruita in codice al posto di quella di Unity: gli oggetti che gli script
// cercano per nome e i campi che leggono dall'inspector, e nulla di piu'. Texture, materiali e
// stili sono segnaposto vuoti col nome del loro campo; i testi vengono da src/HR_Evolution/Assets/Texts.
public static class Scena {
	
	private static readonly string cartellaTesti = Path.Combine(AppContext.BaseDirectory, "Texts");
	
	public static void Costruisci()
	{
		// la telecamera del gioco coi controlli delle Standard Assets, e quella dell'intro
		GameObject telecamera = Oggetto("Main Camera", 500, 20, 300);
		telecamera.AddComponent<FPSInputController>();
		telecamera.AddComponent<CharacterMotor>();
		telecamera.AddComponent<MouseLook>();
		Oggetto("Main Camera2", 476, 38, 640);
		
		// suoni, effetti e luoghi dei disastri trovati per nome
		foreach ( string nome in new[] { "MusicaInizio", "Sounds_Traffico", "Sounds_Panico", "Sounds_Terremoto", "Sounds_News", "TornadoGO", "fuocoGO" } )
			Oggetto(nome, 540, 0, 340).AddComponent<AudioSource>();
		foreach ( string nome in new[] { "VideoCPModel1", "CaseBruciate1", "LowPolyBuildingTerremoto", "LowPolyBuildingFuoco", "Acqua1" } )
			Oggetto(nome, 540, 0, 340);
		GameObject testo3D = Oggetto("Info_Testo3D_STD", 500, 40, 250);
		testo3D.AddComponent<CountDown>();
		testo3D.AddComponent<AudioSource>();
		
		// i modelli degli edifici, sopra il terreno
		foreach ( string nome in new[] { "BUILD_Soccorso_Tipo2", "BUILD_Soccorso_Tipo3", "BUILD_CentriFormazione_Tipo1", "BUILD_CentriFormazione_Tipo2", "BUILD_CentriFormazione_Tipo3", "BUILD_Intrattieni_Tipo2", "BUILD_Intrattieni_Tipo3" } )
			Oggetto(nome, 560, 10, 360);
		for ( int tipo = 1; tipo < 4; tipo++ )
			Edifici("BUILD_Produzione_Tipo" + tipo, 3);
		
		// due strade: la prima costruita, la seconda col cilindro (Pickup1) per allungarla; ognuna coi suoi lotti
		for ( int n = 0; n < 2; n++ )
		{
			GameObject strada = Oggetto("Stradainstallata_N" + n, 500, 0, 300 + 110 * n);
			strada.AddComponent<Renderer>();
			Figlio(strada, "CasaInstallPart1").active = false;
			Figlio(strada, "CasaInstallPart2").active = false;
			for ( int lotto = 1; lotto < 3; lotto++ )
			{
				GameObject lottoCasa = Figlio(strada, "Lotto_N" + n + "_" + lotto);
				lottoCasa.transform.localPosition = new Vector3(20 * lotto, 0, 0);
				lottoCasa.AddComponent<Pickup1_Case>();
			}
		}
		Riempi(GameObject.Find("Stradainstallata_N1").AddComponent<Pickup1>());
		foreach ( string casa in new[] { "Casa01", "Casa02", "Casa03" } )
			Oggetto(casa, 0, 0, -500);
		Oggetto("Mysoldier").AddComponent<MysoldierScriptB>();
		
		// il gioco e i suoi campi dell'inspector
		GameObject gioco = Oggetto("GUI");
		GUI_Game01 gui = gioco.AddComponent<GUI_Game01>();
		gioco.AddComponent<AudioSource>();
		gui.BUILD_Soccorso_Tipo1 = Edifici("BUILD_Soccorso_Tipo1", 2);
		gui.BUILD_ProteCivile_Tipo1 = Edifici("BUILD_ProteCivile_Tipo1", 2);
		gui.BUILD_ProteCivile_Tipo2 = Edifici("BUILD_ProteCivile_Tipo2", 2);
		gui.BUILD_ProteCivile_Tipo3 = Edifici("BUILD_ProteCivile_Tipo3", 2);
		gui.BUILD_Intrattieni_Tipo1 = Edifici("BUILD_Intrattieni_Tipo1", 4);
		gui.ominostandard = Persona("ominostandard");
		gui.ominostandard_inverso = Persona("ominostandard_inverso");
		gui.ominostandard_tipo2 = Persona("ominostandard_tipo2");
		gui.popolazione = Oggetto("popolazione");
		gui.Traffico_vers1 = Oggetto("Traffico_vers1", 500, 0, 280);
		gui.NEWmaterials_tipo1 = new[] { new Material { name = "NEWmaterials_tipo1" } };
		gui.NEWmaterials_tipo2 = new[] { new Material { name = "NEWmaterials_tipo2" } };
		gui.NEWmaterials_tipo3 = new[] { new Material { name = "NEWmaterials_tipo3" } };
		gui.prefab = Oggetto("prefab");
		gui.prefab.active = false;
		gui.Inondazione = Oggetto("Inondazione");
		gui.CaseTerremotate1 = Oggetto("CaseTerremotate1");
		gui.Storm_GO = Oggetto("Storm_GO");
		gui.Storm_GO.AddComponent<AudioSource>();
		Riempi(gui);
		
		// il menu (MenuGO)
		GameObject menu = Oggetto("Menu");
		Riempi(menu.AddComponent<MainMenu>());
		menu.AddComponent<AudioSource>();
		gui.MenuGO = menu;
	}
	
	private static GameObject Oggetto(string nome, float x = 0, float y = 0, float z = 0)
	{
		GameObject oggetto = new GameObject(nome);
		oggetto.transform.position = new Vector3(x, y, z);
		return oggetto;
	}
	
	private static GameObject Figlio(GameObject padre, string nome)
	{
		GameObject figlio = new GameObject(nome);
		figlio.transform.parent = padre.transform;
		figlio.transform.localPosition = new Vector3(0, 0, 0);
		return figlio;
	}
	
	private static GameObject[] Edifici(string nome, int quanti) =>
		Enumerable.Range(1, quanti).Select(k => Oggetto(nome + "_0" + k, 560 + 10 * k, 10, 360)).ToArray();
	
	// un modello di cittadino: creaGente_tipo1 ne sposta "ominoprova" e veste il suo "Box01"
	private static GameObject Persona(string nome)
	{
		GameObject persona = Oggetto(nome, 480, 0, 300);
		Figlio(Figlio(persona, "ominoprova"), "Box01").AddComponent<Renderer>();
		return persona;
	}
	
	// I campi vuoti dell'inspector: segnaposto col nome del campo, i testi dai file, e i luoghi
	// (Posizione*) e i bersagli (Target*) della telecamera vicino a lei.
	private static void Riempi(Component script)
	{
		foreach ( FieldInfo campo in script.GetType().GetFields() )
		{
			if ( campo.GetValue(script) != null )
				continue;
			Type tipo = campo.FieldType;
			string testo = Path.Combine(cartellaTesti, campo.Name + ".txt");
			bool luogo = campo.Name.StartsWith("Posizione") || campo.Name.StartsWith("Target");
			object valore =
				tipo == typeof(Texture2D) ? new Texture2D(64, 64) { name = campo.Name } :
				tipo == typeof(Material) ? new Material { name = campo.Name } :
				tipo == typeof(GUIStyle) ? new GUIStyle() :
				tipo == typeof(GUISkin) ? new GUISkin() :
				tipo == typeof(TextAsset) && File.Exists(testo) ? new TextAsset(File.ReadAllText(testo)) :
				tipo == typeof(TextAsset[]) ? Directory.GetFiles(cartellaTesti, campo.Name + "_*.txt").Order().Select(f => new TextAsset(File.ReadAllText(f))).ToArray() :
				tipo == typeof(GameObject) && luogo ? Luogo(campo.Name) :
				tipo == typeof(GameObject[]) && luogo ? Enumerable.Range(0, 4).Select(k => Luogo(campo.Name + k)).ToArray() :
				null;
			if ( valore != null )
				campo.SetValue(script, valore);
		}
	}
	
	private static GameObject Luogo(string nome) =>
		nome.StartsWith("Target") ? Oggetto(nome, 530, 0, 330) : Oggetto(nome, 510, 20, 310);
}
