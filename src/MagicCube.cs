using UnityEngine;
using DG.Tweening;

/// <summary>
/// A cube the painter throws: the player touching it scores one throw's score, with a particle, and
/// the cube goes back to its pool.
/// </summary>
public class MagicCube : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<PlayerControl>() == null)
        {
            return;
        }
        GameRule.singe.AddScore(GameRule.singe.oneTimeThrowScore);
        GameObject _particle = GameRule.singe.magicCubePool_particle.FastSpawn(transform.position, Quaternion.identity);
        GameRule.singe.magicCubePool_particle.FastDespawn(_particle, 1);
        transform.DOKill();
        GameRule.singe.magicCubePool.FastDespawn(gameObject);
    }
}
