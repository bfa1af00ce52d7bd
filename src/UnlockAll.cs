/*
 * Counts presses of Escape, and once targetCount is reached, marks every level, scene and decorate
 * item from Main.Sington() as unlocked.
 */
using UnityEngine;
public class UnlockAll : MonoBehaviour {

    public int currentBackPressCount = 0;
    public int targetCount = 100;
	// Use this for initialization
	void Start () {
		
	}
    static void UNlockAllData()
    {
        foreach (var _level in Main.Sington().GetAllLevelsData()) _level.isunlcok = true;
        foreach (var _scene in Main.Sington().GetAllScenesData()) _scene.isunlcok = true;
        foreach (var _item in Main.Sington().GetAllDecorateItemsData()) _item.isunlcok = true;
    }
	// Update is called once per frame
	void Update () {
        // The counter stops growing at the target, so the unlock runs only once; a targetCount of
        // zero or less never runs it.
        if (currentBackPressCount< targetCount)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                currentBackPressCount++;
            }
            if (currentBackPressCount>= targetCount)
            {
                UNlockAllData();
            }
        }
	}
    
}
