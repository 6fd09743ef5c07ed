/*
 * Enumerates three annotation choices; ANNOTATION_NONE is the default value, zero.
 */
using UnityEngine;

public enum AN_PlusBtnAnnotation {ANNOTATION_NONE, ANNOTATION_BUBBLE, ANNOTATION_INLINE}
