using System;
using UnityEngine;
using DG.Tweening;
using GameDataEditor;

/// <summary>
/// The painter runs ahead of the player with the brush that paints the road. Every jumpWaitTime
/// seconds in game it jumps (while useJump) and throws InsertNumberOneTime() cubes from
/// GameRule.magicCubePool back onto the road before the player (while throwProbs).
/// </summary>
public class PainterControl : MonoBehaviour
{
    public bool throwProbs = true;
    public bool useJump = true;
    public int insertNumber = 3;
    /// <summary>
    /// The first cube lands this far behind the painter, the others cubeSpace further each.
    /// </summary>
    public float throwBack = 3;
    public float cubeSpace = 1.5f;
    public float throwTime = 0.5f;
    public float startAnimTime = 2;

    private float jumpWaitTime = 3;
    private float timer;
    private Action startAnimCallBack;

    public void PaintStart(GDELevelDataData _levelData)
    {
        jumpWaitTime = _levelData.jumpWaitTime;
        timer = 0;
        throwProbs = true;
        useJump = true;
        GetComponent<CharactorInput>().autoRun = true;
    }

    /// <summary>
    /// The painter waves; the callback runs when the intro is over.
    /// </summary>
    public void PlayStartAnim(Action _callBack)
    {
        startAnimCallBack = _callBack;
        GetComponent<CharactorControl>().PlayWave();
        Invoke("StartAnimOver", startAnimTime);
    }

    void StartAnimOver()
    {
        if (startAnimCallBack != null)
        {
            startAnimCallBack();
        }
    }

    public int InsertNumberOneTime()
    {
        return insertNumber;
    }

    void Update()
    {
        if (GameRule.singe == null || GameRule.singe.gameState != GameState.InGame)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer < jumpWaitTime)
        {
            return;
        }
        timer -= jumpWaitTime;
        if (throwProbs)
        {
            ThrowCubes();
        }
        if (useJump)
        {
            GetComponent<CharactorControl>().Jump();
        }
    }

    void ThrowCubes()
    {
        for (int i = 0; i < InsertNumberOneTime(); i++)
        {
            GameObject _cube = GameRule.singe.magicCubePool.FastSpawn(transform.position + Vector3.up, Quaternion.identity);
            _cube.transform.DOMove(transform.position - transform.forward * (throwBack + i * cubeSpace), throwTime);
        }
    }
}
