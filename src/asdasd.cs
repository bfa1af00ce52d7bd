/*
 * An empty StateMachineBehaviour subclass that adds nothing to the inherited state callbacks.
 */
using UnityEngine;

public class asdasd : StateMachineBehaviour
{
}
