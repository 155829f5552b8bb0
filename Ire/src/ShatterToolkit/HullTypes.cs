/*
 * Declares types for splitting hulls: an edge-hit record, a hull kind, and hull and triangulator
 * interfaces.
 */
namespace ShatterToolkit
{
    public struct EdgeHit
    {
        public float scalar;
        public Edge splitA;
        public Edge splitB;
    }

    public enum HullType : int
    {
        FastHull = 0,
        LegacyHull = 1,
    }

    public interface IHull
    {
        bool IsEmpty { get; }

        UnityEngine.Mesh GetMesh();

        /// <summary>
        /// Both resulting pieces come back through out parameters, and either can be checked with
        /// IsEmpty.
        /// </summary>
        void Split(UnityEngine.Vector3 localPointOnPlane, UnityEngine.Vector3 localPlaneNormal, bool fillCut, UvMapper uvMapper, ColorMapper colorMapper, out IHull resultA, out IHull resultB);
    }

    public interface ITriangulator
    {
        void Fill(out int[] newEdges, out int[] newTriangles, out int[] newTriangleEdges);
    }
}
