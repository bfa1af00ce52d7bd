/*
 * Moves its object along a BezierSpline each frame by advancing a 0..1 progress value in unscaled
 * time, so it still flies when the game time scale is zero. StartFly supplies the path, duration
 * and callback and turns flying on. Update then calls FlyOver on each arrival at the end, and mode
 * decides whether the walker stops, wraps to the start or runs back.
 */
using UnityEngine;
using ExtensityMethodLibrary;
using System;
using DG.Tweening;

namespace BRAVONIA.UI
{
    public class CoinFly : MonoBehaviour
    {
        //规定金币路径修正
        public BezierSpline spline;


        //规定到达目标点的持续时间
        public float duration;

        //是否朝向目标点
        public bool lookForward;

        //指定运动模式（开始->目标点->开始->..）
        public SplineWalkerMode mode;

        //金币或者钻石跑完总路程的比例 跑过的时间点占总时间的比值
        private float progress;

        //标记是否前进
        private bool goingForward = true;

        //是否自动飞行
        public bool doFyl = false;

        //落点回调
        public Action flyOverCallback;

        /// <summary>
        /// Does not reset progress or direction, and keeps any earlier callback when _callBack is
        /// null.
        /// </summary>
        public void StartFly(BezierSpline _targetPath, float _duration = 0.5f, Action _callBack = null, bool _lookForward = false)
        {
            spline = _targetPath;
            duration = _duration;
            if(_callBack!=null)
                flyOverCallback = _callBack;
            doFyl = true;
            lookForward = _lookForward;
        }


        /// <summary>
        /// The callback runs before PlayReachAnim. FlyingMoneyManage's callback destroys this
        /// object. Only Once stops here; Loop and PingPong walk on.
        /// </summary>
        private void FlyOver()
        {
            if (mode == SplineWalkerMode.Once)
                doFyl = false;
            if(flyOverCallback!=null)
                flyOverCallback();
            PlayReachAnim();
        }

        public void PlayReachAnim()
        {
        }

        void Update()
        {
            if (!doFyl)
                return;

            //使金币达到目标点的方式：
            //如果是朝向目标前进的过程中，经过的时间比例小于1，那么金币继续前进；
            if (goingForward)
            {
                // Adds the fraction of the path covered this frame: with duration 0.5 and a 0.02 s
                // frame, progress rises by 0.04.
                progress += Time.unscaledDeltaTime / duration;
                if (progress > 1f)
                {
                    //调用Event 目的到达时执行
                    FlyOver();

                    if (mode == SplineWalkerMode.Once)
                    {
                        progress = 1f;
                    }
                    else if (mode == SplineWalkerMode.Loop)
                    {
                        progress -= 1f;
                    }
                    else
                    {
                        // Ping-pong mirrors the overshoot, so 1.1 becomes 0.9 and the walk turns
                        // back.
                        progress = 2f - progress;
                        goingForward = false;
                    }
                }
            }
            else
            {
                progress -= Time.unscaledDeltaTime / duration;
                if (progress < 0f)
                {
                    // Mirrors at the start the same way: -0.05 becomes 0.05 and the walk heads
                    // forward again.
                    progress = -progress;
                    goingForward = true;

                }
            }

            Vector3 position = spline.GetPoint(progress);
            transform.position = position;

            //如果需要朝向目标，则根据目标移动的方向进行修正
            if (lookForward)
            {
                // Turns to face a point offset from the new position by the spline's direction at
                // progress.
                transform.LookAt(position + spline.GetDirection(progress));
            }

        }

        protected virtual void OnSpawn()
        {
            Debug.Log("------OnSpawn" + name);
        }

        protected virtual void OnDespawn()
        {
            Debug.Log("------OnDespawn" + name);
        }
    }
}
