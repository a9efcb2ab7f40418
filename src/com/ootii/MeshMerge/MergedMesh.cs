using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Contains the information for a mesh we've merged
    /// </summary>
    public class MergedMesh : MonoBehaviour
    {
        /// <summary>
        /// Game object IDs that are merged into this mesh
        /// </summary>
        public int[] MeshFilterIDs;
    }
}
