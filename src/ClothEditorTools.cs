/*
 * Keeps snapshots of a Cloth's skinning coefficients and its bending and stretching stiffness in
 * serialized memory slots. It also edits the live coefficients, using a snapshot to choose which
 * ones. Update polls the Inspector toggles (Save, Load and the flags in functions), runs each once
 * and resets it. Every operation first calls init, which refreshes cloth, c, l and unit from the
 * chosen slot, then edits c and assigns it back to Cloth.coefficients. Exact-value matching pairs
 * with ClothEditor's integer mode, which useIntegerValues turns on.
 */
using System;
using System.Linq;
using UnityEngine;

// For loading values, put the script to any gameObject with cloth and click Load.
[System.Serializable]
class ClothStateContainerUnit
{
    /// <summary>
    /// The range starts at float.Epsilon, so stretching stiffness cannot be set to zero in the
    /// Inspector.
    /// </summary>
    [Range(float.Epsilon, 1)] public float stretchingStiffness;
    [Range(0, 1)] public float bendingStiffness;
    /// <summary>
    /// Holds one entry per coefficient, parallel to Cloth.coefficients; a length mismatch makes the
    /// slot unusable.
    /// </summary>
    [HideInInspector] public float[] coffDistance;
    [HideInInspector] public float[] coffSphere;
}
[System.Serializable]
class ClothStateContainerHelper
{
    /// <summary>
    /// Chooses whether replace and exclude act on maxDistance or on collisionSphereDistance.
    /// </summary>
    public collisionOrDistance Use;
    [Tooltip("This value will not replace the coefficients. (Use -1 to execlude infinity)"), Header("Load Execluding")]
    public float execludedValue;
    [Tooltip("Copy MemorySlot values into the coefficients except for the execluded value.")]
    public bool applyExeclude = false;

    [Tooltip("Search for coefficients having this value in the MemorySlot."), Header("Replace")]
    public float maskedValue;
    [Tooltip("When masked value found, coefficients will be replaced with this.")]
    public float replace;
    [Tooltip("Set coefficients to the Replace value when their representitive in the MemorySlot equals to Masked Value.")]
    public bool applyReplace = false;

    [Tooltip("Allow ClothEditor component to generate integer values from 0 to 255. This is useful when referencing during replace or edit."), Header("ClothEditor")]
    public bool useIntegerValues = false;
}

[DisallowMultipleComponent]
public class ClothEditorTools : MonoBehaviour
{
    [SerializeField, Tooltip("Loads Cloth Skinning Coefficients and the stiffness of both stretching and bending from the selected memory slot."), Space(9)]
    bool Load = false;
    [Tooltip("Selects memory slot from the memory array"), SerializeField]
    uint MemorySlot = 0;
    [SerializeField, Tooltip("Saves Cloth Skinning Coefficients and the stiffness of both stretching and bending into the selected memory slot.")] bool Save = false;

    [SerializeField] ClothStateContainerHelper functions = new ClothStateContainerHelper();
    Cloth cloth;
    /// <summary>
    /// The copy of the live coefficients that init takes and the operations write back after
    /// editing.
    /// </summary>
    ClothSkinningCoefficient[] c;
    int l;
    [SerializeField, Tooltip("Contains save states of Skinning Coefficients and the stiffness of both stretching and bending")]
    ClothStateContainerUnit[] memory = new ClothStateContainerUnit[2];
    ClothStateContainerUnit unit;
    bool needToCreateNew;

