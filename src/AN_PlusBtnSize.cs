/*
 * Lists four size options; unassigned fields default to SIZE_SMALL, value zero.
 */
using UnityEngine;

public enum AN_PlusBtnSize
{
	SIZE_SMALL,

	SIZE_MEDIUM,

	SIZE_TALL,

	SIZE_STANDARD
}
