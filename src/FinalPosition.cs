/*
 * Empty marker whose transform reward animations use as their end point.
 */
using UnityEngine;
public class FinalPosition : MonoBehaviour {
}
