using UnityEngine;

namespace BRAVONIA.UI
{
    /// <summary>
    /// A path of cubic Bezier curves joined end to end, its points kept in local space: points 0..3
    /// are the first curve, 3..6 the second, and so on. GetPoint and GetDirection answer in world
    /// space for t from 0 (start) to 1 (end) over the whole path.
    /// </summary>
    public class BezierSpline : MonoBehaviour
    {
        public Vector3[] points = new Vector3[] { Vector3.zero, Vector3.right, Vector3.right * 2, Vector3.right * 3 };

        public int CurveCount
        {
            get { return (points.Length - 1) / 3; }
        }

        public void SetControlPoint(int _index, Vector3 _point)
        {
            points[_index] = _point;
        }

        public Vector3 GetPoint(float _t)
        {
            int i = CurveIndex(ref _t);
            return transform.TransformPoint(Bezier.GetPoint(points[i], points[i + 1], points[i + 2], points[i + 3], _t));
        }

        public Vector3 GetDirection(float _t)
        {
            int i = CurveIndex(ref _t);
            Vector3 derivative = Bezier.GetFirstDerivative(points[i], points[i + 1], points[i + 2], points[i + 3], _t);
            return (transform.TransformPoint(derivative) - transform.position).normalized;
        }

        /// <summary>
        /// Turns t over the whole path into the first point of its curve and t within that curve.
        /// </summary>
        private int CurveIndex(ref float _t)
        {
            if (_t >= 1f)
            {
                _t = 1f;
                return points.Length - 4;
            }
            _t = Mathf.Clamp01(_t) * CurveCount;
            int curve = (int)_t;
            _t -= curve;
            return curve * 3;
        }
    }
}
