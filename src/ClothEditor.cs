/*
 * Writes a Cloth's skinning coefficients from a painted texture: the red channel sets maxDistance
 * and the blue channel sets collisionSphereDistance. Ticking Apply makes Update clear the flag,
 * turn any negative range into -1 and call apply(true). apply checks that the texture is readable
 * and that a Cloth exists or can be added. It then uses getMapping, cached in uvMapping, to find
 * the mesh vertex for each cloth vertex, so each coefficient samples that vertex's UV.
 */
using System;
using UnityEngine;

[DisallowMultipleComponent]
public class ClothEditor : MonoBehaviour
{
    [Tooltip("Texture used to modify the cloth coeficients. Make sure it is Read/Write enabled.")]
    public Texture2D clothUV;

    [SerializeField, Tooltip("Click to execute coeficient modefier.")] bool Apply = false;
    /// <summary>
    /// Maps each cloth vertex index to a mesh vertex index; it is rebuilt whenever recalculate is
    /// true.
    /// </summary>
    int[] uvMapping = null;
    [Tooltip("Distance multiplication. Red value is used. (Use -1 to skip)")]
    public float distanceMaxRange = 1;
    [Tooltip("Penetration multiplication. Blue value is used. (Use -1 to skip)")]
    public float penetrationMaxRange = -1;
    [Tooltip("Exponential modifier of color values. Used to curve the effect of color values."), Range(0.1f, 10)]
    public float exp = 1;
    [Tooltip("Use color max value as infinity.")] public bool maxValueAsInfinity = true;
    void Update()
    {
        if (!Apply) return;
        Apply = false;

        // A range of -1 leaves that coefficient untouched, 0 zeroes it, and a positive value
        // scales the sampled channel.
        if (distanceMaxRange < 0) distanceMaxRange = -1;
        if (penetrationMaxRange < 0) penetrationMaxRange = -1;

        // Ticks are 100 ns each, so the difference times 0.0001 gives milliseconds: 52,000 ticks
        // are logged as 5.2.
        long t = System.DateTime.Now.Ticks;
        if (apply(true) && !Application.isPlaying)
            UnityEngine.Debug.Log("Successfully edited cloth coefficient. Time taken:" + (DateTime.Now.Ticks - t) * 0.0001 + " Milliseconds");
    }

    /// <summary>
    /// Cloth vertices need not line up one to one with mesh vertices. A throwaway object with a
    /// fresh Cloth on the same shared mesh exposes the cloth vertex list. Each cloth vertex is then
    /// matched to the first mesh vertex at the same position, and Vector3 == allows a tiny
    /// tolerance. The search costs cloth count times mesh count comparisons.
    /// </summary>
    public int[] getMapping(bool recalculate = false)
    {
        if (uvMapping != null && !recalculate)
            return uvMapping;
        //-- First: create a copy of the mesh in a gameobject
        GameObject tempObject = new GameObject();
        // This name only shows if the method stops before DestroyImmediate removes the object.
        tempObject.name = "ERROR: Cloth Edit Failure";
        tempObject.AddComponent(typeof(SkinnedMeshRenderer));
        tempObject.GetComponent<SkinnedMeshRenderer>().sharedMesh = this.gameObject.GetComponent<SkinnedMeshRenderer>().sharedMesh;
        Cloth tempCloth = tempObject.AddComponent<Cloth>();

        Vector3[] vertsNew = tempCloth.vertices;
        Vector3[] vertsOld = tempObject.GetComponent<SkinnedMeshRenderer>().sharedMesh.vertices;

        int i, j;
        int[] mapping = new int[vertsNew.Length];

        for (i = 0; i < vertsNew.Length; ++i)
        {
            for (j = 0; j < vertsOld.Length; ++j)
            {
                if (vertsNew[i] == vertsOld[j])
                {
                    mapping[i] = j;
                    break;
                }
            }
            // An unmatched vertex is reported, and its entry keeps the default index 0.
            if (j >= vertsOld.Length)
                UnityEngine.MonoBehaviour.print("Problem:" + i + ":" + vertsNew[i]);
        }

        tempObject.GetComponent<SkinnedMeshRenderer>().sharedMesh = null;

        DestroyImmediate(tempObject);
        uvMapping = mapping;
        return mapping;
    }

