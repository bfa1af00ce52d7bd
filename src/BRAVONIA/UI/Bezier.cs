/*
 * Evaluates quadratic and cubic Bézier curves and their first derivatives from explicit control
 * points, as stateless static functions; the point functions and the cubic derivative clamp t to
 * 0..1.
 */
using UnityEngine;

namespace BRAVONIA.UI
{
    /// <summary>
    /// 贝塞尔曲线的计算
    /// </summary>
    public static class Bezier
    {
        /// <summary>
        /// 二阶贝塞尔曲线，只有一个控制点
        /// </summary>
        public static Vector3 GetPoint(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            t = Mathf.Clamp01(t);
            var oneMinusT = 1f - t;
            // Bernstein weights (1-t)², 2(1-t)t and t²; at t = 0.5 they are 0.25, 0.5 and 0.25,
            // which sum to 1.
            return
                oneMinusT * oneMinusT * p0 +
                2f * oneMinusT * t * p1 +
                t * t * p2;
        }

        /// <summary>
        /// 二阶贝塞尔曲线，处于T处的一阶导数
        /// </summary>
        public static Vector3 GetFirstDerivative(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            // Derivative of the quadratic form above; at t = 0 it is 2(p1 - p0), pointing from the
            // start toward the control point.
            return 2f * (1f - t) * (p1 - p0) + 2f * t * (p2 - p1);
        }

        /// <summary>  
        /// 根据所传入的2个控制点以及始末点计算t处的坐标。  
        /// </summary>  
        public static Vector3 GetPoint(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            t = Mathf.Clamp01(t);
            float oneMinusT = 1f - t;
            // Cubic weights at t = 0.5 are 0.125, 0.375, 0.375 and 0.125; at t = 0 and t = 1 the
            // result is exactly p0 and p3.
            return
                oneMinusT * oneMinusT * oneMinusT * p0 +
                3f * oneMinusT * oneMinusT * t * p1 +
                3f * oneMinusT * t * t * p2 +
                t * t * t * p3;
        }

        /// <summary>
        /// 三阶贝塞尔曲线，处于T处的一阶导数
        /// </summary>
        public static Vector3 GetFirstDerivative(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            t = Mathf.Clamp01(t);
            float oneMinusT = 1f - t;
            return
                3f * oneMinusT * oneMinusT * (p1 - p0) +
                6f * oneMinusT * t * (p2 - p1) +
                3f * t * t * (p3 - p2);
        }
    }
}
