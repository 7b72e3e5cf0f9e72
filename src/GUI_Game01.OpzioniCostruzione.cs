/*
 * Draws the three-tier construction bar for the sector named by boxOpzioni and runs a two-step
 * build. A click checks the busy flag and the money, activates the next unused template for that
 * sector and tier, and clones it lower down. It also stores the pending cost and stat gain in
 * fields. The same call then clones the scene object Info_Testo3D_STD above the building, starts
 * its CountDown and links the two by the building's name. CostruisciEdificio, when called, lifts
 * the pending clone by 300 and applies the stored cost and gains, so it relies on fields this
 * method left behind. DisegnaCostruzioneCase separately opens the residential window.
 */
using UnityEngine;

public partial class GUI_Game01 : MonoBehaviour
{
    /// <summary>
    /// GUI.Button and GUI.Label only work during OnGUI, so this has to run from there. Each
    /// argument triple describes one tier: the icon, the caption, the price checked against
    /// soldidisponibili, and incidenza, the percentage copied into the sector's gap field. The
    /// sector comes from boxOpzioni, not from the arguments.
    /// </summary>
    public virtual void Disegna_Opzioni_Costruzione(Texture2D ICON_1, Texture2D ICON_2, Texture2D ICON_3, string testo1, string testo2, string testo3, float price1, float price2, float price3, float incidenza1, float incidenza2, float incidenza3)
    {
        // The captions show as bold only if gui_soloTesto has rich text enabled; otherwise the
        // tags appear literally.
        testo1 = "<b>" + testo1 + "</b>";
        testo2 = "<b>" + testo2 + "</b>";
        testo3 = "<b>" + testo3 + "</b>";
        // This changes the shared guiStyleFore field, so the upper-left alignment stays in effect
        // for anything drawn later with that style.
        guiStyleFore.alignment = TextAnchor.UpperLeft;
        // Horizontal cursor for the three tiers. It starts at 180 and moves on after each tier by
        // icon width/4 + 60 + larghezzaTesto.
        int posizioneX = 180;
        int larghezzaTesto = 100;
        GUIStyle stile1;
        GUIStyle stile2;
        GUIStyle stile3;
        // Highlights the last tier chosen. The handlers below set Tipidi_Edificio_InCostruzione
        // and nothing here resets it, so the highlight stays after a build starts. Any other
        // value, null included, leaves all three buttons unhighlighted.
        if (Tipidi_Edificio_InCostruzione == "livello01")
        {
            stile1 = gui_bottoneScelto;
            stile2 = gui_bottoneScelto_NO;
            stile3 = gui_bottoneScelto_NO;
        }
        else
        {
            if (Tipidi_Edificio_InCostruzione == "livello02")
            {
                stile1 = gui_bottoneScelto_NO;
                stile2 = gui_bottoneScelto;
                stile3 = gui_bottoneScelto_NO;
            }
            else
            {
                if (Tipidi_Edificio_InCostruzione == "livello03")
                {
                    stile1 = gui_bottoneScelto_NO;
                    stile2 = gui_bottoneScelto_NO;
                    stile3 = gui_bottoneScelto;
                }
                else
                {
                    stile1 = gui_bottoneScelto_NO;
                    stile2 = gui_bottoneScelto_NO;
                    stile3 = gui_bottoneScelto_NO;
                    // With no tier selected, the pending cost and every gap are zeroed on each
                    // call. A later CostruisciEdificio would then deduct nothing and add no stat
                    // gain.
                    costoEdificio = 0f;
                    aumentoAbitanti = 0f;
                    gapTraining = 0f;
                    gapLogistic = 0f;
                    gapSalutePopolazione = 0f;
                    gapConsenso = 0f;
                }
            }
        }
        // The icon is drawn at a quarter of the texture size using integer division. A 256x256
        // texture gives a 64x64 button; a width of 250 gives 62.
        if (GUI.Button(new Rect(posizioneX, 10f, ICON_1.width / 4, ICON_1.height / 4), ICON_1, stile1))
        {
            // While a build is pending, stocostruendo blocks another one, and a click only logs.
            if (!stocostruendo)
            {
                // Equality is enough: with 500 available and price1 at 500, the build goes ahead.
                // Money is not taken here; the price is only stored in costoEdificio and
                // subtracted by CostruisciEdificio.
                if (!(soldidisponibili < price1))
                {
                    // These flags are set before the sector branch. Branches that cannot build put
                    // stocostruendo back to false, but Tipidi_Edificio_InCostruzione and
                    // PossoCostruire keep their new values.
                    stocostruendo = true;
                    Tipidi_Edificio_InCostruzione = "livello01";
                    PossoCostruire = true;
                    print("Devo costruire un edificio di tipo 1 per il settore: " + boxOpzioni);
                    // Dispatches on boxOpzioni. A value matching none of the five sectors builds
                    // nothing and leaves stocostruendo true.
                    if (boxOpzioni == "soccorso")
                    {
                        // BST1_index walks the template array once, so each template is used at
                        // most once. After the last one, a click only clears the busy flag.
                        if (BST1_index < BUILD_Soccorso_Tipo1.Length)
                        {
                            // The template is activated before cloning because Instantiate copies
                            // the active state; an inactive template would give an inactive clone.
                            BUILD_Soccorso_Tipo1[BST1_index].active = true;
                            // The template is lowered by 300 only while it is above zero: y 50
                            // becomes -250, while y 0 or below stays put. CostruisciEdificio later
                            // raises the clone by 300 either way.
                            if (!(BUILD_Soccorso_Tipo1[BST1_index].transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_Soccorso_Tipo1[BST1_index].transform.position.y + -300f;
                                // transform.position returns a Vector3 copy, so the changed vector
                                // has to be assigned back for the move to happen.
                                Vector3 posizione = BUILD_Soccorso_Tipo1[BST1_index].transform.position;
                                posizione.y = nuovaY;
                                BUILD_Soccorso_Tipo1[BST1_index].transform.position = posizione;
                            }
                            // The clone, not the template, becomes the pending building. It
                            // appears at the template's possibly lowered position and rotation.
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Soccorso_Tipo1[BST1_index], BUILD_Soccorso_Tipo1[BST1_index].transform.position, BUILD_Soccorso_Tipo1[BST1_index].transform.rotation);
                            // This makes the block at the end of this method create the countdown
                            // label for this clone in the same call.
                            avviacostruzione = true;
                            // Only this sector's gap is written; the other three keep their
                            // earlier values, and CostruisciEdificio adds all four.
                            gapSalutePopolazione = incidenza1;
                            // The relief sector uses position/target pair 0 for tier 1; tiers 2
                            // and 3 use pairs 1 and 2.
                            vaieguarda(PosizioneRelief[0], TargetRelief[0]);
                            BST1_index++;
                        }
                        else
                        {
                            // With the templates used up, the busy flag is cleared, but
                            // costoEdificio is still set to price1 below.
                            stocostruendo = false;
                            Debug.Log("Li ho fatti tutti e BST1_index è " + BST1_index);
                        }
                    }
                    else if (boxOpzioni == "formazione")
                    {
                        // Formation tier 1 has a single template, so BCT1_index allows only one
                        // build.
                        if (BCT1_index < 1)
                        {
                            BUILD_CentriFormazione_Tipo1.active = true;
                            if (!(BUILD_CentriFormazione_Tipo1.transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_CentriFormazione_Tipo1.transform.position.y + -300f;
                                Vector3 posizione = BUILD_CentriFormazione_Tipo1.transform.position;
                                posizione.y = nuovaY;
                                BUILD_CentriFormazione_Tipo1.transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_CentriFormazione_Tipo1, BUILD_CentriFormazione_Tipo1.transform.position, BUILD_CentriFormazione_Tipo1.transform.rotation);
                            avviacostruzione = true;
                            gapTraining = incidenza1;
                            vaieguarda(PosizioneFormazione[0], TargetFormazione[0]);
                            BCT1_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                        }
                    }
                    else if (boxOpzioni == "protezionecivile")
                    {
                        // Civil protection uses the same position/target pair for every tier and
                        // index.
                        if (BPT1_index < BUILD_ProteCivile_Tipo1.Length)
                        {
                            BUILD_ProteCivile_Tipo1[BPT1_index].active = true;
                            // Here the test is y != 0 rather than y > 0, so a template already
                            // below zero is lowered again: y -250 becomes -550.
                            if (BUILD_ProteCivile_Tipo1[BPT1_index].transform.position.y != 0f)
                            {
                                float nuovaY = BUILD_ProteCivile_Tipo1[BPT1_index].transform.position.y + -300f;
                                Vector3 posizione = BUILD_ProteCivile_Tipo1[BPT1_index].transform.position;
                                posizione.y = nuovaY;
                                BUILD_ProteCivile_Tipo1[BPT1_index].transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_ProteCivile_Tipo1[BPT1_index], BUILD_ProteCivile_Tipo1[BPT1_index].transform.position, BUILD_ProteCivile_Tipo1[BPT1_index].transform.rotation);
                            avviacostruzione = true;
                            gapLogistic = incidenza1;
                            vaieguarda(PosizioneProtCivile, TargetProtCivile);
                            BPT1_index++;
                        }
                        else
                        {
                            Debug.Log("Ho fatto tutti i BPT1");
                            stocostruendo = false;
                        }
                    }
                    else
                    {
                        // Industry skips the pending-build path. The next of three pre-placed
                        // objects is activated at once and the busy flag is cleared immediately.
                        // No clone, label, vaieguarda call or gap follows. BUILD_Produzione_Tipo1
                        // needs at least three entries.
                        if (boxOpzioni == "industrie")
                        {
                            if (CentriProdu_Costruiti_tipo1 < 3)
                            {
                                BUILD_Produzione_Tipo1[CentriProdu_Costruiti_tipo1].active = true;
                                CentriProdu_Costruiti_tipo1++;
                                stocostruendo = false;
                            }
                            else
                            {
                                stocostruendo = false;
                            }
                        }
                        else
                        {
                            if (boxOpzioni == "intrattenimento")
                            {
                                Debug.Log("Inizio costruzione e BIT1_index è " + BIT1_index);
                                // BIT1_index also indexes PosizioneEntertainment1 and
                                // TargetEntertainment1, so those arrays need at least as many
                                // entries as BUILD_Intrattieni_Tipo1.
                                if (BIT1_index < BUILD_Intrattieni_Tipo1.Length)
                                {
                                    Debug.Log("Metto active e BIT1_index è " + BIT1_index);
                                    BUILD_Intrattieni_Tipo1[BIT1_index].active = true;
                                    Debug.Log("Metto edificio da costruire è " + BIT1_index);
                                    if (!(BUILD_Intrattieni_Tipo1[BIT1_index].transform.position.y <= 0f))
                                    {
                                        float nuovaY = BUILD_Intrattieni_Tipo1[BIT1_index].transform.position.y + -300f;
                                        Vector3 posizione = BUILD_Intrattieni_Tipo1[BIT1_index].transform.position;
                                        posizione.y = nuovaY;
                                        BUILD_Intrattieni_Tipo1[BIT1_index].transform.position = posizione;
                                    }
                                    Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Intrattieni_Tipo1[BIT1_index], BUILD_Intrattieni_Tipo1[BIT1_index].transform.position, BUILD_Intrattieni_Tipo1[BIT1_index].transform.rotation);
                                    avviacostruzione = true;
                                    Debug.Log("Metto edificio a - 300 da costruire è " + BIT1_index);
                                    gapConsenso = incidenza1;
                                    Debug.Log("Vado e guardo da costruire è " + BIT1_index);
                                    vaieguarda(PosizioneEntertainment1[BIT1_index], TargetEntertainment1[BIT1_index]);
                                    BIT1_index++;
                                }
                                else
                                {
                                    stocostruendo = false;
                                    Debug.Log("Li ho fatti tutti e BIT1_index è " + BIT1_index);
                                }
                            }
                        }
                    }
                    // This is recorded whenever the money check passed, including the industry
                    // path and paths with no template left. The next CostruisciEdificio deducts
                    // whatever value is here at that time.
                    costoEdificio = price1;
                }
                else
                {
                    // These set the message flag and text; nothing in this method shows or clears
                    // them.
                    infobox_nosoldi = true;
                    infobox_text = "You don't have enough money to build !";
                }
            }
            else
            {
                Debug.Log("Sto già costruendo un edificio!");
            }
        }
        // The labels sit 3 px right of the icon. With posizioneX at 180 and a 64 px icon they
        // start at x 247, with the caption at y 15, the price at 65 and the effect at 85.
        GUI.Label(new Rect(posizioneX + 3 + ICON_1.width / 4, 15f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), testo1, gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_1.width / 4, 65f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Price: " + price1 + " €", gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_1.width / 4, 85f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Effect: " + incidenza1 + " %", gui_soloTesto);
        // Moves to the next tier: 180 + 64 + 60 + 100 gives 404 for a 64 px icon.
        posizioneX = ICON_1.width / 4 + 60 + larghezzaTesto + posizioneX;
        // Tier 2 follows tier 1 but uses livello02, price2 and incidenza2. Relief, formation and
        // entertainment each offer one template, guarded by an index below 1.
        if (GUI.Button(new Rect(posizioneX, 10f, ICON_2.width / 4, ICON_2.height / 4), ICON_2, stile2))
        {
            if (!stocostruendo)
            {
                if (!(soldidisponibili < price2))
                {
                    stocostruendo = true;
                    Tipidi_Edificio_InCostruzione = "livello02";
                    PossoCostruire = true;
                    print("Devo costruire un edificio di tipo 2 per il settore: " + boxOpzioni);
                    if (boxOpzioni == "soccorso")
                    {
                        if (BST2_index < 1)
                        {
                            BUILD_Soccorso_Tipo2.active = true;
                            if (!(BUILD_Soccorso_Tipo2.transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_Soccorso_Tipo2.transform.position.y + -300f;
                                Vector3 posizione = BUILD_Soccorso_Tipo2.transform.position;
                                posizione.y = nuovaY;
                                BUILD_Soccorso_Tipo2.transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Soccorso_Tipo2, BUILD_Soccorso_Tipo2.transform.position, BUILD_Soccorso_Tipo2.transform.rotation);
                            avviacostruzione = true;
                            gapSalutePopolazione = incidenza2;
                            vaieguarda(PosizioneRelief[1], TargetRelief[1]);
                            BST2_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                        }
                    }
                    else if (boxOpzioni == "formazione")
                    {
                        if (BCT2_index < 1)
                        {
                            BUILD_CentriFormazione_Tipo2.active = true;
                            if (!(BUILD_CentriFormazione_Tipo2.transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_CentriFormazione_Tipo2.transform.position.y + -300f;
                                Vector3 posizione = BUILD_CentriFormazione_Tipo2.transform.position;
                                posizione.y = nuovaY;
                                BUILD_CentriFormazione_Tipo2.transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_CentriFormazione_Tipo2, BUILD_CentriFormazione_Tipo2.transform.position, BUILD_CentriFormazione_Tipo2.transform.rotation);
                            avviacostruzione = true;
                            gapTraining = incidenza2;
                            vaieguarda(PosizioneFormazione[1], TargetFormazione[1]);
                            BCT2_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                        }
                    }
                    else if (boxOpzioni == "protezionecivile")
                    {
                        // Unlike civil protection tier 1, this tier lowers the template only when
                        // y > 0.
                        if (BPT2_index < BUILD_ProteCivile_Tipo2.Length)
                        {
                            BUILD_ProteCivile_Tipo2[BPT2_index].active = true;
                            if (!(BUILD_ProteCivile_Tipo2[BPT2_index].transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_ProteCivile_Tipo2[BPT2_index].transform.position.y + -300f;
                                Vector3 posizione = BUILD_ProteCivile_Tipo2[BPT2_index].transform.position;
                                posizione.y = nuovaY;
                                BUILD_ProteCivile_Tipo2[BPT2_index].transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_ProteCivile_Tipo2[BPT2_index], BUILD_ProteCivile_Tipo2[BPT2_index].transform.position, BUILD_ProteCivile_Tipo2[BPT2_index].transform.rotation);
                            avviacostruzione = true;
                            gapLogistic = incidenza2;
                            vaieguarda(PosizioneProtCivile, TargetProtCivile);
                            BPT2_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                            Debug.Log("Ho finito i tutti BPT2");
                        }
                    }
                    else
                    {
                        if (boxOpzioni == "industrie")
                        {
                            if (CentriProdu_Costruiti_tipo2 < 3)
                            {
                                // The industry counters are separate per tier, so each tier can
                                // activate up to three of its own objects.
                                BUILD_Produzione_Tipo2[CentriProdu_Costruiti_tipo2].active = true;
                                CentriProdu_Costruiti_tipo2++;
                                stocostruendo = false;
                            }
                            else
                            {
                                stocostruendo = false;
                            }
                        }
                        else
                        {
                            if (boxOpzioni == "intrattenimento")
                            {
                                if (BIT2_index < 1)
                                {
                                    BUILD_Intrattieni_Tipo2.active = true;
                                    if (!(BUILD_Intrattieni_Tipo2.transform.position.y <= 0f))
                                    {
                                        float nuovaY = BUILD_Intrattieni_Tipo2.transform.position.y + -300f;
                                        Vector3 posizione = BUILD_Intrattieni_Tipo2.transform.position;
                                        posizione.y = nuovaY;
                                        BUILD_Intrattieni_Tipo2.transform.position = posizione;
                                    }
                                    Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Intrattieni_Tipo2, BUILD_Intrattieni_Tipo2.transform.position, BUILD_Intrattieni_Tipo2.transform.rotation);
                                    avviacostruzione = true;
                                    gapConsenso = incidenza2;
                                    // Tier 2 entertainment reads PosizioneEntertainment and
                                    // TargetEntertainment at index 1, not the arrays ending in 1
                                    // used by tier 1.
                                    vaieguarda(PosizioneEntertainment[1], TargetEntertainment[1]);
                                    BIT2_index++;
                                }
                                else
                                {
                                    stocostruendo = false;
                                }
                            }
                        }
                    }
                    costoEdificio = price2;
                }
                else
                {
                    infobox_nosoldi = true;
                    infobox_text = "You don't have enough money to build !";
                }
            }
            else
            {
                Debug.Log("Sto già costruendo un edificio!");
            }
        }
        GUI.Label(new Rect(posizioneX + 3 + ICON_2.width / 4, 15f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), testo2, gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_2.width / 4, 65f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Price: " + price2 + " €", gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_2.width / 4, 85f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Effect: " + incidenza2 + " %", gui_soloTesto);
        posizioneX = ICON_2.width / 4 + 60 + larghezzaTesto + posizioneX;
        // Tier 3 follows the same pattern with livello03, price3 and incidenza3.
        if (GUI.Button(new Rect(posizioneX, 10f, ICON_3.width / 4, ICON_3.height / 4), ICON_3, stile3))
        {
            if (!stocostruendo)
            {
                if (!(soldidisponibili < price3))
                {
                    stocostruendo = true;
                    Tipidi_Edificio_InCostruzione = "livello03";
                    PossoCostruire = true;
                    print("Devo costruire un edificio di tipo 3 per il settore: " + boxOpzioni);
                    if (boxOpzioni == "soccorso")
                    {
                        if (BST3_index < 1)
                        {
                            BUILD_Soccorso_Tipo3.active = true;
                            if (!(BUILD_Soccorso_Tipo3.transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_Soccorso_Tipo3.transform.position.y + -300f;
                                Vector3 posizione = BUILD_Soccorso_Tipo3.transform.position;
                                posizione.y = nuovaY;
                                BUILD_Soccorso_Tipo3.transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Soccorso_Tipo3, BUILD_Soccorso_Tipo3.transform.position, BUILD_Soccorso_Tipo3.transform.rotation);
                            avviacostruzione = true;
                            gapSalutePopolazione = incidenza3;
                            vaieguarda(PosizioneRelief[2], TargetRelief[2]);
                            BST3_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                        }
                    }
                    else if (boxOpzioni == "formazione")
                    {
                        if (BCT3_index < 1)
                        {
                            BUILD_CentriFormazione_Tipo3.active = true;
                            if (!(BUILD_CentriFormazione_Tipo3.transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_CentriFormazione_Tipo3.transform.position.y + -300f;
                                Vector3 posizione = BUILD_CentriFormazione_Tipo3.transform.position;
                                posizione.y = nuovaY;
                                BUILD_CentriFormazione_Tipo3.transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_CentriFormazione_Tipo3, BUILD_CentriFormazione_Tipo3.transform.position, BUILD_CentriFormazione_Tipo3.transform.rotation);
                            avviacostruzione = true;
                            gapTraining = incidenza3;
                            vaieguarda(PosizioneFormazione[2], TargetFormazione[2]);
                            BCT3_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                        }
                    }
                    else if (boxOpzioni == "protezionecivile")
                    {
                        Debug.Log("0");
                        Debug.Log("BPT3_index " + BPT3_index);
                        // Civil protection tier 3 is bounded by its array length, like tiers 1 and
                        // 2.
                        if (BPT3_index < BUILD_ProteCivile_Tipo3.Length)
                        {
                            BUILD_ProteCivile_Tipo3[BPT3_index].active = true;
                            if (!(BUILD_ProteCivile_Tipo3[BPT3_index].transform.position.y <= 0f))
                            {
                                float nuovaY = BUILD_ProteCivile_Tipo3[BPT3_index].transform.position.y + -300f;
                                Vector3 posizione = BUILD_ProteCivile_Tipo3[BPT3_index].transform.position;
                                posizione.y = nuovaY;
                                BUILD_ProteCivile_Tipo3[BPT3_index].transform.position = posizione;
                            }
                            Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_ProteCivile_Tipo3[BPT3_index], BUILD_ProteCivile_Tipo3[BPT3_index].transform.position, BUILD_ProteCivile_Tipo3[BPT3_index].transform.rotation);
                            avviacostruzione = true;
                            gapLogistic = incidenza3;
                            vaieguarda(PosizioneProtCivile, TargetProtCivile);
                            BPT3_index++;
                        }
                        else
                        {
                            stocostruendo = false;
                            Debug.Log("Ho finito i tutti BPT3");
                        }
                    }
                    else
                    {
                        if (boxOpzioni == "industrie")
                        {
                            if (CentriProdu_Costruiti_tipo3 < 3)
                            {
                                BUILD_Produzione_Tipo3[CentriProdu_Costruiti_tipo3].active = true;
                                // The busy flag is cleared before the counter moves; nothing runs
                                // in between, so the order has no effect.
                                stocostruendo = false;
                                CentriProdu_Costruiti_tipo3++;
                            }
                            else
                            {
                                stocostruendo = false;
                            }
                        }
                        else
                        {
                            if (boxOpzioni == "intrattenimento")
                            {
                                if (BIT3_index < 1)
                                {
                                    BUILD_Intrattieni_Tipo3.active = true;
                                    if (!(BUILD_Intrattieni_Tipo3.transform.position.y <= 0f))
                                    {
                                        float nuovaY = BUILD_Intrattieni_Tipo3.transform.position.y + -300f;
                                        Vector3 posizione = BUILD_Intrattieni_Tipo3.transform.position;
                                        posizione.y = nuovaY;
                                        BUILD_Intrattieni_Tipo3.transform.position = posizione;
                                    }
                                    Edificio1_DaCostruire = (GameObject)Instantiate(BUILD_Intrattieni_Tipo3, BUILD_Intrattieni_Tipo3.transform.position, BUILD_Intrattieni_Tipo3.transform.rotation);
                                    avviacostruzione = true;
                                    gapConsenso = incidenza3;
                                    vaieguarda(PosizioneEntertainment[2], TargetEntertainment[2]);
                                    BIT3_index++;
                                }
                                else
                                {
                                    stocostruendo = false;
                                }
                            }
                        }
                    }
                    costoEdificio = price3;
                }
                else
                {
                    infobox_nosoldi = true;
                    infobox_text = "You don't have enough money to build !";
                }
            }
            else
            {
                Debug.Log("Sto già costruendo!");
            }
        }
        GUI.Label(new Rect(posizioneX + 3 + ICON_3.width / 4, 15f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), testo3, gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_3.width / 4, 65f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Price: " + price3 + " €", gui_soloTesto);
        GUI.Label(new Rect(posizioneX + 3 + ICON_3.width / 4, 85f, larghezzaTesto + tabulazioneWidth_testo_inpiu, 10f), "Effect: " + incidenza3 + " %", gui_soloTesto);
        
        // Runs after any tier's handler sets avviacostruzione. The flag is cleared at the end, so
        // each build gets one label.
        if (avviacostruzione)
        {
            // Info_Testo3D_STD is a scene object used as a template. Find returns null if it is
            // missing or inactive, and Instantiate would then throw.
            GameObject infoTesto = GameObject.Find("Info_Testo3D_STD");
            infoTesto = (GameObject)Instantiate(infoTesto, Edificio1_DaCostruire.transform.position, Edificio1_DaCostruire.transform.rotation);
            int altezzaTesto = 40;
            Vector3 posizioneTesto = infoTesto.transform.position;
            // The label height is fixed at world y 40, whatever the building's y; that y is 300
            // lower if the template was lowered.
            posizioneTesto.y = altezzaTesto;
            infoTesto.transform.position = posizioneTesto;
            // The label faces the game camera once; nothing here keeps it turned if the camera
            // moves later.
            infoTesto.transform.LookAt(maincameragame.transform);
            (infoTesto.GetComponent("CountDown") as CountDown).startCountDown = true;
            // The instance ID gives each build a distinct name, which CountDown receives in
            // CasaDaCostruire and the tutorial stack stores later. The name has to be set before
            // it is copied.
            Edificio1_DaCostruire.name = "edificio_" + Edificio1_DaCostruire.GetInstanceID();
            (infoTesto.GetComponent("CountDown") as CountDown).CasaDaCostruire = Edificio1_DaCostruire.name;
            // Label names use the running count: 0 gives PreCostruzioneEdifici000 and 12 gives
            // PreCostruzioneEdifici0012.
            infoTesto.name = "PreCostruzioneEdifici00" + TotEdificiCostruiti;
            TotEdificiCostruiti++;
            avviacostruzione = false;
        }
    }

    /// <summary>
    /// Completes the pending build: raises Edificio1_DaCostruire by 300, undoing the lowering
    /// before cloning, then applies the stored cost and gaps. It reads only fields, so it applies
    /// what Disegna_Opzioni_Costruzione last stored. Edificio1_DaCostruire must not be null.
    /// stocostruendo is not cleared here.
    /// </summary>
    public virtual void CostruisciEdificio()
    {
        float nuovaY = Edificio1_DaCostruire.transform.position.y + 300;
        Vector3 posizione = Edificio1_DaCostruire.transform.position;
        posizione.y = nuovaY;
        Edificio1_DaCostruire.transform.position = posizione;
        // Each total is truncated toward zero after the float sum. 1000 minus 250.5 gives 749,
        // level_training 10 plus 2.7 gives 12, and 10 plus -2.7 gives 7.
        soldidisponibili = (int)(soldidisponibili - costoEdificio);
        level_training = (int)(level_training + gapTraining);
        level_logistic = (int)(level_logistic + gapLogistic);
        level_health = (int)(level_health + gapSalutePopolazione);
        level_consensus = (int)(level_consensus + gapConsenso);
        Debug.Log("eseguo l'audio COSTRUISCI EDIFICIO");
        // Plays the AudioSource on the Info_Testo3D_STD template, not on the cloned label. The
        // legacy audio property gives null if that object has none.
        GameObject.Find("Info_Testo3D_STD").audio.Play();
        print("costoedifico: " + costoEdificio + " - gaptrainig: " + gapTraining + " - gaplogistic: " + gapLogistic + " - gapSalutePopolazione: " + gapSalutePopolazione + " - gapConsenso: " + gapConsenso);
        // During the tutorial the building's unique name is pushed onto EdificiTutorial, so the
        // latest build ends up on top.
        if (InizioFasiTutorial)
        {
            EdificiTutorial.Push(Edificio1_DaCostruire.name);
        }
    }

    /// <summary>
    /// Draws the residential window centred horizontally, 170 px above the bottom of the screen.
    /// With Screen.width 1280, height 720 and lunghez_BarraWindows 600, it sits at x 340, y 550.
    /// WindowCase draws the contents.
    /// </summary>
    public virtual void DisegnaCostruzioneCase()
    {
        Rect screenRect = new Rect(Screen.width / 2 - lunghez_BarraWindows / 2, Screen.height - 170, lunghez_BarraWindows, altezza_BarraWindows);
        // GUI.Window returns the possibly dragged rect, but it is kept only in a local, so every
        // call redraws at the computed position.
        screenRect = GUI.Window(1, screenRect, WindowCase, "Select a\nresidential\ncenter", gui_building);
    }
}
