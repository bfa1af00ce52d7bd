// Stand-in for FinalIK (RootMotion.FinalIK): an object a character can interact with (the bench
// AIPoints names). Bare: the scripts only hold references to it.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class InteractionObject : MonoBehaviour
    {
    }
}
