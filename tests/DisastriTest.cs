/*
 * Tests for what strikes the city: the four disasters and their damage, the earthquake, fire and
 * flood effects, when events arrive during play, the news and its effect, and the citizens and
 * cars that appear over time. Each disaster case builds its own Gioco.InGioco, so every loss
 * counts from 25,000 inhabitants and levels of 130.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Disastri, il calendario degli eventi, le notizie, cittadini e traffico
public class DisastriTest {
	
	[Fact]
	public void Ogni_disastro_svuota_le_strade_colpisce_la_citta_e_poi_la_lascia_ripartire()
	{
		foreach ( (string icona, string luogo, string attesa, int abitanti, int[] livelli) in new[] {
			("ICON_Tornado", "PosizioneTornado", "wait 21", 17000, new[] { 100, 110, 110, 100 }),
			("ICON_fuoco", "PosizioneFuoco", "wait 10", 24000, new[] { 115, 115, 122, 118 }),
			("ICON_rain", "PosizioneAcqua", "wait 10", 24500, new[] { 120, 112, 114, 120 }),
			("ICON_Terremoto", "PosizioneTerremoto", "wait 26", 22000, new[] { 110, 115, 120, 118 }) } )
		{
			Gioco gioco = Gioco.InGioco();
			GUI_Game01 gui = gioco.Gui;
			GameObject cittadino = GameObject.Find("Cittadino_N1"), macchina = GameObject.Find("Macchina_N1");
			gioco.Fai("click " + icona);
			Assert.True(gioco.Vede("OH NO! A DISASTER IS OCCURRING!"));
			// Destroyed objects count as false, so this checks that the first citizen and the
			// first car are both gone once the disaster starts.
			Assert.False(cittadino || macchina);
			Assert.False(gui.ominostandard.active || gui.Traffico_vers1.active);
			
			gioco.Fai(attesa);
			Assert.True(gioco.HaScritto("Sono arrivato a " + luogo));
			Assert.False(gui.DisastroInEsecuzione);
			Assert.False(gioco.Vede("OH NO!"));
			Assert.Equal(abitanti, gui.abitanti);
			Assert.Equal(livelli, new[] { gui.level_training, gui.level_logistic, gui.level_health, gui.level_consensus });
			Assert.True(gioco.Vede("ICON_case") && gui.pannello_indici);
			Assert.True(gui.ominostandard.active && gui.Traffico_vers1.active);
			Assert.Same(gui.CieloSereno_material, RenderSettings.skybox);
		}
		
		// in EASY un disastro fa sette decimi del danno
		GUI_Game01 facile = Gioco.NuovaPartita("EASY").Fai("click Skip Tutorial", "wait 1", "click ICON_Tornado", "wait 21").Gui;
		// EASY takes seven tenths of each loss. A full tornado costs 8,000 inhabitants, so 25,000
		// − 0.7 × 8,000 = 19,400, and level losses of 30 and 20 become 21 and 14, giving 109 and
		// 116.
		Assert.Equal(19400, facile.abitanti);
		Assert.Equal(new[] { 109, 116, 116, 109 }, new[] { facile.level_training, facile.level_logistic, facile.level_health, facile.level_consensus });
	}
	
	[Fact]
	public void Il_terremoto_scuote_la_telecamera_e_il_fuoco_mostra_le_case_bruciate()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_Terremoto", "wait 3");
		Assert.True(gioco.Gui.effetto_terremoto && gioco.Gui.CaseTerremotate1.active);
		Vector3 prima = GameObject.Find("Main Camera").transform.position;
		gioco.Fai("wait 1");
		Assert.NotEqual(prima, GameObject.Find("Main Camera").transform.position);
		
		gioco = Gioco.InGioco().Fai("click ICON_fuoco", "wait 3");
		Assert.True(gioco.Gui.fuocoGO.active && gioco.Gui.CaseBruciate1.active);
		gioco = Gioco.InGioco().Fai("click ICON_rain");
		Assert.Same(gioco.Gui.EffettoStorm_material, RenderSettings.skybox);
		gioco.Fai("wait 3");
		Assert.True(gioco.Gui.Inondazione.active);
	}
	
	[Fact]
	public void In_partita_arriva_da_solo_un_evento_o_un_disastro_ogni_30_60_secondi()
	{
		Gioco gioco = Gioco.NuovaPartita().Fai("wait 60");
		Assert.False(gioco.HaScritto("ESEGUO DISASTRO"));
		
		gioco.Fai("click Skip Tutorial", "wait 29");
		Assert.Equal(0, gioco.Gui.eventi_eseguiti + gioco.Gui.disastri_eseguiti);
		gioco.Fai("wait 31");
		Assert.True(gioco.HaScritto("ESEGUO DISASTRO- INIZIO"));
		// The tutorial holds events back for its whole 60 seconds. After the skip, none comes
		// within 29 seconds, and by 60 seconds at least one and at most two have run, matching the
		// 30 to 60 second gap.
		Assert.InRange(gioco.Gui.eventi_eseguiti + gioco.Gui.disastri_eseguiti, 1, 2);
		
		// mentre c'e' una notizia aperta non ne parte un'altra
		gioco = Gioco.InGioco();
		// With an event marked open, 60 seconds pass with only that log line, and no event or
		// disaster is counted.
		gioco.Gui.EventoCasuale_Attivo = true;
		gioco.Fai("wait 60");
		Assert.True(gioco.HaScritto("Sto eseguendo un EVENTO!"));
		Assert.Equal(0, gioco.Gui.eventi_eseguiti + gioco.Gui.disastri_eseguiti);
	}
	
	[Fact]
	public void Una_notizia_mostra_il_suo_testo_e_Continue_ne_applica_l_effetto()
	{
		Gioco gioco = Gioco.InGioco();
		GUI_Game01 gui = gioco.Gui;
		gui.EventoCasuale();
		gioco.Fai("wait 0.05");
		// The event text is escaped the way the screen shows a line break, as a backslash and n.
		Assert.True(gioco.Vede(gui.EventiCasuali[gui.Evento_Random].text.Replace("\n", "\\n")));
		Assert.False(gioco.Vede("ICON_case"));
		
		gioco.Fai("click Continue");
		int[] effetti = { -20, -30, -30, -30, 25 };
		int effetto = effetti[gui.Evento_Random];
		// Events 0 and 1 change health, 2 and 3 change consensus, and 4 changes training. Event 2,
		// for example, leaves consensus at 130 − 30 = 100 and the other levels at 130.
		Assert.Equal(gui.Evento_Random < 2 ? 130 + effetto : 130, gui.level_health);
		Assert.Equal(gui.Evento_Random is 2 or 3 ? 130 + effetto : 130, gui.level_consensus);
		Assert.Equal(gui.Evento_Random == 4 ? 130 + effetto : 130, gui.level_training);
		Assert.False(gui.EventoCasuale_Attivo || gioco.Vede("BREAKING NEWS"));
		Assert.True(gioco.Vede("ICON_case"));
	}
	
	[Fact]
	public void Cittadini_e_macchine_arrivano_col_tempo_dall_avvio()
	{
		Gioco gioco = new Gioco();
		for ( int n = 1; n <= 4; n++ )
			Assert.Equal("popolazione", GameObject.Find("Cittadino_N" + n).transform.parent.name);
		Assert.NotNull(GameObject.Find("Macchina_N1"));
		Assert.Null(GameObject.Find("Cittadino_N5"));
		gioco.Fai("wait 10");
		Assert.NotNull(GameObject.Find("Cittadino_N8"));
		Assert.NotNull(GameObject.Find("Macchina_N2"));
	}
}
