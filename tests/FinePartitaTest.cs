/*
 * Tests the end-of-game flows by driving a game already past the tutorial through the Gioco
 * helper: they set GUI_Game01 fields directly, wait briefly so the game reacts, then check what
 * the screen shows. Low levels show a warning, deeper drops end the game, and 50000 inhabitants
 * complete the level. Restart Level is checked for restoring the starting money, population and
 * levels and for removing what was built.
 */
using System;
using UnityEngine;
using Xunit;

// Avvisi, game over, livello superato e Restart Level
public class FinePartitaTest {
	
	[Fact]
	public void I_livelli_bassi_mostrano_l_avviso_che_Close_nasconde_per_venti_secondi()
	{
		// alle soglie l'avviso non c'e'
		Gioco gioco = Gioco.InGioco();
		GUI_Game01 gui = gioco.Gui;
		// 60 for health, training and consensus and 65 for logistics are the lowest values that
		// still show no warning; one less on each, below, brings it up.
		gui.level_health = gui.level_training = gui.level_consensus = 60;
		gui.level_logistic = 65;
		// The short wait lets the game run briefly so it can react to the changed fields before
		// the screen is read.
		gioco.Fai("wait 0.05");
		Assert.False(gioco.Vede("WARNING!"));
		
		gui.level_health = gui.level_training = gui.level_consensus = 59;
		gui.level_logistic = 64;
		gioco.Fai("wait 0.05");
		Assert.True(gioco.Vede("WARNING!"));
		foreach ( string consiglio in new[] { "Your HEALTH level is low!\\nBuild Relief centers!", "Your TRAINING level is low!\\nBuild Training Centers!",
			"Your CONSENSUS level is low!\\nBuild Entertainment centers!", "Your LOGISTICAL RESOURCES level is low!\\nBuild Civil Protection Units!" } )
			Assert.True(gioco.Vede(consiglio), consiglio);
		Assert.False(gioco.Vede("GAME OVER"));
		
		// Close hides the warning for about twenty seconds: after 19 seconds it is still gone, and
		// after 1.5 more (20.5 in all) it is back.
		gioco.Fai("click Close", "wait 19");
		Assert.False(gioco.Vede("WARNING!"));
		gioco.Fai("wait 1.5");
		Assert.True(gioco.Vede("WARNING!"));
	}
	
	[Fact]
	public void Ogni_causa_di_game_over_ha_il_suo_messaggio_e_Restart_Level_riparte()
	{
		Gioco gioco = Gioco.InGioco();
		// Every cause is forced on the same game, and Restart Level is clicked before the next
		// one, so each cause starts from the restored state.
		foreach ( (Action<GUI_Game01> colpo, string causa) in new (Action<GUI_Game01>, string)[] {
			(g => g.level_health = 34, "Your HEALTH level is too low!"),
			(g => g.level_training = 29, "Your TRAINING level is too low!"),
			(g => g.level_consensus = 29, "Your CONSENSUS level is too low!"),
			(g => g.level_logistic = 29, "Your LOGISTICAL RESOURCES level is too low!"),
			(g => g.soldidisponibili = 999, "Your money dropped to zero!"),
			(g => g.abitanti = 0, "Your population dropped to zero!") } )
		{
			colpo(gioco.Gui);
			gioco.Fai("wait 0.05");
			Assert.True(gioco.Gui.giocofinito);
			Assert.True(gioco.Vede("<b>GAME OVER!\\n" + causa + "\\n\\nTry Again !</b>"), causa);
			Assert.True(gioco.Vede("Back to menu") && gioco.Vede("Restart Level"));
			// Once the game is over, the build icons and the low-level warning are hidden.
			Assert.False(gioco.Vede("ICON_case") || gioco.Vede("WARNING!"));
			gioco.Fai("click Restart Level");
			Assert.False(gioco.Gui.giocofinito || gioco.Vede("GAME OVER"));
		}
		
		gioco.Gui.level_health = 0;
		gioco.Fai("wait 0.05", "click Back to menu");
		Assert.True(gioco.Vede("Start Game!"));
	}
	
	[Fact]
	public void Restart_Level_rimette_la_citta_come_all_inizio()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_case", "click ICON_BUILD_case_Livello1", "pick Lotto_N0_1", "wait 5", "click Close");
		GameObject casa = GameObject.Find("CasaCotruita_N1");
		GameObject cittadino = GameObject.Find("Cittadino_N1");
		GUI_Game01 gui = gioco.Gui;
		gui.level_health = 70;
		// Escape opens the menu that holds RESTART LEVEL.
		gioco.Fai("key escape", "click RESTART LEVEL");
		Assert.Equal(5000000, gui.soldidisponibili);
		Assert.Equal(25000, gui.abitanti);
		Assert.Equal(new[] { 130, 130, 130, 130 }, new[] { gui.level_training, gui.level_logistic, gui.level_health, gui.level_consensus });
		// The found objects test false because UnityEngine.Object converts to false once
		// destroyed, so the built house and its citizen must be gone.
		Assert.False(casa || cittadino);
		Assert.Null(GameObject.Find("Lotto_N0_1").GetComponent<Pickup1_Case>().casaCostruita);
		Assert.True(gui.stogiocando);
		// Registro holds every log line since the game began, so this count covers the whole
		// session and not only the restart.
		Assert.Equal(2, gioco.host.Registro.FindAll(r => r == "log: Valore di stogiocando:True").Count);
		Assert.InRange(gui.MyFB_timer, 29.8F, 30);
		Assert.False(gioco.Vede("RESTART LEVEL"));
		gioco.Fai("wait 1");
		Assert.True(gioco.HaScritto("Sono arrivato a PosizioneDopoTutorial"));
		
		// il lotto e' di nuovo libero
		gioco.Fai("click ICON_case", "click ICON_BUILD_case_Livello1", "pick Lotto_N0_1");
		// The new house is found as CasaCotruita_N0, while before the restart the first house was
		// CasaCotruita_N1.
		Assert.NotNull(GameObject.Find("CasaCotruita_N0"));
		
		// Restart Level ferma il calendario dei disastri di prima: ripartendo ogni 25 secondi non ne arriva nessuno
		gioco = Gioco.InGioco();
		for ( int volta = 0; volta < 3; volta++ )
			gioco.Fai("wait 25", "key escape", "click RESTART LEVEL");
		Assert.False(gioco.HaScritto("ESEGUO DISASTRO"));
	}
	
	[Fact]
	public void A_cinquantamila_abitanti_il_livello_e_superato()
	{
		Gioco gioco = Gioco.InGioco();
		gioco.Gui.abitanti = 49999;
		gioco.Fai("wait 0.05");
		Assert.False(gioco.Vede("WELL DONE"));
		// 49999 inhabitants do not complete the level; 50000 does.
		gioco.Gui.abitanti = 50000;
		gioco.Fai("wait 0.05");
		Assert.True(gioco.Vede("<b>WELL DONE !\\nYou have reached 50000 Inhabitants!</b>"));
		Assert.False(gioco.Gui.stogiocando || gioco.Vede("ICON_case"));
		gioco.Fai("click Back to menu");
		Assert.True(gioco.Vede("Start Game!"));
	}
}
