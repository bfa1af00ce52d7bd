/*
 * Spawns copies of a given object and flies each along a randomly chosen path of the requested
 * type, using CoinFly. Path sets are found in the scene into a static array, and the scene is
 * searched again when a lookup fails. GetSigleton creates the single manager on first use.
 */
using UnityEngine;
using System;
using DG.Tweening;
using DarkTonic.MasterAudio;

namespace BRAVONIA.UI
{
    public class FlyingMoneyManage : MonoBehaviour
    {
        public static FlyPaths[] brzierPaths;


        private static FlyingMoneyManage singleton = null;
        #region "Init"
        private static void Init()
        {
            brzierPaths = UnityEngine.Object.FindObjectsOfType<FlyPaths>();
        }

        private BezierSpline GetOnePath(FlyPathType _type = FlyPathType.Coin)
        {
            for (int i = 0; i < brzierPaths.Length; i++)
            {
                if (brzierPaths[i].type == _type)
                {
                    // The first FlyPaths with the type wins and one of its paths is picked at
                    // random; null comes back when no set has the type.
                    return brzierPaths[i].paths[UnityEngine.Random.Range(0, brzierPaths[i].paths.Length)];
                }
            }
            return null;
        }

        private GameObject CopyObj(GameObject _Obj)
        {
            GameObject obj = Instantiate(_Obj, _Obj.transform.position, _Obj.transform.rotation);
            obj.gameObject.SetActive(true);
            obj.transform.SetParent(_Obj.transform.parent);
            obj.transform.localScale = _Obj.transform.localScale;

            return obj;
        }

        #endregion

        //播放飞行动画（物体，路径类型，动画长度，生成个数动画长度变化，飞行回调，飞行方式，完成时是否有粒子效果，粒子物体）
        public void PlayAnim(GameObject _flyObj, FlyPathType _type = FlyPathType.Coin,float _duration = 0.5f,float multiNumber = 1, Action _callBack = null, bool _lookForward = false,bool _playReachParticel = false,UiAnimation _particle = null)
        {

            // Captured by every copy's callback in this call, so _callBack runs once, for the copy
            // that lands first.
            bool _doOnce = true;

            // multiNumber is a float, so 2.5 spawns three copies (i = 0, 1, 2).
            for (int i = 0; i < multiNumber; i++)
            {
                CoinFly flyObj = CopyObj(_flyObj).AddComponent<CoinFly>();

                //根据飞行类型获得路径
                BezierSpline flyPath = GetOnePath(_type);
                //当获取路径为空时再做一次路径获取
                if (flyPath == null)
                {
                    // Rescans the scene, which picks up path sets that appeared after the last
                    // scan.
                    Init();

                    flyPath = GetOnePath(_type);
                }
                //路径重置
                flyPath.SetControlPoint(0, flyPath.transform.InverseTransformPoint(flyObj.transform.position));


                //物体动画	
                flyObj.transform.SetParent(flyPath.transform.parent);
                // Each later copy is a quarter of _duration quicker: 0.5, 0.375 and 0.25 for the
                // first three.
                flyObj.StartFly(flyPath, _duration *(1- i*0.25f), () => {
                    if (_doOnce)
                    {
                        _doOnce = false;
                        if(_callBack!=null) _callBack();
                    }
                    if (_playReachParticel && _particle != null)
                    {
                        UIParticlesManage.single.PlayParticle( flyObj.transform.position,_particle,flyPath.transform.parent);
                        MasterAudio.PlaySound("GetReward");
                    }

                    Destroy(flyObj.gameObject);
                           }, _lookForward);

            }
        }

        #region "get"

        public static FlyingMoneyManage GetSigleton()
        {
            if (singleton == null)
            {
                GameObject obj = new GameObject();
                obj.name = "FlyingMoneyManage";
                singleton = obj.AddComponent<FlyingMoneyManage>();
                Init();

                return singleton;
            }
            return singleton;
        }
        #endregion
    }
}
