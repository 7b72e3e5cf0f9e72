using UnityEngine;

[System.Serializable()]
public class Pickup1 : MonoBehaviour {
	
	private bool PossoCostruireStrade = true;
	
	private bool isHighlighted;
		
		private bool preso;
		
		private Transform gameCharacter;
		
		private float distance;
		
		private object GO_gui;
		
		public int i;
		
		public Material materialeNew;
		
		public Material materialeStart;
		
		public bool stradaCostruita;
		
		public virtual void Start()
		{
			this.materialeStart = this.gameObject.renderer.material;
			
					// A scene with no object named "Main Camera" makes this line throw a
					// NullReferenceException.
					this.gameCharacter = (Transform)GameObject.Find("Main Camera").GetComponent( typeof(Transform) );
		}
		
		
		public virtual void  OnMouseEnter()
		{
		}
		
		public virtual void  OnMouseExit()
		{
		}
		
		public virtual void  OnMouseDown()
		{
			
			if ( PossoCostruireStrade )
			{
				// The start material goes back before the copy is made, so the new piece starts
				// with it, while this piece then turns to materialeNew.
				this.gameObject.renderer.material = materialeStart;
				
				// vediamo se con il row index possiamo costruire a dx o sx
				int direzioneColonna;
				direzioneColonna = 0;
				
				GameObject newPrefab;
				
				Vector3 posizione;
				Quaternion rotazione;
				
				// di quanti metri mi sposto nel costruire ?
				int spostamento_X;
				spostamento_X = 110;
				
				
				// dove devo metterlo ?
				posizione = this.transform.position;
				rotazione = this.transform.rotation;
				
				// Each new piece goes 110 units further along z than this one and keeps this
				// piece's rotation.
				posizione.z = posizione.z + spostamento_X;
				
				// verifichiamo che la direzione che voglio prendere per la costruzione
				// di una strada sia disponibile, altrimenti non costruiamo nulla
				if ( direzioneColonna < 2 )
				{
					
					if ( direzioneColonna == 0 )
					{
						// costruisco a dx 
						print("Ho costruito con il PIU !");
					}
					else if ( direzioneColonna == 1 )
					{
						// costruisco a sx 
						print("Ho costruito con il MENO !");
					}
				
					// creo il nuovo elemento che fara' strada
					newPrefab = (GameObject)Instantiate(this.gameObject, posizione, rotazione);
				
					int totstradeCostruite;
					// The name takes the count before it is raised, so with a count of 0 the new
					// piece is named Stradainstallata_N1.
					totstradeCostruite = UnityEngine.GameObject.Find("GUI").GetComponent<GUI_Game01>().TotStradeCostruite;
					
					// do un nuovo nome al nuovo elemento appena creato
					newPrefab.name = "Stradainstallata_N" + ( totstradeCostruite + 1 );
				
					// incremento il contatore e lo passo al GameObject di gestione
					UnityEngine.GameObject.Find("GUI").GetComponent<GUI_Game01>().TotStradeCostruite = UnityEngine.GameObject.Find("GUI").GetComponent<GUI_Game01>().TotStradeCostruite + 1;
					
					// colore di default
					this.gameObject.renderer.material = materialeNew;
					
					// segnalo che la strada e' stata costruita
					this.stradaCostruita = true;
					
					// elimina elemento cilindrico
					GameObject.Destroy(this);
				}
				else
				{
					print("Non posso costruire!");
				}

				
			}
			
		}

		
	public virtual void Main()
	{
	}
}
