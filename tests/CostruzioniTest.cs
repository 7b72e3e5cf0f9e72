/*
 * Tests for building the city: the tax countdown, houses on road lots, the four kinds of building
 * with their prices and effects, the camera flight after the tutorial, and the road cylinder that
 * adds the next road. The assertions imply that Gioco.InGioco starts with 5,000,000 in cash,
 * 25,000 inhabitants and every level at 130. Each test checks how money, inhabitants and levels
 * move after a build. Building takes five seconds, so most checks follow a "wait 5".
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Case, edifici, strade, volo della telecamera, tasse e i conti alla rovescia
public class CostruzioniTest {
	
	[Fact]
	public void Il_timer_scende_e_a_zero_arrivano_le_tasse_degli_abitanti()
	{
		Gioco gioco = Gioco.InGioco().Fai("wait 10");
		Assert.True(gioco.Vede("<b>01:49</b>"));
		gioco.Gui.MyFB_timer = 0.5F;
		// With half a second left, one second of waiting crosses zero. Taxes of 3 per inhabitant
		// (3 × 25,000 = 75,000) lift cash to 5,075,000, and the timer restarts near 30, leaving
		// about 29.5.
		gioco.Fai("wait 1");
		Assert.Equal(5075000, gioco.Gui.soldidisponibili);
		Assert.InRange(gioco.Gui.MyFB_timer, 29, 30);
		Assert.True(gioco.Vede(" 5,075,000"));
	}
	
	[Fact]
	public void Una_casa_sorge_sul_lotto_cinque_secondi_dopo_e_il_lotto_resta_occupato()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_case");
		Assert.True(gioco.Vede("Select a\\nresidential\\ncenter"));
		Assert.True(gioco.Vede("Price: 250000 €") && gioco.Vede("Price: 400000 €") && gioco.Vede("Price: 600000 €"));
		Assert.True(gioco.Vede("Inhabitants: 500") && gioco.Vede("Inhabitants: 1000") && gioco.Vede("Inhabitants: 2000"));
		// i segnaposto dei lotti si vedono sulla strada costruita, non su quella col cilindro
		Assert.True(GameObject.Find("Stradainstallata_N0").transform.FindChild("CasaInstallPart1").active);
		Assert.False(GameObject.Find("Stradainstallata_N1").transform.FindChild("CasaInstallPart1").active);
		
		gioco.Fai("click ICON_BUILD_case_Livello2", "pick Lotto_N0_1");
		GameObject casa = GameObject.Find("CasaCotruita_N1");
		Assert.Equal(-300, casa.transform.position.y);
		Assert.Equal(1, gioco.Gui.CaseInCostruzione);
		// Close aspetta la fine della casa
		gioco.Fai("click Close");
		// While CaseInCostruzione is 1, Close only logs the count and the residential window stays
		// open.
		Assert.True(gioco.HaScritto("Ci sono -1- case in costruzione ancora!"));
		Assert.True(gioco.Vede("residential"));
		
		gioco.Fai("wait 5");
		GUI_Game01 gui = gioco.Gui;
		// After five seconds the house stands at ground level. Level 2 gives 5,000,000 − 400,000 =
		// 4,600,000 in cash and 25,000 + 1,000 = 26,000 inhabitants, and each of the four levels
		// rises by 8 from 130.
		Assert.Equal(0, casa.transform.position.y);
		Assert.Equal(4600000, gui.soldidisponibili);
		Assert.Equal(26000, gui.abitanti);
		Assert.Equal(new[] { 138, 138, 138, 138 }, new[] { gui.level_training, gui.level_logistic, gui.level_health, gui.level_consensus });
		Assert.Equal(0, gui.CaseInCostruzione);
		Assert.Same(casa, GameObject.Find("Lotto_N0_1").GetComponent<Pickup1_Case>().casaCostruita);
		
		// un lotto occupato non prende una seconda casa; uno libero si'
		gioco.Fai("pick Lotto_N0_1");
		Assert.Null(GameObject.Find("CasaCotruita_N2"));
		gioco.Fai("pick Lotto_N0_2");
		Assert.NotNull(GameObject.Find("CasaCotruita_N2"));
		gioco.Fai("wait 5", "click Close");
		Assert.False(gioco.Vede("residential"));
		Assert.True(gioco.Vede("ICON_case"));
	}
	
	[Fact]
	public void Senza_soldi_il_lotto_resta_libero_e_si_vede_l_avviso()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_case", "click ICON_BUILD_case_Livello3");
		gioco.Gui.soldidisponibili = 500000;
		// Level 3 costs 600,000, more than the 500,000 left, so no house is started.
		gioco.Fai("pick Lotto_N0_1");
		Assert.Null(GameObject.Find("CasaCotruita_N1"));
		Assert.Equal(0, gioco.Gui.CaseInCostruzione);
		Assert.True(gioco.Vede("You don't have enough money to build !"));
		gioco.Fai("click Close");
		Assert.False(gioco.Vede("You don't have enough money to build !"));
		Assert.True(gioco.Vede("residential"));
	}
	
	[Fact]
	public void Ogni_finestra_degli_edifici_mostra_prezzi_ed_effetti()
	{
		Gioco gioco = Gioco.InGioco();
		foreach ( (string icona, string titolo, string prezzi, string effetti) in new[] {
			("ICON_Ospedali", "Relief Center", "150000 350000 900000", "10 30 80"),
			("ICON_CentriFormazione", "Training Center", "350000 800000 1500000", "20 50 80"),
			("ICON_UnitaProtezCivile", "CP Unit", "100000 250000 550000", "15 30 50"),
			("ICON_Intrattenimento", "Entertainment", "500000 1000000 2500000", "20 50 80") } )
		{
			gioco.Fai("click " + icona);
			Assert.True(gioco.Vede("Window 25,598,974,150 Select\\n" + titolo));
			// Split(' ', 3)[2] drops the first two words of a screen line, its kind and its
			// rectangle, as in "Window 25,598,974,150 ...". So "Box 1,2,3,4 Price: 150000 €" gives
			// "Price: 150000 €", which is compared in screen order with the three prices.
			Assert.Equal(prezzi.Split(' ').Select(p => "Price: " + p + " €"), gioco.host.Schermo.Where(r => r.Contains("Price:")).Select(r => r.Split(' ', 3)[2]));
			Assert.Equal(effetti.Split(' ').Select(e => "Effect: " + e + " %"), gioco.host.Schermo.Where(r => r.Contains("Effect:")).Select(r => r.Split(' ', 3)[2]));
			gioco.Fai("click Close");
			Assert.False(gioco.Vede(titolo));
		}
	}
	
	[Fact]
	public void Un_edificio_ordinato_sorge_dopo_il_volo_e_il_conto_alla_rovescia()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_Ospedali", "click ICON_BUILD_soccorso_Livello2");
		GUI_Game01 gui = gioco.Gui;
		Assert.True(gui.stocostruendo);
		GameObject edificio = gui.Edificio1_DaCostruire;
		Assert.Equal(-290, edificio.transform.position.y);
		// un secondo ordine mentre si costruisce e' rifiutato
		gioco.Fai("click ICON_BUILD_soccorso_Livello1");
		Assert.True(gioco.HaScritto("Sto già costruendo un edificio!"));
		Assert.Equal(0, gui.BST1_index);
		
		gioco.Fai("wait 5");
		// Five seconds later the building has risen 300, to y 10. A level-2 relief center gives
		// 5,000,000 − 350,000 = 4,650,000 and health 130 + 30 = 160, while training stays at 130.
		Assert.Equal(10, edificio.transform.position.y);
		Assert.Equal(4650000, gui.soldidisponibili);
		Assert.Equal(160, gui.level_health);
		Assert.Equal(130, gui.level_training);
		Assert.False(gui.stocostruendo);
		
		// del secondo livello c'e' un solo centro: un altro ordine non costruisce nulla
		gioco.Fai("click ICON_BUILD_soccorso_Livello2", "wait 5");
		Assert.False(gui.stocostruendo);
		Assert.Equal(4650000, gui.soldidisponibili);
		Assert.Equal(160, gui.level_health);
	}
	
	[Fact]
	public void Lo_stadio_parte_sotto_terra_e_sorge_a_terra_come_gli_altri_edifici()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_Intrattenimento", "click ICON_BUILD_Intrattenimento_Livello3");
		GameObject stadio = gioco.Gui.Edificio1_DaCostruire;
		// The stadium, level 3 of entertainment, rises from −290 to 10 like the others. 5,000,000
		// − 2,500,000 leaves 2,500,000, and consensus becomes 130 + 80 = 210.
		Assert.Equal(-290, stadio.transform.position.y);
		gioco.Fai("wait 5");
		Assert.Equal(10, stadio.transform.position.y);
		Assert.Equal(2500000, gioco.Gui.soldidisponibili);
		Assert.Equal(210, gioco.Gui.level_consensus);
	}
	
	[Fact]
	public void Gli_edifici_di_un_tipo_finiscono_e_senza_soldi_non_si_ordina()
	{
		Gioco gioco = Gioco.InGioco().Fai("click ICON_UnitaProtezCivile");
		GUI_Game01 gui = gioco.Gui;
		// The test places one order per unit of BUILD_ProteCivile_Tipo1, five seconds each. The
		// totals checked below fit two units: 2 × 100,000 spent, and logistic at 130 + 2 × 15 =
		// 160.
		for ( int unita = 0; unita < gui.BUILD_ProteCivile_Tipo1.Length; unita++ )
			gioco.Fai("click ICON_BUILD_unitaProtCiv_Livello1", "wait 5");
		Assert.Equal(160, gui.level_logistic);
		// One order past the last unit builds nothing: only the log line appears, and neither
		// logistic nor cash moves.
		gioco.Fai("click ICON_BUILD_unitaProtCiv_Livello1", "wait 5");
		Assert.True(gioco.HaScritto("Ho fatto tutti i BPT1"));
		Assert.Equal(160, gui.level_logistic);
		Assert.Equal(4800000, gui.soldidisponibili);
		
		gui.soldidisponibili = 500000;
		// Level 3 costs 550,000, more than the 500,000 set just above, so building never starts
		// and the warning stays until Close.
		gioco.Fai("click ICON_BUILD_unitaProtCiv_Livello3");
		Assert.False(gui.stocostruendo);
		Assert.True(gioco.Vede("You don't have enough money to build !"));
		gioco.Fai("click Close");
		Assert.False(gioco.Vede("enough money"));
	}
	
	[Fact]
	public void La_telecamera_vola_sul_luogo_lo_guarda_e_poi_rende_i_comandi()
	{
		Gioco gioco = Gioco.NuovaPartita().Fai("click Skip Tutorial");
		GameObject telecamera = GameObject.Find("Main Camera");
		// During the flight after Skip Tutorial, the camera carries GoTo and a SmoothLookAt aimed
		// at TargetDopoTutorial, MouseLook is off, and no icons show.
		Assert.NotNull(telecamera.GetComponent<GoTo>());
		Assert.Same(GameObject.Find("TargetDopoTutorial").transform, telecamera.GetComponent<SmoothLookAt>().target);
		Assert.False(telecamera.GetComponent<MouseLook>().enabled);
		Assert.False(gioco.Vede("ICON_case"));
		
		gioco.Fai("wait 1");
		Assert.True(gioco.HaScritto("Sono arrivato a PosizioneDopoTutorial"));
		// On arrival both flight components are gone, the camera is within 5 units of
		// PosizioneDopoTutorial, and look and movement controls are back on.
		Assert.Null(telecamera.GetComponent<GoTo>());
		Assert.Null(telecamera.GetComponent<SmoothLookAt>());
		Assert.InRange(Vector3.Distance(telecamera.transform.position, GameObject.Find("PosizioneDopoTutorial").transform.position), 0, 5);
		// guarda il bersaglio, in basso a destra davanti a lei
		Assert.NotEqual(0, telecamera.transform.rotation.y);
		Assert.True(telecamera.GetComponent<MouseLook>().enabled && telecamera.GetComponent<FPSInputController>().enabled);
		Assert.True(gioco.Vede("ICON_case"));
	}
	
	[Fact]
	public void Il_cilindro_della_strada_costruisce_la_strada_seguente()
	{
		Gioco gioco = Gioco.InGioco().Fai("pick Stradainstallata_N1");
		// Picking N1's cylinder builds N2 at z 520, and the Pickup1 component moves to the new
		// road: it is found on N2 and gone from N1.
		Assert.True(gioco.HaScritto("Ho costruito con il PIU !"));
		GameObject nuova = GameObject.Find("Stradainstallata_N2");
		Assert.Equal(520, nuova.transform.position.z);
		Assert.NotNull(nuova.GetComponent<Pickup1>());
		Assert.Equal(2, gioco.Gui.TotStradeCostruite);
		Assert.Null(GameObject.Find("Stradainstallata_N1").GetComponent("Pickup1"));
		
		gioco.Fai("pick Stradainstallata_N2");
		Assert.Equal(630, GameObject.Find("Stradainstallata_N3").transform.position.z);
		// la strada costruita mostra i suoi lotti nella finestra delle case
		gioco.Fai("click ICON_case");
		Assert.True(GameObject.Find("Stradainstallata_N1").transform.FindChild("CasaInstallPart1").active);
		Assert.False(GameObject.Find("Stradainstallata_N3").transform.FindChild("CasaInstallPart1").active);
		
		// i lotti della strada nuova tengono i loro nomi: si scelgono col percorso
		gioco.Fai("click ICON_BUILD_case_Livello1", "pick Stradainstallata_N2/Lotto_N1_1", "wait 5");
		// A level-1 house gives 5,000,000 − 250,000 = 4,750,000 and 25,000 + 500 = 25,500.
		Assert.Equal(4750000, gioco.Gui.soldidisponibili);
		Assert.Equal(25500, gioco.Gui.abitanti);
		// Find reads "Stradainstallata_N2/Lotto_N1_1" as a path, so only the lot under N2 gets the
		// house, while the lot with the same name under N1 stays empty.
		Assert.Same(GameObject.Find("CasaCotruita_N1"), GameObject.Find("Stradainstallata_N2/Lotto_N1_1").GetComponent<Pickup1_Case>().casaCostruita);
		Assert.Null(GameObject.Find("Stradainstallata_N1/Lotto_N1_1").GetComponent<Pickup1_Case>().casaCostruita);
	}
}
