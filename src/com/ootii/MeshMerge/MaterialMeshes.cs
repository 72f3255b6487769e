using System.Collections.Generic;
using com.ootii.Collections;
using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Stores information store the outgoing mesh data
    /// </summary>
    public class MaterialMeshes
    {
        /// <summary>
        /// Shared material used for the given mesh filters
        /// </summary>
        public Material Material = null;

        /// <summary>
        /// List of mesh filters to pull the meshes from
        /// </summary>
        public List<MeshFilter> MeshFilters = new List<MeshFilter>();

        /// <summary>
        /// List of meshes that need to be merged
        /// </summary>
        public List<Mesh> Meshes = new List<Mesh>();

        /// <summary>
        /// List of transforms associated with each mesh filter
        /// </summary>
        public List<Matrix4x4> Transform = new List<Matrix4x4>();
    }
}
