/*
 * Sets up the level and the steering choice. Awake reads the saved Level value and activates the
 * matching Levels entry, where values 1 to 5 map to indices 0 to 4; any other value activates
 * nothing. Buttons, Steering and Tilt each set both steering flags in RCC_Settings and then hide
 * the selection panel.
 */
using UnityEngine;

public class gameplay : MonoBehaviour {


    public GameObject[] Levels;

    int n,r;

    public GameObject ButtonSelection;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Turns both flags off, so neither wheel steering nor tilt steering is used.
    /// </summary>
    public void Buttons()
    {

        RCC_Settings.instance.useAccelerometerForSteering = false;

        RCC_Settings.instance.useSteeringWheelForSteering = false;
 
        ButtonSelection.SetActive(false);

    }
    public void Steering()
    {

        RCC_Settings.instance.useAccelerometerForSteering = false;

        RCC_Settings.instance.useSteeringWheelForSteering = true;

        ButtonSelection.SetActive(false);


    }
    public void  Tilt()
    {



        RCC_Settings.instance.useSteeringWheelForSteering = false;

        RCC_Settings.instance.useAccelerometerForSteering = true;

        ButtonSelection.SetActive(false);


    }

    public void Awake()
    {
        // GetInt returns 0 when the key is missing, so with no saved level no entry is activated.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            Levels[0].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            Levels[1].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            Levels[2].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            Levels[3].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            Levels[4].SetActive(true);

        }
    }
}
