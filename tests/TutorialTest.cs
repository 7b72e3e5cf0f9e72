/*
 * Tests the tutorial by playing a new game through it. Each build phase uses Costruisci, which
 * clicks a category icon, waits for taxes until the price is affordable, then builds the first
 * level and checks that InizioFasiTutorial_step moved on by one. The earthquake phase and End
 * Tutorial follow. Skip Tutorial is checked for starting the game at once with the starting values
 * restored.
 */
using UnityEngine;
using Xunit;

// Il tutorial, la sua fine e Skip Tutorial, e il conto alla rovescia che lo manda avanti
public class TutorialTest {
	
	// il giocatore aspetta le tasse finche' non ha i soldi
	static void AspettaSoldi(Gioco gioco, int prezzo)
	{
		// The loop ends only once the balance reaches the price, and each round moves game time on
		// by 5 seconds.
		while ( gioco.Gui.soldidisponibili < prezzo )
			gioco.Fai("wait 5");
	}
	
	// sceglie il primo livello e aspetta che l'edificio sorga: il tutorial va avanti di una fase
	static void Costruisci(Gioco gioco, string icona, string livello1, int prezzo, int fase)
	{
		gioco.Fai("click " + icona);
		// Clicking the icon also advances the step, so a call for phase 8 finds step 8 after the
		// click and step 9 after the building is up; the next call then starts at 10.
		Assert.Equal(fase, gioco.Gui.InizioFasiTutorial_step);
		AspettaSoldi(gioco, prezzo);
		gioco.Fai("click " + livello1, "wait 5");
		Assert.Equal(fase + 1, gioco.Gui.InizioFasiTutorial_step);
		Assert.False(gioco.Gui.stocostruendo);
	}
	
	[Fact]
	public void Il_tutorial_guida_dalle_prime_case_al_terremoto_e_finisce_con_la_partita()
	{
		Gioco gioco = Gioco.NuovaPartita();
		// Five Continue clicks bring the step to 5, so the houses icon below moves it to 6.
		for ( int fase = 0; fase < 5; fase++ )
			gioco.Fai("click Continue");
		Assert.True(gioco.Vede("Click the HOUSES icon") && gioco.Vede("ICON_FrecciaTutorial"));
		
		gioco.Fai("click ICON_case");
		Assert.Equal(6, gioco.Gui.InizioFasiTutorial_step);
		Assert.True(gioco.Vede("Select a\\nresidential\\ncenter") && gioco.Vede("Choose a residential center"));
		Assert.True(GameObject.Find("Stradainstallata_N0").transform.FindChild("CasaInstallPart1").active);
		gioco.Fai("click ICON_BUILD_case_Livello1", "pick Lotto_N0_1", "wait 5");
		// alla fine della casa la finestra si chiude e si passa alla fase 7
		Assert.Equal(7, gioco.Gui.InizioFasiTutorial_step);
		Assert.False(gioco.Vede("residential"));
		// The first house adds 500 inhabitants to the 25000 a game starts with.
		Assert.Equal(25500, gioco.Gui.abitanti);
		
		Costruisci(gioco, "ICON_UnitaProtezCivile", "ICON_BUILD_unitaProtCiv_Livello1", 100000, 8);
		Assert.Equal(150, gioco.Gui.level_logistic);
		Costruisci(gioco, "ICON_CentriFormazione", "ICON_BUILD_CentriFormazione_Livello1", 350000, 10);
		Costruisci(gioco, "ICON_Intrattenimento", "ICON_BUILD_Intrattenimento_Livello1", 500000, 12);
		Costruisci(gioco, "ICON_Ospedali", "ICON_BUILD_soccorso_Livello1", 150000, 14);
		Assert.True(gioco.Vede("Press Continue to see what an earthquake does"));
		
		gioco.Fai("click Continue");
		Assert.Equal(16, gioco.Gui.InizioFasiTutorial_step);
		Assert.True(gioco.Gui.effetto_terremoto && gioco.Vede("OH NO! A DISASTER IS OCCURRING!"));
		Assert.False(gioco.Vede("The earthquake is shaking"));
		// About 26 seconds after the earthquake starts, the tutorial reaches its last step, 17.
		gioco.Fai("wait 26");
		Assert.Equal(17, gioco.Gui.InizioFasiTutorial_step);
		Assert.True(gioco.Vede("The tutorial is over") && gioco.Vede("End Tutorial"));
		
		gioco.Fai("click End Tutorial");
		GUI_Game01 gui = gioco.Gui;
		Assert.False(gui.InizioFasiTutorial);
		Assert.Equal(5000000, gui.soldidisponibili);
		Assert.Equal(new[] { 130, 130, 130, 130 }, new[] { gui.level_training, gui.level_logistic, gui.level_health, gui.level_consensus });
		Assert.Null(GameObject.Find("CasaCotruita_N1"));
		foreach ( string edificio in gui.EdificiTutorial )
			Assert.Null(GameObject.Find(edificio));
		Assert.True(gioco.HaScritto("PARTO STO GIOCANDO"));
		gioco.Fai("wait 1");
		Assert.True(gioco.Vede("ICON_case") && gioco.Vede("ICON_Tornado") && gioco.Vede("ICON_rain"));
	}
	
	[Fact]
	public void Skip_Tutorial_avvia_subito_la_partita()
	{
		Gioco gioco = Gioco.NuovaPartita().Fai("click Continue", "click Continue");
		// The population is changed before skipping, so the later 25000 shows that Skip Tutorial
		// sets it back.
		gioco.Gui.abitanti = 30000;
		gioco.Fai("click Skip Tutorial");
		GUI_Game01 gui = gioco.Gui;
		Assert.False(gui.InizioFasiTutorial);
		Assert.True(gui.stogiocando);
		Assert.Equal(5000000, gui.soldidisponibili);
		Assert.Equal(25000, gui.abitanti);
		Assert.Equal(new[] { 130, 130, 130, 130 }, new[] { gui.level_training, gui.level_logistic, gui.level_health, gui.level_consensus });
		Assert.False(gioco.Vede("Skip Tutorial") || gioco.Vede("A resilient city"));
		Assert.True(gioco.HaScritto("PARTO STO GIOCANDO"));
		gioco.Fai("wait 1");
		Assert.True(gioco.Vede("ICON_case") && gioco.Vede("ICON_Terremoto"));
	}
}
