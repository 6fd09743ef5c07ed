/*
 * Lists eight game screens numbered from one, so zero matches no member.
 */
using UnityEngine;

public enum GameState {MENU = 1, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL, SETTINGS, STORE_PAGE, LEVEL_SELECTION, OTHERS}
