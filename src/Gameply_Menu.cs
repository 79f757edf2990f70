/*
 * Chooses which level objects show in the gameplay scene, from MainMenu.LevelSelected read once at
 * Start. Each of the ten branches activates the one Lev_ object whose number equals LevelSelected
 * and deactivates the other nine. It then sets power_ and time_ according to a band of levels. A
 * value outside 1 to 10 matches no branch and leaves every object as it was placed in the scene.
 */
using UnityEngine;

public class Gameply_Menu : MonoBehaviour {

	/// <summary>
	/// Lev_1 to Lev_10 pair with LevelSelected 1 to 10; all ten must be assigned, since every
	/// branch sets each of them.
	/// </summary>
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
    public GameObject Lev_5;
    public GameObject Lev_6;
    public GameObject Lev_7;
    public GameObject Lev_8;
    public GameObject Lev_9;
    public GameObject Lev_10;
	/// <summary>
	/// By level band: level 1 shows neither, levels 2 and 3 show time_ only, levels 4 to 6 show
	/// power_ only, and levels 7 to 10 show both.
	/// </summary>
	public GameObject power_;
	public GameObject time_;
	// Use this for initialization
	void Start () {
        
		// Each test is for a different exact value, so at most one branch runs.
		if (MainMenu.LevelSelected == 1) {
			// Level 1 is the only case where both power_ and time_ are hidden.
			Lev_1.SetActive (true);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
            Lev_5.SetActive (false);
            Lev_6.SetActive (false);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (false);
			time_.SetActive (false);
		} else if (MainMenu.LevelSelected == 2) {
			// Levels 2 and 3 share the same extras: time_ on, power_ off.
			Lev_1.SetActive (false);
			Lev_2.SetActive (true);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
            Lev_5.SetActive (false);
            Lev_6.SetActive (false);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (false);
			time_.SetActive (true);
		} else if (MainMenu.LevelSelected == 3) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (true);
			Lev_4.SetActive (false);
            Lev_5.SetActive (false);
            Lev_6.SetActive (false);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (false);
			time_.SetActive (true);
		}
        else if (MainMenu.LevelSelected == 4) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (true);
            Lev_5.SetActive (false);
            Lev_6.SetActive (false);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (false);
		}
        else if (MainMenu.LevelSelected == 5) {
			// Levels 4, 5 and 6 turn power_ on and time_ off.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
            Lev_5.SetActive (true);
            Lev_6.SetActive (false);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (false);
		}

        else if (MainMenu.LevelSelected == 6) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
            Lev_6.SetActive (true);
            Lev_7.SetActive (false);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (false);
		}

		else if (MainMenu.LevelSelected == 7) {
			// From level 7 on, power_ and time_ are both active.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
            Lev_7.SetActive (true);
            Lev_8.SetActive (false);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (true);
		}

		else if (MainMenu.LevelSelected == 8) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
            Lev_8.SetActive (true);
            Lev_9.SetActive (false);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (true);
		}

		else if (MainMenu.LevelSelected == 9) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
            Lev_9.SetActive (true);
            Lev_10.SetActive (false);
			power_.SetActive (true);
			time_.SetActive (true);
		}

		else if (MainMenu.LevelSelected == 10) {
			// The last branch; any higher LevelSelected skips every branch.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (true);
			power_.SetActive (true);
			time_.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
