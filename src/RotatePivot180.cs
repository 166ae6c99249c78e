/*
 * On awake, turns this object's mesh half a turn about the up axis by rotating each vertex.
 */
using UnityEngine;

public class RotatePivot180 : MonoBehaviour
{
    Quaternion Rotation;

	void Awake ()
    {
        Rotation = Quaternion.AngleAxis(180.0f, Vector3.up);

        Mesh mesh = GetComponent<MeshFilter>().mesh;
        Vector3[] vertices = mesh.vertices;

        for (int i = 0; i < vertices.Length; i++)
        {
            vertices[i] = Rotation * vertices[i];
        }
        mesh.vertices = vertices;
        // Normals are rebuilt from the moved vertices so that lighting matches the new facing.
        mesh.RecalculateNormals();
    }
}
