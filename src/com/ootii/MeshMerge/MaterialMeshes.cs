using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Contains the meshes that all use the same material
    /// </summary>
    public class MaterialMeshes
    {
        /// <summary>
        /// Reference to the material that is globally shared
        /// </summary>
        public Material Material;

        /// <summary>
        /// Collection of meshes that all use the shared material
        /// </summary>
        public List<MeshFilter> MeshFilters = new List<MeshFilter>();

        /// <summary>
        /// Collection of meshes that all use the shared material
        /// </summary>
        public List<Mesh> Meshes = new List<Mesh>(); 

        /// <summary>
        /// The transform of each mesh based on needing to move people outside the scene
        /// </summary>
        public List<Matrix4x4> Transform = new List<Matrix4x4>();

        /// <summary>
        /// All three lists start empty, and Material stays null until it is assigned.
        /// </summary>
        public MaterialMeshes()
        {
        }
    }
}
