/*
 * Sets the spawned pen mark's scale on start, narrower for finger 1, and lets other code destroy
 * it through DestrObj.
 */
using UnityEngine;

public class PenManager : MonoBehaviour {
	


	// Use this for initialization
	void Start () {
	

		if (GlobalData.NumberFinger == 1) {
			transform.localScale=new Vector2(0.4f,0.5f);
		}
		else
		{
			transform.localScale=new Vector2(0.5f,0.5f);
		}

	}


	public void DestrObj ()
	{




			Destroy (this.gameObject);




	}

}
