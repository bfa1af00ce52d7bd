using UnityEngine;

/// <summary>
/// The bar at the top of the level screen; its pause button is wired to GameRule.ShowPause in the
/// scene.
/// </summary>
public class GameTopUI : MonoBehaviour
{
}
