/*
 * At start, leaves only the first GloCube entry active. Each trigger by a "checkpoint"-tagged
 * collider hides the current cube, shows the next one and advances EnableCubes from 0.
 */
using UnityEngine;

public class GlowCube : MonoBehaviour {
	public GameObject[] GloCube;
	int length;
	int DisableCubes;
	int EnableCubes;
	void Start () {
		length=GloCube.Length;
		DisableCubes = 1;
		while (DisableCubes < GloCube.Length) {
			GloCube [DisableCubes].SetActive (false);
		
			DisableCubes++;
		
		}
	}

	public void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "checkpoint") {
			GloCube [EnableCubes].SetActive (false);
			GloCube [EnableCubes + 1].SetActive (true);

			EnableCubes++;
		}
	}
}
