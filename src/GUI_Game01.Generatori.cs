using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class GUI_Game01 : MonoBehaviour {
    internal sealed partial class e : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal string al;
        internal GUI_Game01 am;
        public e(string tipoDisastro, GUI_Game01 self_) {
            this.al = tipoDisastro;
            this.am = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new f(this.al, this.am);
        }
        internal sealed partial class f : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GameObject ak;
            internal string al;
            internal GUI_Game01 am;
            public f(string tipoDisastro, GUI_Game01 self_) {
                this.al = tipoDisastro;
                this.am = self_;
            }
            
            public override bool MoveNext() {
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    am.pannello_indici = true;
                    am.opzioniDiCostruzione = true;
                    am.AttivaMouse_movimento(true);
                    UnityEngine.Object.Destroy(am.torn);
                    am.tornadoGO.active = false;
                    am.abitanti = am.abitanti - (int)(8000 * am.impatto_disastro);
                    am.level_training = am.level_training - (int)(30 * am.impatto_disastro);
                    am.level_logistic = am.level_logistic - (int)(20 * am.impatto_disastro);
                    am.level_health = am.level_health - (int)(20 * am.impatto_disastro);
                    am.level_consensus = am.level_consensus - (int)(30 * am.impatto_disastro);
                    break;
                case 3:
                    am.CaseTerremotate1.active = true;
                    break;
                case 4:
                    am.CaseBruciate1.active = true;
                    return Yield(5, new UnityEngine.WaitForSeconds(6));
                case 5:
                    am.pannello_indici = true;
                    am.opzioniDiCostruzione = true;
                    am.AttivaMouse_movimento(true);
                    am.fuocoGO.active = false;
                    am.CaseBruciate1.active = false;
                    am.abitanti = am.abitanti - (int)(1000 * am.impatto_disastro);
                    am.level_training = am.level_training - (int)(15 * am.impatto_disastro);
                    am.level_logistic = am.level_logistic - (int)(15 * am.impatto_disastro);
                    am.level_health = am.level_health - (int)(8 * am.impatto_disastro);
                    am.level_consensus = am.level_consensus - (int)(12 * am.impatto_disastro);
                    break;
                case 6:
                    am.Inondazione.active = true;
                    return Yield(7, new UnityEngine.WaitForSeconds(6));
                case 7:
                    am.Storm_GO.active = false;
                    RenderSettings.skybox = am.CieloSereno_material;
                    am.Inondazione.active = false;
                    am.pannello_indici = true;
                    am.opzioniDiCostruzione = true;
                    am.AttivaMouse_movimento(true);
                    am.abitanti = am.abitanti - (int)(500 * am.impatto_disastro);
                    am.level_training = am.level_training - (int)(10 * am.impatto_disastro);
                    am.level_logistic = am.level_logistic - (int)(18 * am.impatto_disastro);
                    am.level_health = am.level_health - (int)(16 * am.impatto_disastro);
                    am.level_consensus = am.level_consensus - (int)(10 * am.impatto_disastro);
                    break;
                default:
                    if (!am.PossoEseguireDisastro || am.boxOpzioni != string.Empty) {
                        UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Non posso eseguire il disastro. Valore di Possoseguireidisasrtro: ", am.PossoEseguireDisastro), " - valore di boxopzioni: "), am.boxOpzioni));
                        YieldDefault(1);
                        return false;
                    }
                    am.DisastroInEsecuzione = true;
                    GameObject.Find("Sounds_Traffico").audio.Stop();
                    GameObject.Find("Sounds_Panico").audio.Play();
                    am.AttivaGenteMacchine(false);
                    if (al == "tornado") {
                        if (am.tornadoGO.active) {
                            am.tornadoGO.active = false;
                        }
                        else {
                            am.tornadoGO.active = true;
                            am.torn = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(am.prefab);
                            am.torn.transform.position = am.tornadoGO.transform.position;
                            am.torn.transform.parent = am.tornadoGO.transform;
                            am.tornadoGO.audio.Play();
                            am.vaieguarda(am.PosizioneTornado, am.TargetTornado);
                            am.AttivaMouse_movimento(false);
                            am.opzioniDiCostruzione = false;
                            am.pannello_indici = false;
                            return Yield(2, new UnityEngine.WaitForSeconds(20));
                        }
                    }
                    else if (al == "terremoto") {
                        ak = null;
                        ak = GameObject.Find("Sounds_Terremoto");
                        if (am.terremotoplay) {
                            UnityRuntimeServices.Invoke(ak.GetComponent("AudioSource"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
                            am.terremotoplay = false;
                            am.cambiaterremoto_BOOLEAN = true;
                        }
                        am.effetto_terremoto = true;
                        am.shakeAmount = 1.900000F;
                        am.decreaseFactor = 0.200000F;
                        am.shake = 4;
                        am.ShakeY = 7F;
                        am.ShakeYSpeed = 1.800000F;
                        am.vaieguarda(am.PosizioneTerremoto, GameObject.Find("LowPolyBuildingTerremoto"));
                        return Yield(3, new UnityEngine.WaitForSeconds(2));
                    }
                    else if (al == "fuoco") {
                        if (am.fuocoGO.active) {
                            am.fuocoGO.active = false;
                            am.CaseBruciate1.active = false;
                        }
                        else {
                            am.AttivaMouse_movimento(false);
                            am.opzioniDiCostruzione = false;
                            am.pannello_indici = false;
                            am.fuocoGO.active = true;
                            am.fuocoGO.audio.Play();
                            am.vaieguarda(am.PosizioneFuoco, GameObject.Find("LowPolyBuildingFuoco"));
                            return Yield(4, new UnityEngine.WaitForSeconds(3));
                        }
                    }
                    else if (al == "pioggia") {
                        if (am.Storm_GO.active) {
                            am.Storm_GO.active = false;
                            RenderSettings.skybox = am.CieloSereno_material;
                            am.Inondazione.active = false;
                        }
                        else {
                            am.Storm_GO.active = true;
                            am.Storm_GO.audio.Play();
                            RenderSettings.skybox = am.EffettoStorm_material;
                            am.vaieguarda(am.PosizioneAcqua, GameObject.Find("Acqua1"));
                            return Yield(6, new UnityEngine.WaitForSeconds(3));
                        }
                    }
                    break;
                }
                if (al != "terremoto") {
                    am.AttivaGenteMacchine(true);
                    am.DisastroInEsecuzione = false;
                    GameObject.Find("Sounds_Panico").audio.Stop();
                    GameObject.Find("Sounds_Traffico").audio.Play();
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [Serializable]
    internal sealed class m : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public m(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new n(this.owner);
        }
        [Serializable]
        internal sealed class n : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public n(GUI_Game01 self_) {
                this.owner = self_;
            }
            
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
    [Serializable]
    internal sealed class o : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public o(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new p(this.owner);
        }
        [Serializable]
        internal sealed class p : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal int index;
            internal GUI_Game01 owner;
            public p(GUI_Game01 self_) {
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
                    this.owner.creatotantagente = true;
                    UnityEngine.MonoBehaviour.print("CREO TANTA GENTE - INIZIO");
                    this.index = 1;
                    break;
                }
                if (this.index <= this.owner.gentedaCreare) {
                    this.owner.creaGente_tipo1();
                    return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(2, 6)));
                }
                UnityEngine.MonoBehaviour.print("CREO TANTA GENTE - FINE\t");
                this.owner.creatotantagente = false;
                YieldDefault(1);
                return false;
            }
        }
    }
    [Serializable]
    internal sealed class q : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public q(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new t(this.owner);
        }
        [Serializable]
        internal sealed class t : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal int index;
            internal GUI_Game01 owner;
            public t(GUI_Game01 self_) {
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
                    return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(6, 10)));
                }
                UnityEngine.MonoBehaviour.print("CREO TANTE CARS - FINE\t");
                this.owner.creatotanta_trrrraffico = false;
                YieldDefault(1);
                return false;
            }
        }
    }
    [Serializable]
    internal sealed class u : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public u(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new v(this.owner);
        }
        [Serializable]
        internal sealed class v : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public v(GUI_Game01 self_) {
                this.owner = self_;
            }
            
            public override bool MoveNext() {
                float easyImpact = 0.700000F;
                float mediumImpact = 1F;
                float hardImpact = 1.200000F;
                switch (_state) {
                case 1:
                    return false;
                case 2:
                    UnityEngine.MonoBehaviour.print("ESEGUO DISASTRO- INIZIO");
                    if (!this.owner.DisastroInEsecuzione && !this.owner.EventoCasuale_Attivo && this.owner.stogiocando) {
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
                    UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("Valore di stogiocando:", this.owner.stogiocando));
                    break;
                }
                if (this.owner.stogiocando) {
                    UnityEngine.MonoBehaviour.print("PARTO STO GIOCANDO");
                    this.owner.random_Intervallo_disastro = UnityEngine.Random.Range(this.owner.rangDisastro1, this.owner.rangDisastro2);
                    this.owner.Disastro_Random = UnityEngine.Random.Range(1, 100);
                    return Yield(2, new UnityEngine.WaitForSeconds(this.owner.random_Intervallo_disastro));
                }
                YieldDefault(1);
                return false;
            }
        }
    }
    [Serializable]
    internal sealed class w : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal GUI_Game01 owner;
        public w(GUI_Game01 self_) {
            this.owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
            return new aa(this.owner);
        }
        [Serializable]
        internal sealed class aa : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            internal GUI_Game01 owner;
            public aa(GUI_Game01 self_) {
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
                    this.owner.abitanti = this.owner.abitanti - (int)(3000 * this.owner.impatto_disastro);
                    this.owner.level_training = this.owner.level_training - (int)(20 * this.owner.impatto_disastro);
                    this.owner.level_logistic = this.owner.level_logistic - (int)(15 * this.owner.impatto_disastro);
                    this.owner.level_health = this.owner.level_health - (int)(10 * this.owner.impatto_disastro);
                    this.owner.level_consensus = this.owner.level_consensus - (int)(12 * this.owner.impatto_disastro);
                    this.owner.CaseTerremotate1.active = false;
                    if (this.owner.InizioFasiTutorial_step == 16 && this.owner.InizioFasiTutorial) {
                        this.owner.InizioFasiTutorial_step = this.owner.InizioFasiTutorial_step + 1;
                    }
                    else {
                        this.owner.pannello_indici = true;
                        this.owner.opzioniDiCostruzione = true;
                        this.owner.AttivaGenteMacchine(true);
                    }
                    this.owner.finterremoto_bool = true;
                    UnityRuntimeServices.Invoke(GameObject.Find("Sounds_Terremoto").GetComponent("AudioSource"), "Stop", new object[0], typeof(UnityEngine.MonoBehaviour));
                    GameObject.Find("Sounds_Panico").audio.Stop();
                    GameObject.Find("Sounds_Traffico").audio.Play();
                    break;
                default:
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
