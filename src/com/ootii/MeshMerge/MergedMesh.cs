using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Keep track of the individual meshes that were merged into the objects mesh filter
    /// </summary>
    public class MergedMesh : MonoBehaviour
    {
        /// <summary>
        /// IDs for the mesh filters the mesh was constructed from
        /// </summary>
        public int[] MeshFilterIDs = null;
    }
}
