/*
 * Tests for the start of the game: the welcome screen and the intro flight, the main menu and its
 * help, choosing difficulty, nickname and city on the way into the tutorial, the escape menu
 * during play, and turning the soldier. Each test builds a fresh Gioco and drives it with command
 * strings passed to Fai: clicks, typed text, keys and waits. It then checks what Vede finds, what
 * the host logged and which objects GameObject.Find returns. Commands run in order, so each
 * assertion sees the state left by the commands before it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Avvio, menu, nuova partita, menu durante il gioco
public class AvvioTest {
	
	/// <summary>
	/// There are three rejections, one per rule: no '@' at all, a domain with no dot, and a dot
	/// with nothing after it.
	/// </summary>
	[Fact]
	public void VerifyEmailAddress_accetta_un_indirizzo_e_rifiuta_quelli_senza_chiocciola_o_dominio()
	{
		Assert.True(MainMenu.VerifyEmailAddress("mario@roma.it"));
		Assert.False(MainMenu.VerifyEmailAddress("marioroma.it"));
		Assert.False(MainMenu.VerifyEmailAddress("mario@roma"));
		Assert.False(MainMenu.VerifyEmailAddress("mario@roma."));
	}
	
	[Fact]
	public void All_avvio_il_benvenuto_offre_Start_Game_e_la_telecamera_dell_intro_vola()
	{
		Gioco gioco = new Gioco();
		Assert.True(gioco.Vede("Box 383,269,32,32 LogoGAME"));
		Assert.True(gioco.Vede("Start Game!"));
		// il solo errore e' quello che darebbe anche Unity: Pickup1.Start cerca la "Main Camera", spenta durante l'intro
		Assert.Equal(new[] { "Pickup1.Start" }, gioco.host.Registro.Where(r => r.StartsWith("error:")).Select(r => r.Split('(').Last().TrimEnd(')')));
		float z = GameObject.Find("Main Camera2").transform.position.z;
		gioco.Fai("wait 1");
		// One second of waiting must move the intro camera 10 units toward negative z, compared to
		// two decimal places; the game camera is switched off meanwhile, and Find skips inactive
		// objects.
		Assert.Equal(z - 10, GameObject.Find("Main Camera2").transform.position.z, 2);
		Assert.Null(GameObject.Find("Main Camera"));
		
		// nel quarto tratto dell'intro la telecamera e' inclinata di 20 gradi e girata a 270
		gioco.Fai("wait 45");
		Vector3 angoli = GameObject.Find("Main Camera2").transform.eulerAngles;
		// Roll is taken % 360 because eulerAngles can give 360 for a roll just below zero: Degrees
		// adds 360 to a tiny negative angle, and the cast to float rounds 359.9999... up to 360,
		// which % 360 turns into 0.
		Assert.Equal(new[] { 20, 270, 0 }, new[] { angoli.x, angoli.y, angoli.z % 360 }.Select(a => (int)Math.Round(a)));
	}
	
	[Fact]
	public void Il_menu_offre_nuova_partita_aiuto_e_uscita()
	{
		Gioco gioco = new Gioco().Fai("click Start Game!");
		Assert.False(gioco.Vede("Start Game!"));
		Assert.True(gioco.Vede("NEW GAME") && gioco.Vede("HELP") && gioco.Vede("QUIT") && gioco.Vede("logopatch") && gioco.Vede("logocsfvm"));
		
		gioco.Fai("click HELP");
		Assert.True(gioco.Vede("Box 387,134,250,30 OBJECTIVES") && gioco.Vede("reach 50,000 inhabitants"));
		Assert.True(gioco.Vede("CONTROLS") && gioco.Vede("ESC closes a building window"));
		Assert.False(gioco.Vede("NEW GAME"));
		
		gioco.Fai("click BACK");
		Assert.True(gioco.Vede("NEW GAME"));
		Assert.False(gioco.host.Finito);
		gioco.Fai("click QUIT");
		Assert.True(gioco.host.Finito);
	}
	
	[Fact]
	public void Nuova_partita_sceglie_difficolta_nome_e_citta_poi_avvia_il_tutorial()
	{
		Gioco gioco = new Gioco().Fai("click Start Game!", "click NEW GAME");
		Assert.True(gioco.Vede("EASY") && gioco.Vede("MEDIUM") && gioco.Vede("HARD") && gioco.Vede("BACK"));
		Assert.True(gioco.Vede("Disasters strike every 45 to 75 seconds") && gioco.Vede("every 30 to 60") && gioco.Vede("every 25 to 50"));
		gioco.Fai("click BACK");
		Assert.True(gioco.Vede("NEW GAME"));
		
		gioco.Fai("click NEW GAME", "click HARD");
		Assert.Equal("hard", gioco.Gui.difficolta_partita);
		Assert.True(gioco.Vede("Enter your nickname:") && gioco.Vede("Enter the name of your city:"));
		// Field 1 holds the nickname and field 2 the city. "Mar" is one character short of the
		// four that both need, so only the nickname warning shows and CONTINUE stays hidden.
		gioco.Fai("type 1 Mar", "type 2 Roma");
		Assert.True(gioco.Vede("Nickname is not valid ! It must be at least 4 characters! "));
		Assert.False(gioco.Vede("City name is not valid"));
		Assert.False(gioco.Vede("CONTINUE"));
		gioco.Fai("type 1 Mario", "type 2 Rom");
		Assert.True(gioco.Vede("City name is not valid ! It must be at least 4 characters! "));
		gioco.Fai("click BACK");
		Assert.True(gioco.Vede("EASY"));
		
		// Only the city is typed again: the nickname Mario entered before BACK is kept, as the
		// greeting below shows.
		gioco.Fai("click MEDIUM", "type 2 Roma", "click CONTINUE");
		Assert.Equal("medium", gioco.Gui.difficolta_partita);
		Assert.True(gioco.Vede("Hi <b>Mario</b> !") && gioco.Vede("Your city <b>Roma</b> is ready to upgrade to become a Capital!"));
		Assert.True(gioco.Vede("BACK") && gioco.Vede("START!"));
		
		gioco.Fai("click START!");
		Assert.True(gioco.Gui.InizioFasiTutorial);
		Assert.NotNull(GameObject.Find("Main Camera"));
		Assert.Null(GameObject.Find("Main Camera2"));
		gioco.Fai("wait 1");
		// The double backslash makes the expected text hold a literal backslash and n, the form a
		// line break takes in the screen text.
		Assert.True(gioco.Vede("Mayor: <b>Mario</b>\\nCity: <b>Roma</b>") && gioco.Vede("<b>01:59</b>"));
		Assert.True(gioco.Vede(" 500,000") && gioco.Vede(" 25,000"));
		Assert.Equal(4, gioco.host.Schermo.Count(r => r.Contains("progressBarFull")));
		// ogni barra e' larga quanto il suo livello, fino a 100
		gioco.Gui.level_training = 70;
		gioco.Gui.level_logistic = 62;
		gioco.Fai("wait 0.05");
		// Each fill is as wide as its level: 70 at y 205, and 62 in yellow at y 245. The bar at y
		// 285, whose level is left alone, reaches the full 100, and the empty bar at y 205 spans
		// the whole 100.
		Assert.True(gioco.Vede("Box 94,205,70,20 progressBarFull") && gioco.Vede("Box 94,245,62,20 progressBarFull_gialla"));
		Assert.True(gioco.Vede("Box 94,285,100,20 progressBarFull") && gioco.Vede("Box 94,205,100,20 progressBarEmpty"));
		Assert.True(gioco.Vede("Welcome, Mayor!") && gioco.Vede("Continue") && gioco.Vede("Skip Tutorial"));
	}
	
	[Fact]
	public void Escape_apre_il_menu_del_gioco_e_MAIN_MENU_ricostruisce_la_scena()
	{
		Gioco gioco = Gioco.InGioco().Fai("key escape");
		Assert.True(gioco.Vede("RESTART LEVEL") && gioco.Vede("HELP") && gioco.Vede("CONTINUE") && gioco.Vede("MAIN MENU"));
		Assert.False(gioco.Vede("NEW GAME"));
		gioco.Fai("click CONTINUE");
		Assert.False(gioco.Vede("RESTART LEVEL"));
		
		gioco.Fai("key escape", "click HELP");
		Assert.True(gioco.Vede("OBJECTIVES"));
		gioco.Fai("click BACK");
		Assert.True(gioco.Vede("RESTART LEVEL"));
		
		GUI_Game01 vecchio = gioco.Gui;
		gioco.Fai("click MAIN MENU");
		Assert.NotSame(vecchio, gioco.Gui);
		Assert.True(gioco.Vede("Start Game!"));
		
		gioco = Gioco.InGioco().Fai("click ICON_retry");
		Assert.True(gioco.Vede("Start Game!"));
	}
	
	[Fact]
	public void Mysoldier_gira_con_l_asse_orizzontale()
	{
		Gioco gioco = new Gioco();
		Transform soldato = GameObject.Find("Mysoldier").transform;
		gioco.Fai("key right");
		// For a turn about y alone, the quaternion's y is sin(θ/2), so 2·asin(y) in degrees
		// recovers θ. One right key gives 10, and two left keys from there give 10 − 20 = −10, so
		// each press turns 10 degrees.
		Assert.Equal(10, 2 * Math.Asin(soldato.rotation.y) * 180 / Math.PI, 3);
		gioco.Fai("key left", "key left");
		Assert.Equal(-10, 2 * Math.Asin(soldato.rotation.y) * 180 / Math.PI, 3);
	}
}