    public bool apply(bool recalculateMapping = false)
    {
        Cloth cloth = this.GetComponent<Cloth>();
        Boolean hasError = false;
        if (clothUV == null)
        {
            Debug.LogError("ERROR: Missing Cloth UV Image.");
            hasError = true;
        }
        else
        {
            try
            {
                // GetPixelBilinear throws on a texture that is not Read/Write enabled, so this
                // probe turns that case into a logged error.
                clothUV.GetPixelBilinear(0, 0);
            }
            catch
            {
                Debug.LogError("ERROR: Texture unreadable. Please change Texture type to advanced  and make it Read/Write Enabled.");
                hasError = true;
            }

        }
        // A missing Cloth is added only when a SkinnedMeshRenderer with a mesh is present.
        if (cloth == null)
            if (this.gameObject.GetComponent<SkinnedMeshRenderer>() != null)
            { if (this.gameObject.GetComponent<SkinnedMeshRenderer>().sharedMesh != null) cloth = this.gameObject.AddComponent<Cloth>(); else { Debug.LogError("ERROR: SkinnedMeshRenderer has no Mesh."); hasError = true; } }
            else { Debug.LogError("ERROR: SkinnedMeshRenderer missing."); hasError = true; }
        if (hasError)
            return false;
        // The coefficients are struct values, so edits made here take effect only when the array
        // is assigned back at the end.
        ClothSkinningCoefficient[] coff = cloth.coefficients;
        if (distanceMaxRange == 0)
            for (int i = 0; i < coff.GetLength(0); i++) coff[i].maxDistance = 0;
        if (penetrationMaxRange == 0)
            for (int i = 0; i < coff.GetLength(0); i++) coff[i].collisionSphereDistance = 0;
        if (penetrationMaxRange > 0 || distanceMaxRange > 0)
        {
            int[] mapping = getMapping(recalculateMapping);
            Mesh me = this.GetComponent<SkinnedMeshRenderer>().sharedMesh;
            // In integer mode (range 255, exp 1, no infinity) the channel times 255 is truncated:
            // red 0.5 gives 127.
            bool isIntegerMatch = distanceMaxRange == 255 && exp == 1 && !maxValueAsInfinity;
            if (distanceMaxRange > 0)
            {
                for (int i = 0; i < coff.GetLength(0); i++)
                {
                    float value = clothUV.GetPixelBilinear(me.uv[mapping[i]].x, me.uv[mapping[i]].y).r;
                    // Otherwise the value is raised to exp and multiplied by the range: red 0.5,
                    // exp 2 and range 4 give 1.0. With maxValueAsInfinity, a full channel gives
                    // float.MaxValue.
                    if (isIntegerMatch) coff[i].maxDistance = (int)(value * 255);
                    else
                        coff[i].maxDistance = (maxValueAsInfinity && value >= 1) ? float.MaxValue: Mathf.Pow(value, exp) * distanceMaxRange;
                }
            }
            // The flag is recomputed for the blue channel using penetrationMaxRange, and the same
            // formulas apply.
            isIntegerMatch = penetrationMaxRange == 255 && exp == 1 && !maxValueAsInfinity;
            if (penetrationMaxRange > 0)
            {
                for (int i = 0; i < coff.GetLength(0); i++)
                {
                    float value = clothUV.GetPixelBilinear(me.uv[mapping[i]].x, me.uv[mapping[i]].y).b;
                    if (isIntegerMatch) coff[i].collisionSphereDistance = (int)(value * 255);
                    else
                        coff[i].collisionSphereDistance = (maxValueAsInfinity && value >= 1) ? float.MaxValue : Mathf.Pow(value, exp) * penetrationMaxRange;
                }
            }
        }
        cloth.coefficients = coff;
        return true;
    }
}
