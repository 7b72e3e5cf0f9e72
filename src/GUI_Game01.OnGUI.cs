public partial class GUI_Game01 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Unity's immediate-mode GUI calls this method once for each GUI event, which can be several
    /// times per frame. Every panel is therefore redrawn from the component's fields on each call,
    /// and each button both draws itself and reports a click in the same call. The blocks run in a
    /// fixed order: disaster banner, intro window, menu hand-off, modal messages, random event,
    /// info boxes, then the game HUD and tutorial when GUI_Principale is set, and the story panels
    /// last. Blocks drawn later appear on top of earlier ones.
    /// </summary>
    public virtual void OnGUI()
    {
        // posizioneX is the x coordinate of the current icon in the build toolbar. It starts near
        // the right screen edge and moves left as each icon is laid out.
        int posizioneX = 0;
        // Rebuilt on every call and read only by the profile label in the HUD panel.
        string testoProfilo = string.Empty;
        // Banner shown while a disaster runs. It is drawn first, so any window drawn later in this
        // call covers it.
        if (DisastroInEsecuzione)
        {
            // The left edge is placed as if the group were infoEdificio_w wide and centered, but
            // the group is 110 pixels wider, so the extra width all extends to the right. It sits
            // 10 pixels above the bottom of the screen and has a fixed height of 96 pixels.
            UnityEngine.GUI.BeginGroup(
              new UnityEngine.Rect(
                  UnityEngine.Screen.width / 2 - infoEdificio_w / 2,
                  UnityEngine.Screen.height - infoEdificio_h - 10,
                  infoEdificio_w + 110,
                  96),
              gui_infoEdificio);
            // Coordinates inside a group are relative to the group, so a box at (0,0) with the
            // group's size fills the whole banner.
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  0,
                  0,
                  infoEdificio_w + 110,
                  96),
              "OH NO! A DISASTER IS OCCURRING!",
              GUI_Disastroinesecuzione);
            // Closes the banner group; every BeginGroup in this method must be closed in the same
            // branch, or Unity reports a GUI clip mismatch.
            UnityEngine.GUI.EndGroup();
        }
        // Intro window of 288 by 399 pixels with the Start Game button.
        if (intro)
        {
            // Subtracting 144, half of 288, centers the window horizontally. Vertically it
            // subtracts 166 rather than half its height, so the window starts 166 pixels above the
            // middle of the screen.
            UnityEngine.GUI.BeginGroup(
              new UnityEngine.Rect(
                  UnityEngine.Screen.width / 2 - 144,
                  UnityEngine.Screen.height / 2 - 166,
                  288,
                  399),
              gui_welcome);
            // Logo drawn at half its texture size, 15 pixels from the left and 51 from the top of
            // the window.
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  15,
                  51,
                  LogoGAME.width / 2,
                  LogoGAME.height / 2),
              LogoGAME,
              gui_box);
            // Centered by subtracting half of bottonew from 144, the window's half width. For
            // example, with bottonew 200 the button starts at x 44 and ends at 244.
            if (UnityEngine.GUI.Button(
              new UnityEngine.Rect(
                  144 - bottonew / 2,
                  300,
                  bottonew,
                  bottoneh),
              "Start Game!",
              gui_continue))
            {
                // The click sound plays on both branches below.
                this.audio.Play();
                // With saltaIntro set, the click goes straight into play and performs the same
                // state reset as the tutorial's Skip and End buttons, but without the camera move.
                // Otherwise it hands off to the main menu.
                if (saltaIntro)
                {
                    // Setting GUI_Principale makes the HUD branch further down draw in this same
                    // call. That branch's one-time camera and sound switch runs if
                    // inizioDopoTutorial is still false.
                    GUI_Principale = true;
                    intro = false;
                    // Starting money of 5,000,000, which the HUD shows with grouped thousands.
                    soldidisponibili = 5000000;
                    this.audio.Play();
                    pannello_indici = true;
                    boxOpzioni = string.Empty;
                    Tipidi_Edificio_InCostruzione = string.Empty;
                    TipidiCasaInCostruzione = string.Empty;
                    // Re-enables the build toolbar and clears any open build box, so play starts
                    // with the toolbar visible and no selection pending.
                    opzioniDiCostruzione = true;
                    CaseInCostruzione = 0;
                    infobox = false;
                    andato = false;
                    // Clearing InizioFasiTutorial turns off the tutorial windows and lets every
                    // toolbar icon accept clicks, not just the one for the current step.
                    InizioFasiTutorial = false;
                    xy = true;
                    togliOggettidallaScena();
                    // All four indices start at 130. That puts each HUD bar in its top color band
                    // (65 or more) and makes its filled part 130 pixels wide.
                    level_training = 130;
                    level_logistic = 130;
                    level_health = 130;
                    level_consensus = 130;
                    // Tutorial objects are removed after the regular scene objects, in the same
                    // order the tutorial's End and Skip paths use.
                    togliOggettidallaScena_TUTORIAL();
                    TotEdificiCostruiti = 4;
                    stogiocando = true;
                    // The coroutine is started by its name as a string, so the name must match the
                    // method exactly; an unknown name fails only at runtime.
                    StartCoroutine("InizioPartita");
                }
                else
                {
                    // The menu block right below checks this flag later in the same call, so the
                    // menu is configured immediately after the click.
                    disegnaMenu = true;
                    intro = false;
                }
            }
            UnityEngine.GUI.EndGroup();
        }
        // Hands control to the MainMenu component. Because disegnaMenu is cleared at the end, this
        // work happens once per raise of the flag, not on every GUI event.
        if (disegnaMenu)
        {
            // MenuGO is switched on through the legacy active flag before its component's
            // properties are set.
            if (!MenuGO.active)
            {
                MenuGO.active = true;
            }
            // GUI_Principale tells whether play has begun. If it has, the in-game menu variant is
            // selected; otherwise the start-menu variant is.
            if (GUI_Principale)
            {
                // The Boo runtime sets the MainMenu property by its name, so a renamed property
                // would fail only at runtime. The "Menu" object is looked up with GameObject.Find
                // on each assignment.
                Boo.Lang.Runtime.RuntimeServices.SetProperty(
                  UnityEngine.GameObject.Find("Menu").GetComponent("MainMenu"),
                  "menuinizio",
                  false);
                Boo.Lang.Runtime.RuntimeServices.SetProperty(
                  UnityEngine.GameObject.Find("Menu").GetComponent("MainMenu"),
                  "menu_durante_gioco",
                  true);
            }
            else
            {
                Boo.Lang.Runtime.RuntimeServices.SetProperty(
                  UnityEngine.GameObject.Find("Menu").GetComponent("MainMenu"),
                  "menuinizio",
                  true);
                Boo.Lang.Runtime.RuntimeServices.SetProperty(
                  UnityEngine.GameObject.Find("Menu").GetComponent("MainMenu"),
                  "menu_durante_gioco",
                  false);
            }
            // vediMenu is set after the two mode flags, so the menu is shown with the variant
            // already chosen.
            Boo.Lang.Runtime.RuntimeServices.SetProperty(
              UnityEngine.GameObject.Find("Menu").GetComponent("MainMenu"),
              "vediMenu",
              true);
            // Lowering the flag makes this a one-shot hand-off; the MainMenu component keeps the
            // values it was given.
            disegnaMenu = false;
        }
        // Each of these methods draws its own window when its flag is set. Several can be on
        // screen in the same call.
        if (livellosuperato)
            LivelloSuperato_Mess();
        if (giocofinito)
            GameOver_Mess();
        // The warning window stays hidden once warningbox_visto is set, even if warningbox is
        // raised again.
        if (warningbox && !warningbox_visto)
            Warning_Mess();
        if (warning_disastro)
            warning_disastro_mess();
        // Popup for a random event. Its effect on the indices is applied only when the player
        // presses Continue, not when the popup appears.
        if (EventoCasuale_Attivo)
        {
            // Centered window of size winMessMayor_width by winMessMayor_height.
            UnityEngine.GUI.BeginGroup(
              new UnityEngine.Rect(
                  UnityEngine.Screen.width / 2 - winMessMayor_width / 2,
                  UnityEngine.Screen.height / 2 - winMessMayor_height / 2,
                  winMessMayor_width,
                  winMessMayor_height),
              messaggiNews);
            // The text box starts at half the window width minus 60 and is half the width plus 31
            // wide. For example, a width of 600 gives x 240 and a width of 331, ending at 571.
            // Subtracting 140 from the height leaves room for the button below.
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  (winMessMayor_width / 2) - 60,
                  30,
                  (winMessMayor_width / 2) - 4 + 35,
                  winMessMayor_height - 140),
              testoRandom,
              NewTutorial_sindaco);
            // A 200 by 50 button, centered horizontally and 70 pixels above the bottom of the
            // window.
            if (UnityEngine.GUI.Button(
              new UnityEngine.Rect(
                  winMessMayor_width / 2 - 100,
                  winMessMayor_height - 70,
                  200,
                  50),
              "Continue",
              gui_continue))
            {
                // The news sound object is looked up by name on each click and stopped before the
                // effect is applied.
                UnityEngine.GameObject.Find("Sounds_News").audio.Stop();
                // The effect depends on Evento_Random. Value 0 lowers health by 20 and 1 by 30; 2
                // and 3 lower consensus by 30; 4 raises training by 25; 5 raises logistic by 30.
                // Any other value changes nothing. For example, health 130 with event 1 drops to
                // 100, which is still the top color band.
                if (Evento_Random == 0)
                    level_health -= 20;
                else if (Evento_Random == 1)
                    level_health -= 30;
                else if (Evento_Random == 2)
                    level_consensus -= 30;
                else if (Evento_Random == 3)
                    level_consensus -= 30;
                else if (Evento_Random == 4)
                    level_training += 25;
                else if (Evento_Random == 5)
                    level_logistic += 30;
                this.audio.Play();
                // Clearing the flag closes the popup, and the build toolbar is shown again.
                EventoCasuale_Attivo = false;
                opzioniDiCostruzione = true;
            }
            UnityEngine.GUI.EndGroup();
        }
        // The general info box is hidden while the tutorial runs. Because the next block is an
        // else-if, the no-money box can appear only when this one is not drawn.
        if (infobox && !InizioFasiTutorial)
        {
            // Both info boxes share this placement: the left edge is 200 pixels left of center and
            // the top edge is at mid-screen, so the box hangs below the middle.
            UnityEngine.GUI.BeginGroup(
              new UnityEngine.Rect(
                  UnityEngine.Screen.width / 2 - 200,
                  UnityEngine.Screen.height / 2,
                  infobox_width,
                  infobox_height),
              guiStyleFore);
            // The icon is centered vertically in the box and inset 10 pixels from its left edge.
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  10,
                  infobox_height / 2 - ICON_infobox.height / 2,
                  ICON_infobox.width,
                  ICON_infobox.height),
              ICON_infobox,
              gui_soloTesto);
            // The text fills the width to the right of the icon, after a 20 pixel gap, for the
            // full box height.
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  ICON_infobox.width + 20,
                  0,
                  infobox_width - (ICON_infobox.width + 20),
                  infobox_height),
              infobox_text,
              guiStyleFore);
            UnityEngine.GUI.EndGroup();
        }
        else if (infobox_nosoldi)
        {
            // Same layout as the general info box, with a Close button added.
            UnityEngine.GUI.BeginGroup(
              new UnityEngine.Rect(
                  UnityEngine.Screen.width / 2 - 200,
                  UnityEngine.Screen.height / 2,
                  infobox_width,
                  infobox_height),
              guiStyleFore);
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  10,
                  infobox_height / 2 - ICON_infobox.height / 2,
                  ICON_infobox.width,
                  ICON_infobox.height),
              ICON_infobox,
              gui_soloTesto);
            UnityEngine.GUI.Box(
              new UnityEngine.Rect(
                  ICON_infobox.width + 20,
                  0,
                  infobox_width - (ICON_infobox.width + 20),
                  infobox_height),
              infobox_text,
              guiStyleFore);
            // An 80 by 40 button in the bottom-right corner with a 5 pixel margin. The general
            // info box above has no close button of its own.
            if (UnityEngine.GUI.Button(
              new UnityEngine.Rect(
                  infobox_width - 80 - 5,
                  infobox_height - 40 - 5,
                  80,
                  40),
              "Close",
              guiStyleFore))
            {
                // The shared text is cleared as well, so the next box that opens does not start
                // with this message.
                infobox_nosoldi = false;
                infobox_text = string.Empty;
            }
            UnityEngine.GUI.EndGroup();
        }
        // Row height and running y of the HUD panel. They are assigned only inside the game branch
        // that uses them.
        int altezzaRiga, posizioneY;
        // Main game screen: tutorial windows, left HUD panel, news box, build toolbar, build
        // options and earthquake shake.
        if (GUI_Principale)
        {
            // One-time switch from intro to play on the first call with GUI_Principale set.
            // inizioDopoTutorial is set at the end so later GUI events skip this block.
            if (!inizioDopoTutorial)
            {
                togliOggettidallaScena();
                // Swaps the intro camera for the game camera through their legacy active flags.
                maincameragame_intro.active = false;
                maincameragame.active = true;
                UnityEngine.GameObject.Find("Sounds_Traffico").audio.Play();
                AttivaMouse_movimento(true);
                inizioDopoTutorial = true;
                inizioGiocare = true;
            }
            if (InizioFasiTutorial)
            {
                // Steps 0 through TestiTutorial.Length minus 2 go through the guided windows;
                // higher steps reach the final window with End Tutorial. For example, with 18
                // texts, steps 0 to 16 are guided and step 17 is final.
                if (InizioFasiTutorial_step >= 0 && InizioFasiTutorial_step < TestiTutorial.Length - 1)
                {
                    // At the second-to-last step no guide window is drawn. The HUD panel and build
                    // toolbar are hidden, leaving the view clear after the Continue that started
                    // the earthquake.
                    if (InizioFasiTutorial_step == TestiTutorial.Length - 2)
                    {
                        pannello_indici = false;
                        boxOpzioni = string.Empty;
                        opzioniDiCostruzione = false;
                    }
                    else
                    {
                        // Window placement depends on the step. Steps 6, 8, 10, 12 and 14 sit at
                        // (210,10), just right of the HUD panel that spans x 5 to 205. Other steps
                        // above 6 sit in the bottom-right corner with a 10 pixel margin. Steps 0
                        // to 5 are centered.
                        if (InizioFasiTutorial_step == 6 || InizioFasiTutorial_step == 8 || InizioFasiTutorial_step == 10 || InizioFasiTutorial_step == 12 || InizioFasiTutorial_step == 14)
                            UnityEngine.GUI.BeginGroup(
                              new UnityEngine.Rect(
                                  210,
                                  10,
                                  winMessMayor_width,
                                  winMessMayor_height),
                              messaggiMayor);
                        else if (InizioFasiTutorial_step > 6)
                            UnityEngine.GUI.BeginGroup(
                              new UnityEngine.Rect(
                                  UnityEngine.Screen.width - 10 - winMessMayor_width,
                                  UnityEngine.Screen.height - 10 - winMessMayor_height,
                                  winMessMayor_width,
                                  winMessMayor_height),
                              messaggiMayor);
                        else
                            UnityEngine.GUI.BeginGroup(
                              new UnityEngine.Rect(
                                  UnityEngine.Screen.width / 2 - winMessMayor_width / 2,
                                  UnityEngine.Screen.height / 2 - winMessMayor_height / 2,
                                  winMessMayor_width,
                                  winMessMayor_height),
                              messaggiMayor);
                        // These calls and flag settings repeat on every GUI event for as long as
                        // the step holds.
                        if (InizioFasiTutorial_step == 9 || InizioFasiTutorial_step == 11 || InizioFasiTutorial_step == 13 || InizioFasiTutorial_step == 15)
                            NoCostruire();
                        if (InizioFasiTutorial_step == 10 || InizioFasiTutorial_step == 12 || InizioFasiTutorial_step == 14)
                            nocostruirebool = true;
                        // Shows the tutorial text for the current step in the same text area
                        // layout the random event popup uses.
                        UnityEngine.GUI.Box(
                          new UnityEngine.Rect(
                              (winMessMayor_width / 2) - 60,
                              30,
                              (winMessMayor_width / 2) - 4 + 35,
                              winMessMayor_height - 140),
                          TestiTutorial[InizioFasiTutorial_step].text,
                          NewTutorial_sindaco);
                        // Only steps 0 to 4 get a Continue button here. Steps 5, 7, 9, 11 and 13
                        // advance when the toolbar icon their arrow points at is clicked.
                        if (InizioFasiTutorial_step < 5)
                        {
                            if (UnityEngine.GUI.Button(
                              new UnityEngine.Rect(
                                  winMessMayor_width / 2 - 100,
                                  winMessMayor_height - 70,
                                  200,
                                  50),
                              "Continue",
                              gui_continue))
                            {
                                this.audio.Play();
                                InizioFasiTutorial_step++;
                            }
                        }
                        else if (InizioFasiTutorial_step == TestiTutorial.Length - 3)
                        {
                            // At the third-to-last step, Continue starts the earthquake coroutine
                            // and moves to the step that hides the HUD.
                            if (UnityEngine.GUI.Button(
                              new UnityEngine.Rect(
                                  winMessMayor_width / 2 - 100,
                                  winMessMayor_height - 70,
                                  200,
                                  50),
                              "Continue",
                              gui_continue))
                            {
                                StartCoroutine_Auto(EseguiDisastro("terremoto"));
                                InizioFasiTutorial_step++;
                            }
                        }
                        UnityEngine.GUI.EndGroup();
                    }
                    // Skip is offered on every guided step below 16, including the step that shows
                    // no window.
                    if (InizioFasiTutorial_step < 16)
                    {
                        // Bottom center of the screen, 70 pixels above the bottom edge.
                        if (UnityEngine.GUI.Button(
                          new UnityEngine.Rect(
                              UnityEngine.Screen.width / 2 - 100,
                              UnityEngine.Screen.height - 70,
                              200,
                              50),
                          "Skip Tutorial",
                          gui_continue))
                        {
                            // Skip puts the game into its starting state: money, a population of
                            // 25000, indices at 130, the toolbar restored, the tutorial flag
                            // cleared, scene objects removed and the coroutine started by name.
                            soldidisponibili = 5000000;
                            abitanti = 25000;
                            this.audio.Play();
                            pannello_indici = true;
                            boxOpzioni = string.Empty;
                            Tipidi_Edificio_InCostruzione = string.Empty;
                            TipidiCasaInCostruzione = string.Empty;
                            opzioniDiCostruzione = true;
                            CaseInCostruzione = 0;
                            infobox = false;
                            andato = false;
                            InizioFasiTutorial = false;
                            xy = true;
                            togliOggettidallaScena();
                            // Moves the camera to the after-tutorial position and target; the
                            // intro's saltaIntro path does not do this.
                            vaieguarda(PosizioneDopoTutorial, TargetDopoTutorial);
                            level_training = 130;
                            level_logistic = 130;
                            level_health = 130;
                            level_consensus = 130;
                            togliOggettidallaScena_TUTORIAL();
                            TotEdificiCostruiti = 4;
                            stogiocando = true;
                            StartCoroutine("InizioPartita");
                        }
                    }
                }
                else
                {
                    // The final tutorial window is always centered and shows the last text with
                    // End Tutorial.
                    UnityEngine.GUI.BeginGroup(
                      new UnityEngine.Rect(
                          UnityEngine.Screen.width / 2 - winMessMayor_width / 2,
                          UnityEngine.Screen.height / 2 - winMessMayor_height / 2,
                          winMessMayor_width,
                          winMessMayor_height),
                      messaggiMayor);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          (winMessMayor_width / 2) - 60,
                          30,
                          (winMessMayor_width / 2) - 4 + 35,
                          winMessMayor_height - 140),
                      TestiTutorial[InizioFasiTutorial_step].text,
                      NewTutorial_sindaco);
                    // End Tutorial performs the same reset as Skip, including the camera move, but
                    // leaves abitanti unchanged.
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          winMessMayor_width / 2 - 100,
                          winMessMayor_height - 70,
                          200,
                          50),
                      "End Tutorial",
                      gui_continue))
                    {
                        soldidisponibili = 5000000;
                        this.audio.Play();
                        pannello_indici = true;
                        boxOpzioni = string.Empty;
                        Tipidi_Edificio_InCostruzione = string.Empty;
                        TipidiCasaInCostruzione = string.Empty;
                        opzioniDiCostruzione = true;
                        CaseInCostruzione = 0;
                        infobox = false;
                        andato = false;
                        InizioFasiTutorial = false;
                        xy = true;
                        togliOggettidallaScena();
                        vaieguarda(PosizioneDopoTutorial, TargetDopoTutorial);
                        level_training = 130;
                        level_logistic = 130;
                        level_health = 130;
                        level_consensus = 130;
                        togliOggettidallaScena_TUTORIAL();
                        TotEdificiCostruiti = 4;
                        stogiocando = true;
                        StartCoroutine("InizioPartita");
                    }
                    UnityEngine.GUI.EndGroup();
                }
            }
            // HUD rows are 40 pixels apart and start at y 75, below the profile label at y 25.
            altezzaRiga = 40;
            posizioneY = 75;
            // Left HUD panel of 200 by 420 pixels at (5,10). It holds the profile, timer, money
            // and population rows and four index bars.
            if (pannello_indici)
            {
                UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(5, 10, 200, 420), gui_Max);
                // The profile label is shown only when a nickname is set.
                if (profile_mynickname != string.Empty)
                {
                    // The <b> tags render as bold when the style has rich text enabled.
                    testoProfilo = "Mayor: <b>" + profile_mynickname + "</b>\n";
                    testoProfilo = testoProfilo + "City: <b>" + profile_city + "</b>\n";
                    UnityEngine.GUI.Label(
                      new UnityEngine.Rect(10, 25, ICONcsfvm.width / 2, ICONcsfvm.height / 2),
                      testoProfilo,
                      gui_soloTesto);
                }
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_Timer.width, ICON_Indexes_Timer.height),
                  ICON_Indexes_Timer,
                  gui_soloTesto);
                // Minutes use two digits and seconds are rounded to the nearest whole number. For
                // example, minutes 3 and seconds 7.4 display as "03:07".
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10 + ICON_Indexes_Timer.width + 15, posizioneY + 10, 100, ICON_Indexes_Timer.height / 2),
                  "<b>" + minutes.ToString("00") + ":" + UnityEngine.Mathf.RoundToInt(seconds).ToString("00") + "</b>",
                  gui_soloTesto);
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_Soldi.width, ICON_Indexes_Soldi.height),
                  ICON_Indexes_Soldi,
                  gui_soloTesto);
                // The format groups thousands, so 5000000 shows as 5,000,000 with the current
                // culture's separator, and 0 shows as "0".
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10 + ICON_Indexes_Soldi.width + 15, posizioneY + 10, 100, ICON_Indexes_Soldi.height / 2),
                  string.Format("{0:#,###0}", soldidisponibili),
                  gui_soloTesto);
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_Abitanti.width, ICON_Indexes_Abitanti.height),
                  ICON_Indexes_Abitanti,
                  gui_soloTesto);
                // The population value is placed using the money icon's size, which keeps it in
                // line with the money row.
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10 + ICON_Indexes_Soldi.width + 15, posizioneY + 10, 100, ICON_Indexes_Soldi.height / 2),
                  string.Format("{0:#,###0}", abitanti),
                  gui_soloTesto);
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_formazione.width, ICON_Indexes_formazione.height),
                  ICON_Indexes_formazione,
                  gui_soloTesto);
                // pos is a shared field, overwritten for each bar before its group is opened.
                pos.x = 10 + ICON_Indexes_formazione.width + 15;
                pos.y = posizioneY;
                // Bar pattern: an outer group the size of the bar holds the empty texture at full
                // size. An inner group whose width equals the level clips the filled texture, so
                // the visible fill in pixels equals the index. For example, level 130 on a 200
                // pixel bar shows 130 pixels filled; a level wider than the bar is clipped by the
                // outer group.
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(pos.x, pos.y, sizeProgressBar.x, sizeProgressBar.y),
                  gui_soloTesto);
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                  progressBarEmpty,
                  gui_soloTesto);
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(0, 0, level_training, sizeProgressBar.y),
                  gui_soloTesto);
                // Color bands: under 30 uses the red texture, 30 to 64 the yellow one, and 65 or
                // more the normal full texture. The texture is always drawn at full bar size and
                // only the inner group limits how much is visible.
                if (level_training < 30)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_rossa,
                      gui_soloTesto);
                else if (level_training >= 30 && level_training < 65)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_gialla,
                      gui_soloTesto);
                else
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull,
                      gui_soloTesto);
                // Closes the inner clip group, then the bar group, in reverse order of opening.
                UnityEngine.GUI.EndGroup();
                UnityEngine.GUI.EndGroup();
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_risorselogistiche.width, ICON_Indexes_risorselogistiche.height),
                  ICON_Indexes_risorselogistiche,
                  gui_soloTesto);
                // Logistic bar, built with the same clip pattern and thresholds as the training
                // bar.
                pos.x = 10 + ICON_Indexes_risorselogistiche.width + 15;
                pos.y = posizioneY;
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(pos.x, pos.y, sizeProgressBar.x, sizeProgressBar.y),
                  gui_soloTesto);
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                  progressBarEmpty,
                  gui_soloTesto);
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(0, 0, level_logistic, sizeProgressBar.y),
                  gui_soloTesto);
                if (level_logistic < 30)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_rossa,
                      gui_soloTesto);
                else if (level_logistic >= 30 && level_logistic < 65)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_gialla,
                      gui_soloTesto);
                else
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull,
                      gui_soloTesto);
                UnityEngine.GUI.EndGroup();
                UnityEngine.GUI.EndGroup();
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_salute.width, ICON_Indexes_salute.height),
                  ICON_Indexes_salute,
                  gui_soloTesto);
                // Health bar, built with the same pattern; random events 0 and 1 lower this value.
                pos.x = 10 + ICON_Indexes_salute.width + 15;
                pos.y = posizioneY;
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(pos.x, pos.y, sizeProgressBar.x, sizeProgressBar.y),
                  gui_soloTesto);
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                  progressBarEmpty,
                  gui_soloTesto);
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(0, 0, level_health, sizeProgressBar.y),
                  gui_soloTesto);
                if (level_health < 30)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_rossa,
                      gui_soloTesto);
                else if (level_health >= 30 && level_health < 65)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_gialla,
                      gui_soloTesto);
                else
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull,
                      gui_soloTesto);
                UnityEngine.GUI.EndGroup();
                UnityEngine.GUI.EndGroup();
                posizioneY += altezzaRiga;
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(10, posizioneY, ICON_Indexes_consenso.width, ICON_Indexes_consenso.height),
                  ICON_Indexes_consenso,
                  gui_soloTesto);
                // Consensus bar, built with the same pattern; random events 2 and 3 lower this
                // value.
                pos.x = 10 + ICON_Indexes_consenso.width + 15;
                pos.y = posizioneY;
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(pos.x, pos.y, sizeProgressBar.x, sizeProgressBar.y),
                  gui_soloTesto);
                UnityEngine.GUI.Box(
                  new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                  progressBarEmpty,
                  gui_soloTesto);
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(0, 0, level_consensus, sizeProgressBar.y),
                  gui_soloTesto);
                if (level_consensus < 30)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_rossa,
                      gui_soloTesto);
                else if (level_consensus >= 30 && level_consensus < 65)
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull_gialla,
                      gui_soloTesto);
                else
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(0, 0, sizeProgressBar.x, sizeProgressBar.y),
                      progressBarFull,
                      gui_soloTesto);
                // Three closes: the consensus clip group, its bar group, and finally the left HUD
                // panel.
                UnityEngine.GUI.EndGroup();
                UnityEngine.GUI.EndGroup();
                UnityEngine.GUI.EndGroup();
            }
            // The news box is shown only for values 1 to 8; 0, negative values and 9 or more show
            // nothing.
            if (mostraNews_numero > 0 && mostraNews_numero < 9)
            {
                // Bottom-right corner with a 10 pixel margin.
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(
                      UnityEngine.Screen.width - widthNews - 10,
                      UnityEngine.Screen.height - heightNews - 10,
                      widthNews,
                      heightNews),
                  guiStyleFore);
                // Each case draws its image at the group's top-left at full texture size, then the
                // text below it. The text box has 20 pixel side margins and reaches the bottom of
                // the group. For example, with heightNews 300 and a 120 pixel image, the text box
                // starts at y 140 and is 160 high.
                if (mostraNews_numero == 1)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img1.width,
                          News_Img1.height),
                      News_Img1,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img1.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img1.height - 20),
                      news1_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 2)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img2.width,
                          News_Img2.height),
                      News_Img2,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img2.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img2.height - 20),
                      news2_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 3)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img3.width,
                          News_Img3.height),
                      News_Img3,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img3.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img3.height - 20),
                      news3_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 4)
                {
                    // Case 4 pairs News_Img1 with news2_txt.
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img1.width,
                          News_Img1.height),
                      News_Img1,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img1.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img1.height - 20),
                      news2_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 5)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img5.width,
                          News_Img5.height),
                      News_Img5,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img5.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img5.height - 20),
                      news5_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 6)
                {
                    // Cases 6, 7 and 8 all show news1_txt under different images.
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img6.width,
                          News_Img6.height),
                      News_Img6,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img6.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img6.height - 20),
                      news1_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 7)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img7.width,
                          News_Img7.height),
                      News_Img7,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img7.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img7.height - 20),
                      news1_txt.text,
                      gui_soloTesto_NEWS);
                }
                else if (mostraNews_numero == 8)
                {
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          0,
                          0,
                          News_Img1.width,
                          News_Img1.height),
                      News_Img1,
                      gui_soloTesto_NEWS);
                    UnityEngine.GUI.Box(
                      new UnityEngine.Rect(
                          20,
                          News_Img1.height + 20,
                          widthNews - 20 - 20,
                          heightNews - News_Img1.height - 20),
                      news1_txt.text,
                      gui_soloTesto_NEWS);
                }
                UnityEngine.GUI.EndGroup();
            }
            // Build toolbar, laid out from right to left.
            if (opzioniDiCostruzione)
            {
                // For example, with a screen 1024 wide and an ICON_case 128 wide, the first icon
                // sits at x 950. Each following icon moves left by tabulazioneIconeCostruzione
                // plus 10.
                posizioneX = UnityEngine.Screen.width - ICON_case.width / 2 - 10;
                // Toolbar buttons are drawn at half their texture size.
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect(posizioneX, 20, ICON_case.width / 2, ICON_case.height / 2),
                  ICON_case))
                {
                    // && binds tighter than ||, so the click is accepted when the tutorial is off,
                    // or when it is on and at step 5.
                    if (InizioFasiTutorial && InizioFasiTutorial_step == 5 || !InizioFasiTutorial)
                    {
                        opzioniDiCostruzione = false;
                        UnityEngine.MonoBehaviour.print("Premocasa");
                        boxOpzioni = "case";
                        // i is a field of the class, not a local, so this loop overwrites it. The
                        // loop scans the names Stradainstallata_N0 to Stradainstallata_N99.
                        i = 0;
                        for (; i < 100; i++)
                        {
                            // Find returns null for a missing name, which Unity's object test
                            // treats as false. Roads that already carry a Pickup1 component are
                            // skipped. Each name can be looked up up to four times.
                            if (UnityEngine.GameObject.Find("Stradainstallata_N" + i) && !UnityEngine.GameObject.Find("Stradainstallata_N" + i).GetComponent("Pickup1"))
                            {
                                UnityEngine.GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart1").active = true;
                                UnityEngine.GameObject.Find("Stradainstallata_N" + i).transform.FindChild("CasaInstallPart2").active = true;
                            }
                        }
                        // Clicking the houses icon moves the tutorial from step 5 to step 6.
                        if (InizioFasiTutorial_step == 5)
                            InizioFasiTutorial_step++;
                    }
                }
                // At step 5 an arrow is drawn below the icon. It is drawn as a button but its
                // click result is ignored, so it only points.
                if (InizioFasiTutorial_step == 5 && InizioFasiTutorial)
                {
                    UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          20 + ICON_case.height / 2 + 10,
                          ICON_FrecciaTutorial.width / 2,
                          ICON_FrecciaTutorial.height / 2),
                      ICON_FrecciaTutorial);
                }
                posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect(posizioneX, 20, ICON_Ospedali.width / 2, ICON_Ospedali.height / 2),
                  ICON_Ospedali))
                {
                    // Hospitals: accepted at tutorial step 13, which advances to 14, or at any
                    // time outside the tutorial.
                    if (InizioFasiTutorial && InizioFasiTutorial_step == 13 || !InizioFasiTutorial)
                    {
                        if (InizioFasiTutorial_step == 13)
                            InizioFasiTutorial_step++;
                        opzioniDiCostruzione = false;
                        boxOpzioni = "soccorso";
                    }
                }
                if (InizioFasiTutorial_step == 13 && InizioFasiTutorial)
                {
                    UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          20 + ICON_case.height / 2 + 10,
                          ICON_FrecciaTutorial.width / 2,
                          ICON_FrecciaTutorial.height / 2),
                      ICON_FrecciaTutorial);
                }
                posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect(posizioneX, 20, ICON_CentriFormazione.width / 2, ICON_CentriFormazione.height / 2),
                  ICON_CentriFormazione))
                {
                    // Training centres: accepted at tutorial step 9, which advances to 10, or at
                    // any time outside the tutorial.
                    if (InizioFasiTutorial && InizioFasiTutorial_step == 9 || !InizioFasiTutorial)
                    {
                        if (InizioFasiTutorial_step == 9)
                            InizioFasiTutorial_step++;
                        opzioniDiCostruzione = false;
                        boxOpzioni = "formazione";
                    }
                }
                if (InizioFasiTutorial_step == 9 && InizioFasiTutorial)
                {
                    UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          20 + ICON_case.height / 2 + 10,
                          ICON_FrecciaTutorial.width / 2,
                          ICON_FrecciaTutorial.height / 2),
                      ICON_FrecciaTutorial);
                }
                posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect(posizioneX, 20, ICON_UnitaProtezCivile.width / 2, ICON_UnitaProtezCivile.height / 2),
                  ICON_UnitaProtezCivile))
                {
                    // Civil protection: accepted at tutorial step 7, which advances to 8. It also
                    // resets hocambiato and calls cambiaposizione(1).
                    if (InizioFasiTutorial && InizioFasiTutorial_step == 7 || !InizioFasiTutorial)
                    {
                        if (InizioFasiTutorial_step == 7)
                            InizioFasiTutorial_step++;
                        opzioniDiCostruzione = false;
                        boxOpzioni = "protezionecivile";
                        hocambiato = false;
                        cambiaposizione(1);
                    }
                }
                if (InizioFasiTutorial_step == 7 && InizioFasiTutorial)
                {
                    UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          20 + ICON_case.height / 2 + 10,
                          ICON_FrecciaTutorial.width / 2,
                          ICON_FrecciaTutorial.height / 2),
                      ICON_FrecciaTutorial);
                }
                posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect(posizioneX, 20, ICON_Intrattenimento.width / 2, ICON_Intrattenimento.height / 2),
                  ICON_Intrattenimento))
                {
                    // Entertainment: accepted at tutorial step 11, which advances to 12, or at any
                    // time outside the tutorial.
                    if (InizioFasiTutorial && InizioFasiTutorial_step == 11 || !InizioFasiTutorial)
                    {
                        if (InizioFasiTutorial_step == 11)
                            InizioFasiTutorial_step++;
                        opzioniDiCostruzione = false;
                        boxOpzioni = "intrattenimento";
                    }
                }
                if (InizioFasiTutorial_step == 11 && InizioFasiTutorial)
                {
                    UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          20 + ICON_case.height / 2 + 10,
                          ICON_FrecciaTutorial.width / 2,
                          ICON_FrecciaTutorial.height / 2),
                      ICON_FrecciaTutorial);
                }
                // Row of disaster buttons at inizioIconeDisastro_y, shown only with developing set
                // and the tutorial off.
                if (developing && !InizioFasiTutorial)
                {
                    posizioneX = UnityEngine.Screen.width - ICON_case.width / 2 - 10;
                    // The button is evaluated before the flag test, so it is always drawn. Its
                    // click is ignored while a disaster is running, which keeps disasters from
                    // overlapping.
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          inizioIconeDisastro_y,
                          ICON_case.width / 2,
                          ICON_case.height / 2),
                      ICON_Tornado) && !DisastroInEsecuzione)
                    {
                        StartCoroutine_Auto(EseguiDisastro("tornado"));
                    }
                    posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          inizioIconeDisastro_y,
                          ICON_case.width / 2,
                          ICON_case.height / 2),
                      ICON_Terremoto) && !DisastroInEsecuzione)
                    {
                        StartCoroutine_Auto(EseguiDisastro("terremoto"));
                    }
                    posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          inizioIconeDisastro_y,
                          ICON_case.width / 2,
                          ICON_case.height / 2),
                      ICON_fuoco) && !DisastroInEsecuzione)
                    {
                        StartCoroutine_Auto(EseguiDisastro("fuoco"));
                    }
                    posizioneX = posizioneX - tabulazioneIconeCostruzione - 10;
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          inizioIconeDisastro_y,
                          ICON_rain.width / 2,
                          ICON_rain.height / 2),
                      ICON_rain) && !DisastroInEsecuzione)
                    {
                        StartCoroutine_Auto(EseguiDisastro("pioggia"));
                    }
                    // The retry button sits under the first disaster icon, 80 pixels lower. It is
                    // not blocked by a running disaster.
                    posizioneX = UnityEngine.Screen.width - ICON_case.width / 2 - 10;
                    if (UnityEngine.GUI.Button(
                      new UnityEngine.Rect(
                          posizioneX,
                          inizioIconeDisastro_y + 80,
                          ICON_retry.width / 2,
                          ICON_retry.height / 2),
                      ICON_retry))
                    {
                        // Loads the scene at build index 0, discarding this scene's state.
                        UnityEngine.Application.LoadLevel(0);
                    }
                }
            }
            // When a build category is selected, its options are drawn. "case" has its own method;
            // every other category goes to DisegnaCostruzione with the category name.
            if (boxOpzioni != string.Empty)
            {
                // Options are hidden after a game over or a passed level, but boxOpzioni keeps its
                // value.
                if (!giocofinito && !livellosuperato)
                {
                    // News display is turned off on every GUI event while an options box is open.
                    mostraNews = false;
                    if (boxOpzioni == "case")
                        DisegnaCostruzioneCase();
                    else if (boxOpzioni != string.Empty)
                        DisegnaCostruzione(boxOpzioni);
                }
            }
            // Earthquake camera shake, counted down by shake.
            if (effetto_terremoto)
            {
                if (shake > 0)
                {
                    // Adds a random offset within a sphere of radius shakeAmount to the camera's
                    // local position. The offsets build up because nothing here restores the
                    // position.
                    Camera_Transform.localPosition = Camera_Transform.localPosition + UnityEngine.Random.insideUnitSphere * shakeAmount;
                    // shake drops by Time.deltaTime times decreaseFactor on each pass through this
                    // branch, and mouse movement stays off while it is above zero.
                    shake -= UnityEngine.Time.deltaTime * decreaseFactor;
                    AttivaMouse_movimento(false);
                }
                else
                {
                    // Once shake is zero or below, the FineTerremoto coroutine is started.
                    StartCoroutine_Auto(FineTerremoto());
                }
            }
        }
        // Story panels are 512 pixels square and centered on the screen.
        int larghezzaStory = 512;
        int altezzaStory = 512;
        // story 0 or less shows nothing. Values 1 to 3 each show a panel, and the button moves on
        // to the next value.
        if (story > 0)
        {
            if (story == 1)
            {
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(
                      UnityEngine.Screen.width / 2 - larghezzaStory / 2,
                      UnityEngine.Screen.height / 2 - altezzaStory / 2,
                      larghezzaStory,
                      altezzaStory),
                  gui_main);
                // Logged on every GUI event while the panel is shown.
                UnityEngine.Debug.Log("Sono dentro a Story");
                UnityEngine.GUI.Label(
                  new UnityEngine.Rect(larghezzaStory / 4, altezzaStory / 4, larghezzaStory / 2, altezzaStory / 2),
                  "Benvenuto al gioco! devi fare in modo che ci siano abbastanza abitanti!",
                  gui_Story);
                // Next advances story to 2. The button is centered at the bottom edge of the
                // panel.
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect((larghezzaStory - bottonew) / 2, altezzaStory - bottoneh, bottonew, bottoneh),
                  "Next",
                  gui_continue))
                {
                    story++;
                    this.audio.Play();
                }
                UnityEngine.GUI.EndGroup();
            }
            else if (story == 2)
            {
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(
                      UnityEngine.Screen.width / 2 - larghezzaStory / 2,
                      UnityEngine.Screen.height / 2 - altezzaStory / 2,
                      larghezzaStory,
                      altezzaStory),
                  gui_main);
                UnityEngine.Debug.Log("Sono dentro a Story2");
                UnityEngine.GUI.Label(
                  new UnityEngine.Rect(larghezzaStory / 4, altezzaStory / 4, larghezzaStory / 2, altezzaStory / 2),
                  "Ma non fare diminuire troppo il valore di salute!",
                  gui_Story);
                // Next advances story to 3.
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect((larghezzaStory - bottonew) / 2, altezzaStory - bottoneh, bottonew, bottoneh),
                  "Next",
                  gui_continue))
                {
                    story++;
                    this.audio.Play();
                }
                UnityEngine.GUI.EndGroup();
            }
            else if (story == 3)
            {
                UnityEngine.GUI.BeginGroup(
                  new UnityEngine.Rect(
                      UnityEngine.Screen.width / 2 - larghezzaStory / 2,
                      UnityEngine.Screen.height / 2 - altezzaStory / 2,
                      larghezzaStory,
                      altezzaStory),
                  gui_main);
                UnityEngine.Debug.Log("Sono dentro a Story2");
                UnityEngine.GUI.Label(
                  new UnityEngine.Rect(larghezzaStory / 4, altezzaStory / 4, larghezzaStory / 2, altezzaStory / 2),
                  "Quando costruisci un edificio diminuisce il denaro!" +
                  "Ma se aumenti le case ogni 30 secondi guadagni più denaro!",
                  gui_Story);
                // Close increments story to 4. No branch handles 4, so the story panels stop
                // appearing.
                if (UnityEngine.GUI.Button(
                  new UnityEngine.Rect((larghezzaStory - bottonew) / 2, altezzaStory - bottoneh, bottonew, bottoneh),
                  "Close",
                  gui_continue))
                {
                    story++;
                    this.audio.Play();
                }
                UnityEngine.GUI.EndGroup();
            }
        }
    }
}
