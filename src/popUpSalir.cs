using UnityEngine;

public class popUpSalir : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void salir (string opcion){
		switch (opcion) {
		case "SI":
			// Application.Quit is ignored in the editor. Options other than "SI" and "NO" do
			// nothing.
			Application.Quit ();
			break;
		case "NO":
			this.gameObject.SetActive (false);
			GameObject.Find("Main Camera").GetComponent<menuH>().enabled =  true;
			break;
		}
	}
}
