/*
 * Moves its object in a straight line toward target each frame. Once within 5 units, it calls
 * vaieguarda_parte2 on the GUI_Game01 of the object named GUI, and keeps calling it every frame
 * while in range.
 */
using UnityEngine;
using System;
[Serializable]
public class GoTo : MonoBehaviour {
    public GameObject target;
    public int speed;
    public GoTo() {
        this.speed = 5;
    }
    
    public virtual void Start() {
    }
    
    public virtual void Update() {
        if (target) {
            float distanza = Vector3.Distance(target.transform.position, this.transform.position);
            if (distanza <= 5F) {
                Debug.Log("Sono arrivato a " + target);
                (GameObject.Find("GUI").GetComponent("GUI_Game01") as GUI_Game01).vaieguarda_parte2();
            }
            else {
                // speed is a per-frame step not scaled by Time.deltaTime, so the default 5 moves 5
                // units per frame without overshooting.
                this.transform.position = Vector3.MoveTowards(this.transform.position, target.transform.position, this.speed);
            }
        }
    }
    
    public virtual void Main() {
    }
}
