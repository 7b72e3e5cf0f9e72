/*
 * Runs the timed sequences of GUI_Game01 as coroutine enumerators: playing a disaster, the intro
 * camera tour, spawning people and cars with gaps between them, the loop that schedules random
 * disasters, and the end of an earthquake. Each outer generator class stores its arguments and
 * passes them to a new Enumeratore in GetEnumerator, so each enumeration starts from the default
 * case. Inside MoveNext, _state selects the stage to resume. Yield(n, wait) returns a
 * WaitForSeconds and makes the next call land in case n, while YieldDefault(1) moves to case 1,
 * which returns false. All of them read and write shared fields of the owning GUI_Game01, such as
 * DisastroInEsecuzione, impatto_disastro and the UI flags.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

public partial class GUI_Game01 : MonoBehaviour {
    /// <summary>
    /// Plays one disaster chosen by tipoDisastro: "tornado", "terremoto", "fuoco" or "pioggia". Any
    /// other value matches no branch, so it only turns the panic sound and DisastroInEsecuzione on
    /// and then straight back off in the shared cleanup.
    /// </summary>
    internal sealed class EseguiDisastro_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal string tipoDisastro;
        internal GUI_Game01 owner;
        public EseguiDisastro_Generatore(string tipoDisastro, GUI_Game01 self_) {
            this.tipoDisastro = tipoDisastro;
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.tipoDisastro, this.owner);
        }
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GameObject mysuono;
            internal string tipoDisastro;
            internal GUI_Game01 owner;
            public Enumeratore(string tipoDisastro, GUI_Game01 self_) {
                this.tipoDisastro = tipoDisastro;
                this.owner = self_;
            }
            
            /// <summary>
            /// Stages: default starts the disaster. The tornado resumes in case 2 after 20 s, and
            /// the earthquake resumes in case 3 after 2 s. Fire goes to case 4 after 3 s and then
            /// case 5 after 6 more. Rain goes to case 6 after 3 s and then case 7 after 6 more.
            /// Cases 2, 5 and 7 give back the camera and building controls and subtract the damage.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    owner.pannello_indici = true;
                    owner.opzioniDiCostruzione = true;
                    owner.AttivaMouse_movimento(true);
                    // Only the prefab instance made at the start is destroyed; tornadoGO itself is
                    // kept and just deactivated.
                    UnityEngine.Object.Destroy(owner.torn);
                    owner.tornadoGO.active = false;
                    // Each loss is its base amount times impatto_disastro, cut toward zero by the
                    // int cast. On medium (1) a tornado removes 8000 inhabitants. On hard (1.2) it
                    // removes 9600 inhabitants and 36 training points.
                    owner.abitanti = owner.abitanti - (int)(8000 * owner.impatto_disastro);
                    owner.level_training = owner.level_training - (int)(30 * owner.impatto_disastro);
                    owner.level_logistic = owner.level_logistic - (int)(20 * owner.impatto_disastro);
                    owner.level_health = owner.level_health - (int)(20 * owner.impatto_disastro);
                    owner.level_consensus = owner.level_consensus - (int)(30 * owner.impatto_disastro);
                    break;
                case 3:
                    // The earthquake stage after 2 s only shows the damaged houses and ends. The
                    // check after the switch skips restoring traffic and sounds, and FineTerremoto
                    // resets DisastroInEsecuzione, the sounds and these houses along with the
                    // damage.
                    owner.CaseTerremotate1.active = true;
                    break;
                case 4:
                    // Fire, 3 s in: the burnt houses appear, and 6 more seconds pass before case 5
                    // puts the fire out.
                    owner.CaseBruciate1.active = true;
                    return Yield(5, new UnityEngine.WaitForSeconds(6));
                case 5:
                    owner.pannello_indici = true;
                    owner.opzioniDiCostruzione = true;
                    owner.AttivaMouse_movimento(true);
                    owner.fuocoGO.active = false;
                    owner.CaseBruciate1.active = false;
                    // Same scaling as the tornado, with truncation visible on hard: health loses 8
                    // × 1.2 = 9.6, which becomes 9.
                    owner.abitanti = owner.abitanti - (int)(1000 * owner.impatto_disastro);
                    owner.level_training = owner.level_training - (int)(15 * owner.impatto_disastro);
                    owner.level_logistic = owner.level_logistic - (int)(15 * owner.impatto_disastro);
                    owner.level_health = owner.level_health - (int)(8 * owner.impatto_disastro);
                    owner.level_consensus = owner.level_consensus - (int)(12 * owner.impatto_disastro);
                    break;
                case 6:
                    // Rain, 3 s in: the flood shows for 6 s. Case 7 then clears the storm, puts
                    // back the clear skybox and hides the flood.
                    owner.Inondazione.active = true;
                    return Yield(7, new UnityEngine.WaitForSeconds(6));
                case 7:
                    owner.Storm_GO.active = false;
                    RenderSettings.skybox = owner.CieloSereno_material;
                    owner.Inondazione.active = false;
                    owner.pannello_indici = true;
                    owner.opzioniDiCostruzione = true;
                    owner.AttivaMouse_movimento(true);
                    owner.abitanti = owner.abitanti - (int)(500 * owner.impatto_disastro);
                    owner.level_training = owner.level_training - (int)(10 * owner.impatto_disastro);
                    owner.level_logistic = owner.level_logistic - (int)(18 * owner.impatto_disastro);
                    owner.level_health = owner.level_health - (int)(16 * owner.impatto_disastro);
                    owner.level_consensus = owner.level_consensus - (int)(10 * owner.impatto_disastro);
                    break;
                default:
                    // Refuses to start while PossoEseguireDisastro is false or boxOpzioni is not
                    // empty. The run then ends here without changing any game state.
                    if (!owner.PossoEseguireDisastro || owner.boxOpzioni != string.Empty) {
                        UnityEngine.MonoBehaviour.print("Non posso eseguire il disastro. Valore di Possoseguireidisasrtro: " + owner.PossoEseguireDisastro + " - valore di boxopzioni: " + owner.boxOpzioni);
                        YieldDefault(1);
                        return false;
                    }
                    // Marks a disaster as running. The InizioPartita scheduler checks this flag
                    // before starting another.
                    owner.DisastroInEsecuzione = true;
                    GameObject.Find("Sounds_Traffico").audio.Stop();
                    GameObject.Find("Sounds_Panico").audio.Play();
                    owner.AttivaGenteMacchine(false);
                    // For tornado, fire and rain, an effect that is already active is toggled off
                    // instead. Control then falls to the cleanup below, and no damage is applied.
                    if (tipoDisastro == "tornado") {
                        if (owner.tornadoGO.active) {
                            owner.tornadoGO.active = false;
                        }
                        else {
                            owner.tornadoGO.active = true;
                            // A fresh prefab instance is placed at tornadoGO's position and
                            // parented under it; case 2 destroys it.
                            owner.torn = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(owner.prefab);
                            owner.torn.transform.position = owner.tornadoGO.transform.position;
                            owner.torn.transform.parent = owner.tornadoGO.transform;
                            owner.tornadoGO.audio.Play();
                            owner.vaieguarda(owner.PosizioneTornado, owner.TargetTornado);
                            owner.AttivaMouse_movimento(false);
                            owner.opzioniDiCostruzione = false;
                            owner.pannello_indici = false;
                            // Mouse movement, building options and the index panel stay off for
                            // the 20 s the tornado lasts, until case 2 restores them.
                            return Yield(2, new UnityEngine.WaitForSeconds(20));
                        }
                    }
                    else if (tipoDisastro == "terremoto") {
                        mysuono = GameObject.Find("Sounds_Terremoto");
                        // terremotoplay is cleared after the sound starts, so the sound and
                        // cambiaterremoto_BOOLEAN are set only on a run where the flag is still
                        // true.
                        if (owner.terremotoplay) {
                            UnityRuntimeServices.Invoke(mysuono.GetComponent("AudioSource"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
                            owner.terremotoplay = false;
                            owner.cambiaterremoto_BOOLEAN = true;
                        }
                        // FineTerremoto later sets shake back to 0 and effetto_terremoto to false.
                        owner.effetto_terremoto = true;
                        owner.shakeAmount = 1.900000F;
                        owner.decreaseFactor = 0.200000F;
                        owner.shake = 4;
                        owner.ShakeY = 7F;
                        owner.ShakeYSpeed = 1.800000F;
                        owner.vaieguarda(owner.PosizioneTerremoto, GameObject.Find("LowPolyBuildingTerremoto"));
                        return Yield(3, new UnityEngine.WaitForSeconds(2));
                    }
                    else if (tipoDisastro == "fuoco") {
                        if (owner.fuocoGO.active) {
                            owner.fuocoGO.active = false;
                            owner.CaseBruciate1.active = false;
                        }
                        else {
                            owner.AttivaMouse_movimento(false);
                            owner.opzioniDiCostruzione = false;
                            owner.pannello_indici = false;
                            owner.fuocoGO.active = true;
                            owner.fuocoGO.audio.Play();
                            owner.vaieguarda(owner.PosizioneFuoco, GameObject.Find("LowPolyBuildingFuoco"));
                            return Yield(4, new UnityEngine.WaitForSeconds(3));
                        }
                    }
                    else if (tipoDisastro == "pioggia") {
                        if (owner.Storm_GO.active) {
                            owner.Storm_GO.active = false;
                            RenderSettings.skybox = owner.CieloSereno_material;
                            owner.Inondazione.active = false;
                        }
                        else {
                            owner.Storm_GO.active = true;
                            owner.Storm_GO.audio.Play();
                            RenderSettings.skybox = owner.EffettoStorm_material;
                            owner.vaieguarda(owner.PosizioneAcqua, GameObject.Find("Acqua1"));
                            return Yield(6, new UnityEngine.WaitForSeconds(3));
                        }
                    }
                    break;
                }
                // Shared ending for every run that reaches here, including toggles and unknown
                // types. An earthquake keeps DisastroInEsecuzione true and the panic sound playing
                // until FineTerremoto runs.
                if (tipoDisastro != "terremoto") {
                    owner.AttivaGenteMacchine(true);
                    owner.DisastroInEsecuzione = false;
                    GameObject.Find("Sounds_Panico").audio.Stop();
                    GameObject.Find("Sounds_Traffico").audio.Play();
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Intro camera tour that moves maincameragame_intro through four fixed poses 5 s apart, about
    /// 15 s in total.
    /// </summary>
    [Serializable]
    internal sealed class TelecameraIntro_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public TelecameraIntro_Generatore(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.owner);
        }
        [Serializable]
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public Enumeratore(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            /// <summary>
            /// Default sets the first pose, then cases 2, 3 and 4 each follow a 5 s wait. Each axis
            /// is written through a copy and assigned back because position and eulerAngles return
            /// Vector3 values, not references.
            /// </summary>
            public override bool MoveNext() {
                Transform camera;
                Vector3 position;
                Vector3 rotation;
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    camera = this.owner.maincameragame_intro.transform;
                    position = camera.position;
                    position.x = 480F;
                    camera.position = position;
                    position = camera.position;
                    position.y = 38F;
                    camera.position = position;
                    position = camera.position;
                    position.z = 282F;
                    camera.position = position;
                    return Yield(3, new UnityEngine.WaitForSeconds(5));
                case 3:
                    camera = this.owner.maincameragame_intro.transform;
                    position = camera.position;
                    position.x = 550F;
                    camera.position = position;
                    position = camera.position;
                    position.y = 38F;
                    camera.position = position;
                    position = camera.position;
                    position.z = 250F;
                    camera.position = position;
                    // Rotate works in local space, so this turns the camera 45 degrees about its
                    // own y axis from the orientation it already had.
                    camera.Rotate(new UnityEngine.Vector3(0, 45, 0));
                    return Yield(4, new UnityEngine.WaitForSeconds(5));
                case 4:
                    camera = this.owner.maincameragame_intro.transform;
                    position = camera.position;
                    position.x = 481;
                    camera.position = position;
                    position = camera.position;
                    position.y = 38;
                    camera.position = position;
                    position = camera.position;
                    position.z = 322;
                    camera.position = position;
                    camera.Rotate(new UnityEngine.Vector3(90, -45, 0));
                    // The Euler angles set after Rotate are absolute, so the tour ends facing (20,
                    // 270, 0) whatever the Rotate produced.
                    rotation = camera.eulerAngles;
                    rotation.x = 20F;
                    camera.eulerAngles = rotation;
                    rotation = camera.eulerAngles;
                    rotation.y = 270F;
                    camera.eulerAngles = rotation;
                    rotation = camera.eulerAngles;
                    rotation.z = 0;
                    camera.eulerAngles = rotation;
                    YieldDefault(1);
                    return false;
                default:
                    camera = this.owner.maincameragame_intro.transform;
                    position = camera.position;
                    position.x = 472.400000F;
                    camera.position = position;
                    position = camera.position;
                    position.y = 15.900000F;
                    camera.position = position;
                    position = camera.position;
                    position.z = 268.400000F;
                    camera.position = position;
                    // The first pose uses local angles, so its final facing depends on the
                    // rotation of the camera's parent, if it has one.
                    rotation = camera.localEulerAngles;
                    rotation.x = 4.900000F;
                    camera.localEulerAngles = rotation;
                    rotation = camera.localEulerAngles;
                    rotation.y = 201.900000F;
                    camera.localEulerAngles = rotation;
                    rotation = camera.localEulerAngles;
                    rotation.z = 0.420000F;
                    camera.localEulerAngles = rotation;
                    return Yield(2, new UnityEngine.WaitForSeconds(5));
                }
            }
        }
    }
    /// <summary>
    /// Spawns gentedaCreare people one at a time with random gaps, keeping creatotantagente true
    /// while it runs.
    /// </summary>
    [Serializable]
    internal sealed class CreaTantaGente_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public CreaTantaGente_Generatore(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.owner);
        }
        [Serializable]
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal int index;
            internal GUI_Game01 owner;
            public Enumeratore(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            /// <summary>
            /// index counts from 1 up to gentedaCreare inclusive. With 3, creaGente_tipo1 runs at
            /// the start and after the first and second waits, and the sequence ends after the
            /// third wait. With 0 or less, nothing is created and the flag goes up and down in the
            /// same call.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    this.index++;
                    break;
                default:
                    this.owner.creatotantagente = true;
                    UnityEngine.MonoBehaviour.print("CREO TANTA GENTE - INIZIO");
                    this.index = 1;
                    break;
                }
                if (this.index <= this.owner.gentedaCreare) {
                    this.owner.creaGente_tipo1();
                    // The int overload of Random.Range excludes its upper bound, so each gap is 2
                    // to 5 whole seconds.
                    return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(2, 6)));
                }
                UnityEngine.MonoBehaviour.print("CREO TANTA GENTE - FINE\t");
                this.owner.creatotantagente = false;
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Same counting pattern for cars: creo_macchine is called macchinedaCreare times, with
    /// creatotanta_trrrraffico true meanwhile.
    /// </summary>
    [Serializable]
    internal sealed class CreoTantoTraffico_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public CreoTantoTraffico_Generatore(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.owner);
        }
        [Serializable]
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal int index;
            internal GUI_Game01 owner;
            public Enumeratore(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    this.index++;
                    break;
                default:
                    this.index = 1;
                    this.owner.creatotanta_trrrraffico = true;
                    UnityEngine.MonoBehaviour.print("CREO TANTE CARS - INIZIO");
                    this.index = 1;
                    break;
                }
                if (this.index <= this.owner.macchinedaCreare) {
                    this.owner.creo_macchine();
                    // Gaps are 6 to 9 whole seconds because the upper bound 10 is excluded.
                    return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(6, 10)));
                }
                UnityEngine.MonoBehaviour.print("CREO TANTE CARS - FINE\t");
                this.owner.creatotanta_trrrraffico = false;
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Game loop that applies the difficulty once and then, while stogiocando is true, keeps
    /// picking a random event or disaster after a random wait.
    /// </summary>
    [Serializable]
    internal sealed class InizioPartita_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public InizioPartita_Generatore(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.owner);
        }
        [Serializable]
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public Enumeratore(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            /// <summary>
            /// Default runs on the first call and consumes InizioPartita_bool, so a second start
            /// while it is false ends at once. Case 2 runs after each wait. Both then fall into the
            /// rescheduling step after the switch.
            /// </summary>
            public override bool MoveNext() {
                float easyImpact = 0.700000F;
                float mediumImpact = 1F;
                float hardImpact = 1.200000F;
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    UnityEngine.MonoBehaviour.print("ESEGUO DISASTRO- INIZIO");
                    // Nothing starts while a disaster or random event is running or the game is
                    // over. The roll drawn before the wait is then dropped, and a new one is drawn
                    // after the switch.
                    if (!this.owner.DisastroInEsecuzione && !this.owner.EventoCasuale_Attivo && this.owner.stogiocando) {
                        // Disastro_Random is 1 to 99. That gives 40 values for a random event, 25
                        // for fire (41–65), 15 for rain, 10 for an earthquake and 9 for a tornado
                        // (91–99).
                        if (this.owner.Disastro_Random >= 1 && this.owner.Disastro_Random <= 40) {
                            this.owner.EventoCasuale();
                            this.owner.eventi_eseguiti = this.owner.eventi_eseguiti + 1;
                        }
                        else if (this.owner.Disastro_Random > 40 && this.owner.Disastro_Random <= 65) {
                            this.owner.StartCoroutine_Auto(this.owner.EseguiDisastro("fuoco"));
                            this.owner.disastri_eseguiti = this.owner.disastri_eseguiti + 1;
                        }
                        else if (this.owner.Disastro_Random > 65 && this.owner.Disastro_Random <= 80) {
                            this.owner.StartCoroutine_Auto(this.owner.EseguiDisastro("pioggia"));
                            this.owner.disastri_eseguiti = this.owner.disastri_eseguiti + 1;
                        }
                        else if (this.owner.Disastro_Random > 80 && this.owner.Disastro_Random <= 90) {
                            this.owner.StartCoroutine_Auto(this.owner.EseguiDisastro("terremoto"));
                            this.owner.disastri_eseguiti = this.owner.disastri_eseguiti + 1;
                        }
                        else {
                            this.owner.StartCoroutine_Auto(this.owner.EseguiDisastro("tornado"));
                            this.owner.disastri_eseguiti = this.owner.disastri_eseguiti + 1;
                        }
                        UnityEngine.MonoBehaviour.print("ESEGUO DISASTRO - FINE");
                    }
                    else if (!this.owner.stogiocando) {
                        UnityEngine.MonoBehaviour.print("PARTITA FINITA");
                    }
                    else if (this.owner.DisastroInEsecuzione) {
                        UnityEngine.MonoBehaviour.print("Sto eseguendo un DISASTRO!");
                    }
                    else if (this.owner.EventoCasuale_Attivo) {
                        UnityEngine.MonoBehaviour.print("Sto eseguendo un EVENTO!");
                    }
                    break;
                default:
                    if (!this.owner.InizioPartita_bool) {
                        YieldDefault(1);
                        return false;
                    }
                    this.owner.InizioPartita_bool = false;
                    UnityEngine.MonoBehaviour.print("PARTO STO GIOCANDO");
                    // An unrecognised difficolta_partita leaves impact, diffN and the interval
                    // bounds as they were. Example: medium sets impatto_disastro to 1 and gives
                    // waits of 30 to 59 s.
                    if (this.owner.difficolta_partita == "easy") {
                        this.owner.impatto_disastro = easyImpact;
                        this.owner.diffN = 0.700000F;
                        this.owner.diffN_Abitanti = 0.800000F;
                        this.owner.rangDisastro1 = 45;
                        this.owner.rangDisastro2 = 75;
                    }
                    else if (this.owner.difficolta_partita == "medium") {
                        this.owner.impatto_disastro = mediumImpact;
                        this.owner.diffN = 1F;
                        this.owner.diffN_Abitanti = 1F;
                        this.owner.rangDisastro1 = 30;
                        this.owner.rangDisastro2 = 60;
                    }
                    else if (this.owner.difficolta_partita == "hard") {
                        this.owner.impatto_disastro = hardImpact;
                        this.owner.diffN = 1.300000F;
                        this.owner.diffN_Abitanti = 1.200000F;
                        this.owner.rangDisastro1 = 25;
                        this.owner.rangDisastro2 = 50;
                    }
                    UnityEngine.MonoBehaviour.print("Valore di stogiocando:" + this.owner.stogiocando);
                    break;
                }
                // If stogiocando is false, the loop stops for good. It only runs again through a
                // new start with InizioPartita_bool set.
                if (this.owner.stogiocando) {
                    UnityEngine.MonoBehaviour.print("PARTO STO GIOCANDO");
                    // Both numbers are drawn now and used after the wait. Upper bounds are
                    // excluded, so on hard the wait is 25 to 49 s and Disastro_Random never
                    // reaches 100.
                    this.owner.random_Intervallo_disastro = UnityEngine.Random.Range(this.owner.rangDisastro1, this.owner.rangDisastro2);
                    this.owner.Disastro_Random = UnityEngine.Random.Range(1, 100);
                    return Yield(2, new UnityEngine.WaitForSeconds(this.owner.random_Intervallo_disastro));
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    /// <summary>
    /// Ends an earthquake 5 s after being started: it applies the quake's damage, hides the damaged
    /// houses and restores sounds and controls.
    /// </summary>
    [Serializable]
    internal sealed class FineTerremoto_Generatore : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public FineTerremoto_Generatore(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new Enumeratore(this.owner);
        }
        [Serializable]
        internal sealed class Enumeratore : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public Enumeratore(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    this.owner.shake = 0;
                    this.owner.effetto_terremoto = false;
                    this.owner.AttivaMouse_movimento(true);
                    this.owner.DisastroInEsecuzione = false;
                    // Hard example: 3000 × 1.2 removes 3600 inhabitants and 20 × 1.2 removes 24
                    // training points.
                    this.owner.abitanti = this.owner.abitanti - (int)(3000 * this.owner.impatto_disastro);
                    this.owner.level_training = this.owner.level_training - (int)(20 * this.owner.impatto_disastro);
                    this.owner.level_logistic = this.owner.level_logistic - (int)(15 * this.owner.impatto_disastro);
                    this.owner.level_health = this.owner.level_health - (int)(10 * this.owner.impatto_disastro);
                    this.owner.level_consensus = this.owner.level_consensus - (int)(12 * this.owner.impatto_disastro);
                    this.owner.CaseTerremotate1.active = false;
                    // At tutorial step 16 the tutorial advances one step, and the panels, building
                    // options and crowd stay off. Otherwise they come back here.
                    if (this.owner.InizioFasiTutorial_step == 16 && this.owner.InizioFasiTutorial) {
                        this.owner.InizioFasiTutorial_step = this.owner.InizioFasiTutorial_step + 1;
                    }
                    else {
                        this.owner.pannello_indici = true;
                        this.owner.opzioniDiCostruzione = true;
                        this.owner.AttivaGenteMacchine(true);
                    }
                    this.owner.finterremoto_bool = true;
                    // Stop is called dynamically on the AudioSource of Sounds_Terremoto, the same
                    // way EseguiDisastro starts it.
                    UnityRuntimeServices.Invoke(GameObject.Find("Sounds_Terremoto").GetComponent("AudioSource"), "Stop", new object[0], typeof(UnityEngine.MonoBehaviour));
                    GameObject.Find("Sounds_Panico").audio.Stop();
                    GameObject.Find("Sounds_Traffico").audio.Play();
                    break;
                default:
                    // finterremoto_bool works as a latch. Clearing it here makes a second start
                    // during the wait end at once, and case 2 sets it again so the next earthquake
                    // can be ended.
                    if (this.owner.finterremoto_bool) {
                        this.owner.finterremoto_bool = false;
                        return Yield(2, new UnityEngine.WaitForSeconds(5));
                    }
                    break;
                }
                YieldDefault(1);
                return false;
            }
        }
    }
}
