/*
 * Each frame, rotates the object around Y from horizontal input and sends vertical input times
 * speed, boosted 1.5x by left shift, to any SetCurrentSpeed handler on the same object.
 */
using UnityEngine;

[System.Serializable()]
public class MysoldierScriptB : MonoBehaviour {
	public float speed = 3.0F; 
	public float rotatationSpeed = 200.0F ;
	private float curSpeed = 1.0F;
		
	public virtual void Update()
	{
		
		float rotation = Input.GetAxis("Horizontal") * this.rotatationSpeed ;
		// Time.deltaTime makes the turn rate degrees per second: full input at 200 turns 200
		// degrees per second.
		transform.Rotate (0, rotation* Time.deltaTime, 0);
		
		
		float retractValue;
		retractValue = Input.GetAxis ("Vertical") * this.speed;
		if (Input.GetKey ("left shift")) {
			retractValue *= 1.5F;
		}
		transform.gameObject.SendMessage ("SetCurrentSpeed", retractValue, SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Main()
	{
	}
}
