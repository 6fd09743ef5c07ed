/*
 * Lists six dialog outcomes, implicitly numbered from zero starting at YES.
 */
using UnityEngine;

public enum MNDialogResult  {YES, NO, RATED, REMIND, DECLINED, CLOSED}
