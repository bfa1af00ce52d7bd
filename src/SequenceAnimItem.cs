/*
 * Base class for sequenced animations: Init does nothing, StartAnim calls the callback at once,
 * and TotalAnimTime returns 1.
 */
using System;
using UnityEngine;

public class SequenceAnimItem : MonoBehaviour
{


    public virtual void Init()
    {
       
    }

    public virtual void StartAnim(Action _callBack = null)
    {
        if (_callBack != null)
            _callBack();
    }

    public virtual float TotalAnimTime()
    {
        return 1;
    }

}
