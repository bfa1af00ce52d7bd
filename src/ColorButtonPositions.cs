/*
 * Only holds three inspector-assigned Transform arrays; it has no behaviour.
 */
using UnityEngine;

public class ColorButtonPositions : MonoBehaviour {

    public Transform[] Position_TwoSides_6;
    public Transform[] Position_TwoSides_4;
    public Transform[] Position_TwoSides_2;

}
