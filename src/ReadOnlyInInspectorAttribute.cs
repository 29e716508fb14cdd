/*
 * Empty marker attribute deriving from PropertyAttribute, with no data.
 */
using UnityEngine;

public class ReadOnlyInInspectorAttribute : PropertyAttribute {}
