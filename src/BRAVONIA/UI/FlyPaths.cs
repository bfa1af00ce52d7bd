/*
 * Collects the BezierSpline children under one path type; FlyingMoneyManage picks a random one by
 * type.
 */
using UnityEngine;
using ExtensityMethodLibrary;

namespace BRAVONIA.UI
{
    public class FlyPaths : MonoBehaviour
    {
        //指定金币或者钻石的飞行路线
        public FlyPathType type;

        //c#数组声明
        public BezierSpline[] paths;


        public void Start()
        {
            paths = transform.GetComponentsInChildren<BezierSpline>();
        }
    }
}