    void Start()
    {
    }
    /// <summary>
    /// Fills cloth, c, l and unit even when it returns false, so callers that ignore the result
    /// still act on the current slot. False means the slot is empty or sized for a different
    /// coefficient count.
    /// </summary>
    bool init(uint MemorySlot)
    {
        cloth = this.gameObject.GetComponent<Cloth>();
        c = cloth.coefficients;
        l = c.Length;
        unit = memory[MemorySlot];
        if (unit == null) return false;
        if (unit.coffDistance == null) return false;
        if (unit.coffDistance.Length != l) return false;
        return true;
    }
    public void save(uint MemorySlot = 0)
    {
        init(MemorySlot);
        // New arrays are allocated when the slot is empty or its length no longer fits, e.g. a
        // 500-entry slot saved before the cloth had 420 coefficients.
        needToCreateNew = unit.coffDistance == null;
        if (!needToCreateNew && unit.coffDistance.Length != l) needToCreateNew = true;

        if (needToCreateNew)
        {
            unit.coffDistance = new float[l];
            unit.coffSphere = new float[l];
        }
        for (int i = 0; i < l; i++)
        {
            unit.coffDistance[i] = c[i].maxDistance;
            unit.coffSphere[i] = c[i].collisionSphereDistance;
        }

        unit.bendingStiffness = cloth.bendingStiffness;
        unit.stretchingStiffness = cloth.stretchingStiffness;

    }
    /// <summary>
    /// Restores both channels and both stiffness values; it returns false without changing anything
    /// when the slot does not fit the current cloth.
    /// </summary>
    public bool load(uint MemorySlot = 0)
    {
        init(MemorySlot);

        if (unit.coffDistance == null) return false;
        if (unit.coffDistance.Length != l) return false;

        for (int i = 0; i < l; i++)
        {
            c[i].maxDistance = unit.coffDistance[i];
            c[i].collisionSphereDistance = unit.coffSphere[i];
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;
        cloth.bendingStiffness = unit.bendingStiffness;
        cloth.stretchingStiffness = unit.stretchingStiffness;

        return true;
    }

    /// <summary>
    /// Copies one channel from the slot, skipping entries equal to exclude; -1 means
    /// float.MaxValue, and the default -2 only skips stored -2 values. Example: slot [0, 0.5,
    /// MaxValue] with exclude -1 copies the first two and leaves the third live value as it is.
    /// Stiffness is untouched.
    /// </summary>
    public bool loadExeclude(uint MemorySlot = 0, float exclude = -2, bool useDistanceNotCollision = true)
    {
        init(MemorySlot);
        if (exclude == -1)
            exclude = float.MaxValue;
        if (unit.coffDistance == null) return false;
        if (unit.coffDistance.Length != l) return false;

        if (useDistanceNotCollision)
        {
            for (int i = 0; i < l; i++)
            {
                if (unit.coffDistance[i] != exclude)
                    c[i].maxDistance = unit.coffDistance[i];
            }
        }
        else
        {
            for (int i = 0; i < l; i++)
            {
                if (unit.coffSphere[i] != exclude)
                    c[i].collisionSphereDistance = unit.coffSphere[i];
            }
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;
        return true;
    }
    /// <summary>
    /// Where the slot entry equals maskValue, the live coefficient becomes setTo; -1 in either
    /// argument means float.MaxValue. Example: mask 0 with setTo 0.2 turns every coefficient saved
    /// as 0 into 0.2 and leaves the rest alone.
    /// </summary>
    public bool loadReplace(uint MemorySlot = 0, float maskValue = 0, float setTo = -1, bool useDistanceNotCollision = true)
    {
        init(MemorySlot);

        if (unit.coffDistance == null) return false;
        if (unit.coffDistance.Length != l) return false;

        if (maskValue == -1)
            maskValue = float.MaxValue;
        if (setTo == -1)
            setTo = float.MaxValue;

        if (useDistanceNotCollision)
        {
            for (int i = 0; i < l; i++)
            {
                if (unit.coffDistance[i] == maskValue) c[i].maxDistance = setTo;
            }
        }
        else
        {
            for (int i = 0; i < l; i++)
            {
                if (unit.coffSphere[i] == maskValue) c[i].collisionSphereDistance = setTo;
            }
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;
        return true;
    }
    /// <summary>
    /// Returns the indices whose slot value lies in the inclusive range minValue to maxValue, or
    /// null when the slot is unusable. A full-size buffer is filled first and then trimmed to the
    /// number of hits: values [0, 3, 7] with range 1 to 5 give [1]. The defaults select entries
    /// that are exactly 0.
    /// </summary>
    public int[] getIndices(uint MemorySlot = 0, float minValue = 0, float maxValue = 0, bool useDistanceNotCollision = true)
    {
        init(MemorySlot);

        if (unit.coffDistance == null) return null;
        if (unit.coffDistance.Length != l) return null;

        int[] temp = new int[l];
        int q = 0;
        float[] o = useDistanceNotCollision ? unit.coffDistance : unit.coffSphere;
        for (int i = 0; i < l; i++)
        {
            if (o[i] >= minValue && o[i] <=maxValue) temp[q++] = i;
        }
        int[] returnValue = new int[q];
        for (int i = 0; i < q; i++)
            returnValue[i] = temp[i];
        return returnValue;
    }
    /// <summary>
    /// Chooses entries by their slot value but changes the live coefficient: slot [0.1, 1] with
    /// minValue 0.5 doubles only the second live entry. When init fails it returns false before
    /// touching anything.
    /// </summary>
    public bool multiplyMask(uint MemorySlot = 0, float multiplyBy = 2, float minValue = 0, float maxValue = float.MaxValue, bool useDistanceNotCollision = true)
    {
        if (!init(MemorySlot)) return false;
        float[] o = useDistanceNotCollision ? unit.coffDistance : unit.coffSphere;
        for (int i = 0; i < l; i++)
        {
            if (o[i] >= minValue && o[i] <= maxValue)
                if (useDistanceNotCollision) c[i].maxDistance *= multiplyBy; else c[i].collisionSphereDistance *= multiplyBy;
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;

        return true;
    }
    /// <summary>
    /// Uses the same selection as multiplyMask and adds addValue to each chosen live coefficient.
    /// </summary>
    public bool addMask(uint MemorySlot = 0, float addValue = 2, float minValue = 0, float maxValue = float.MaxValue, bool useDistanceNotCollision = true)
    {
        if (!init(MemorySlot)) return false;
        float[] o = useDistanceNotCollision ? unit.coffDistance : unit.coffSphere;
        for (int i = 0; i < l; i++)
        {
            if (o[i] >= minValue && o[i] <= maxValue)
                if (useDistanceNotCollision) c[i].maxDistance += addValue; else c[i].collisionSphereDistance += addValue;
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;

        return true;
    }
    /// <summary>
    /// Uses the same selection again and overwrites each chosen live coefficient with setValue.
    /// </summary>
    public bool setMask(uint MemorySlot = 0, float setValue = 2, float minValue = 0, float maxValue = float.MaxValue, bool useDistanceNotCollision = true)
    {
        if (!init(MemorySlot)) return false;
        float[] o = useDistanceNotCollision ? unit.coffDistance : unit.coffSphere;
        for (int i = 0; i < l; i++)
        {
            if (o[i] >= minValue && o[i] <= maxValue)
                if (useDistanceNotCollision) c[i].maxDistance = setValue; else c[i].collisionSphereDistance = setValue;
        }
        this.gameObject.GetComponent<Cloth>().coefficients = c;

        return true;
    }

    void Update()
    {
        if (Save)
        {
            Save = false;
            long t = DateTime.Now.Ticks;
            save(MemorySlot);
            if (!Application.isPlaying)
                Debug.Log("Cloth Coefficiants Saved. Time taken:" + (DateTime.Now.Ticks - t) * 0.0001 + " Milliseconds");
        }
        if (Load)
        {
            Load = false;
            long t = DateTime.Now.Ticks;
            if (load(MemorySlot))
            {
                if (!Application.isPlaying)
                    Debug.Log("Cloth Coefficiants Loaded. Time taken:" + (DateTime.Now.Ticks - t) * 0.0001 + " Milliseconds");
            }
            else
                Debug.LogError("Nothing saved at memory slot#" + MemorySlot);
        }
        // When both are ticked in the same frame, replace runs before exclude.
        if (functions.applyReplace)
        {
            loadReplace(MemorySlot, functions.maskedValue, functions.replace, functions.Use == collisionOrDistance.maxDistance);
            functions.applyReplace = false;
        }
        if (functions.applyExeclude)
        {
            loadExeclude(MemorySlot, functions.execludedValue, functions.Use == collisionOrDistance.maxDistance);
            functions.applyExeclude = false;
        }
        // Puts ClothEditor into integer mode (exp 1, no infinity, both ranges 255), so its output
        // is whole numbers from 0 to 255 that the exact comparisons here can match.
        if (functions.useIntegerValues)
        {
            var x = this.gameObject.GetComponent<ClothEditor>();
            if (x != null)
            {
                x.exp = 1;
                x.maxValueAsInfinity = false;
                x.penetrationMaxRange = x.distanceMaxRange = 255;
            }
            functions.useIntegerValues = false;
        }
        // Pulls an out-of-range slot back to the last index, e.g. slot 5 with two slots becomes 1.
        if (memory != null && MemorySlot >= memory.Length)
        {
            Debug.LogError(MemorySlot + " memory slot is out of range. Please modify Memory size if you require.");
            MemorySlot = (uint)(memory.Length - 1);
        }
    }
}
