/*
 * Declares shared types and no logic. There are delegate shapes for turning one value into
 * another, a value struct that pairs a reflected member with its type, a factory delegate that
 * yields an IJsonWrapper, and, in the UnityEngine namespace, several state and asset enums plus a
 * parameterless callback type. None of the enums set explicit values, so each member's number is
 * its zero-based position. Inserting or reordering members therefore changes the number of every
 * later member, which alters any stored, cast or index-based use of those numbers.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace LitJson
{
    /// <summary>
    /// Untyped form: both input and result are object, so callers must cast the result. It is
    /// internal, so it is not visible outside this assembly.
    /// </summary>
    internal delegate object ImporterFunc(object input);

    /// <summary>
    /// Typed counterpart of the untyped ImporterFunc, with a declared input type and result type;
    /// it is public, unlike the object-based one.
    /// </summary>
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    /// <summary>
    /// As a struct, each assignment copies all three fields. Changing a copy read out of a
    /// collection does not change the stored entry. A default value has null Info and Type and
    /// IsField false.
    /// </summary>
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        /// <summary>
        /// Records what kind of member Info refers to, so readers need not inspect Info's runtime
        /// type.
        /// </summary>
        public bool IsField;
        public Type Type;
    }

    /// <summary>
    /// Takes no arguments, so whatever state the produced wrapper needs must come from the
    /// delegate's target or closure.
    /// </summary>
    public delegate IJsonWrapper WrapperFactory();
}
namespace UnityEngine
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading;
    
    /// <summary>
    /// Twenty-one members numbered 0 to 20. default(AKSHAYSTATES) is FINALDEATH (0), not IDLE.
    /// </summary>
    public enum AKSHAYSTATES
    {
        FINALDEATH,
        GETUP,
        HURTBACK,
        HURTSTOMACH,
        HURTHEAD,
        BLOCK,
        IDLE,
        RUNNING,
        MOVELEFT,
        MOVERIGHT,
        SLIDING,
        JUMP,
        DEATH,
        LEVEL_END,
        PUNCH,
        DOUBLE_PUNCH,
        WALKING,
        KICK,
        FLYINGKICK,
        JUMPANDHIT,
        THROWINGCIRCULAR
    }
    /// <summary>
    /// Shares the names RUNNING, MOVELEFT and MOVERIGHT with AKSHAYSTATES but not their numbers.
    /// Here RUNNING is 0, while in AKSHAYSTATES it is 7, so converting between the two through int
    /// maps RUNNING to MOVELEFT+... that is, 0 becomes FINALDEATH and 7 has no member here.
    /// </summary>
    public enum CAMERASTATES
    {
        RUNNING,
        MOVELEFT,
        MOVERIGHT
    }
    /// <summary>
    /// Twenty members numbered 0 to 19. The default value is STORE, so an unset GAME_STATE field
    /// reads as STORE, not SPLASH or MAIN_MENU.
    /// </summary>
    public enum GAME_STATE
    {
        STORE,
        SPLASH1,
        LOGO1,
        STORYBOARD,
        SPLASH,
        LOGO,
        MAIN_MENU,
        AFTERSPLASH,
        SETTINGS,
        HELP,
        GAMEMODE,
        CREDITS,
        INGAME,
        LEVELSELECTION,
        LEVELCOMPLETE,
        PAUSEMENU,
        TEXTPOPUP,
        LOADING,
        GAMEDECISION,
        TOSS
    }
    /// <summary>
    /// NONE is 0, so an unset field of this type already reads as NONE.
    /// </summary>
    public enum INGAME_STATES
    {
        NONE,
        GAMEPLAY,
        GAMEFINISHED
    }

    /// <summary>
    /// Order is not grouped by name. loading1 is 35 while loading2 to loading5 are 39 to 42, so
    /// loading1 + 1 is not loading2. _fakescreen and TEXT_FAKESCREEN are separate members with
    /// different values.
    /// </summary>
    public enum IMAGE_TYPE
    {
        TEXT_NOTIFY,
        TEXT_05_POWERUPS,
        TEXT_10_POWERUPS,
        TEXT_20_POWERUPS,
        TEXT_STORE,
        BUY_10_ACTIVE,
        BUY_10_NORMAL,
        BUY_20_ACTIVE,
        BUY_20_NORMAL,
        BUY_30_ACTIVE,
        BUY_30_NORMAL,
        TEXT_LOCK,
        TEXT_SPLASH,
        TEXT_SPLASH2,
        BTN_BLOCK_ACTIVE,
        BTN_BLOCK_NORMAL,
        TEXT_HELP1,
        BTN_RESTART_NORMAL,
        BTN_RESTART_ACTIVE,
        TEXT_ENEMYHEALTHBAR,
        TEXT_ENEMYHEALTHGREEN,
        TEXT_ENEMYCOUNT,
        TEXT_HEALTHGREEN,
        TEXT_HEALTHBAR,
        BTN_POWERUP_NORMAL,
        BTN_POWERUP_ACTIVE,
        TEXT_STORY,
        TEXT_SELTAVEX2,
        TEXT_SWIPERIGHTHAND,
        TEXT_SWIPEUPHAND,
        TEXT_SWIPEDOWN,
        TEXT_SWIPELEFT,
        TEXT_SWIPERIGHT,
        TEXT_SWIPEUP,
        TEXT_SELTAVEX1,
        loading1,
        TEXT_SPLASH1,
        TEXT_AARYAVARTA,
        TEXT_FUNONGO,
        loading2,
        loading3,
        loading4,
        loading5,
        TEXT_LEVEL1,
        TEXT_LEVEL2,
        TEXT_LEVEL3,
        BTN_ON_OFF,
        BTN_MUSIC_ON,
        TEXT_LEVELSELECTION_TITLE,
        TEXT_TITLEMAINMENU,
        TEXT_TITLE_SETTING,
        TEXT_SELTAVEX,
        TEXT_TITLE,
        BTN_CREDITS_NORMAL,
        BTN_CREDITS_ACTIVE,
        TEXT_AFTERSPLASH,
        TEXT_MAINMENU,
        BTN_PLAY_NORMAL,
        BTN_PLAY_ACTIVE,
        BTN_SETTINGS_NORMAL,
        BTN_SETTINGS_ACTIVE,
        BTN_HELP_NORMAL,
        BTN_HELP_ACTIVE,
        BTN_ABOUTUS_NORMAL,
        BTN_ABOUTUS_ACTIVE,
        BTN_PRIVACY_ACTIVE,
        BTN_PRIVACY_NORMAL,
        TEXT_HELP,
        BTN_BACK_NORMAL,
        BTN_BACK_ACTIVE,
        TEX_ABOUTUS_BG,
        TEXT_CREDITS,
        TEX_MUZ_SOUND,
        TEX_STRIP_BLUE,
        TEX_MUSIC,
        TEX_STRIP_ORG,
        TEX_SOUND,
        TEXT_LOADING,
        TEXT_LEVEL_NORMAL,
        TEXT_LEVEL_ACTIVE,
        TEXT_FAKESCREEN,
        TEXT_FACE,
        BTN_PAUSE_NORMAL,
        BTN_PAUSE_ACTIVE,
        BTN_ARROW_LEFT_NORMAL,
        BTN_ARROW_LEFT_ACTIVE,
        BTN_ARROW_RIGHT_NORMAL,
        BTN_ARROW_RIGHT_ACTIVE,
        TEXT_LIFEBAR_BG,
        TEXT_LIFEBAR,
        TEXT_GRADIENT,
        BTN_MAINMENU_NORMAL,
        BTN_MAINMENU_ACTIVE,
        BTN_RESUME_NORMAL,
        BTN_RESUME_ACTIVE,
        TEXT_PAUSEPOPUP,
        TEXT_PAUSETEXT,
        TEXT_ABOUTUSTEXT,
        TEXT_ABOUTUSPOPUP,
        BTN_LEVEL1_ACTIVE,
        BTN_LEVEL1_NORMAL,
        BTN_LEVEL2_ACTIVE,
        BTN_LEVEL2_NORMAL,
        BTN_LEVEL3_ACTIVE,
        BTN_LEVEL3_NORMAL,
        BTN_LEVEL4_ACTIVE,
        BTN_LEVEL4_NORMAL,
        BTN_LEVEL5_NORMAL,
        BTN_LEVEL5_ACTIVE,
        TEXT_LEVELTEXT,
        BTN_SOUND_ON,
        BTN_SOUND_OFF,
        TEXT_HELPTEXT,
        BTN_NEXTLEVEL_ACTIVE,
        BTN_NEXTLEVEL_NORMAL,
        TEXT_LEVELCLEAREDTEXT,
        BTN_PLAYAGAIN_ACTIVE,
        BTN_PLAYAGAIN_NORMAL,
        TEXT_YOULOSETEXT,
        TEXT_MUSICTEXT,
        TEXT_SETTINGS_TEXT,
        TEXT_SOUND_TEXT,
        BTN_NO_ACTIVE,
        BTN_NO_NORMAL,
        BTN_YES_ACTIVE,
        BTN_YES_NORMAL,
        BTN_FACEBOOK_NORMAL,
        BTN_FACEBOOK_ACTIVE,
        BTN_GPLUS_NORMAL,
        BTN_GPLUS_ACTIVE,
        BTN_MOREGAMES_NORMAL,
        BTN_MOREGAMES_ACTIVE,
        TEXT_EXITPOPUP,
        TEX_BLACK,
        BTN_16CARDS_ACTIVE,
        BTN_16CARDS_NORMAL,
        BTN_30CARDS_ACTIVE,
        BTN_30CARDS_NORMAL,
        BTN_52CARDS_ACTIVE,
        BTN_52CARDS_NORMAL,
        TEXT_INGAMEBG,
        TEXT_OPPONENTCARDS,
        TEXT_SCORE,
        TEXT_SELECTDECK,
        TEXT_YOURCARDS,
        TEXT_CARD,
        TEXT_CARDBACK,
        TEXT_LEFTDECK,
        TEXT_PLAYERIMG,
        TEXT_RIGHTDECK,
        BTN_MENU_NORMAL,
        BTN_MENU_ACTIVE,
        BTN_BACK_RIGHT_NORMAL,
        BTN_HOME_ACTIVE,
        BTN_HOME_NORMAL,
        BTN_KICK_ACTIVE,
        BTN_KICK_NORMAL,
        BTN_POWER_ACTIVE,
        BTN_POWER_NORMAL,
        BTN_PUNCH_ACTIVE,
        BTN_PUNCH_NORMAL,
        BTN_COMBO_ACTIVE,
        BTN_COMBO_NORMAL,
        BTN_BLOCK_FADE,
        BTN_COMBO_FADE,
        BTN_KICK_FADE,
        BTN_POWER_FADE,
        BTN_PUNCH_FADE,
        _fakescreen,
        TEX_ARROW_1,
        TEX_ARROW_2,
        TEX_ARROW_3,
        TEX_ARROW_4,
        TEX_ARROW_5,
        TEX_ARROW_6,
        TEX_ARROW_7,
        TEX_ARROW_8,
        TEX_TRANSPARENT_BG,
        BTN_FBSHARE_ACTIVE,
        BTN_FBSHARE_NORMAL,
        TEXT_LOSE,
        TEXT_LOSETEXT,
        TEXT_WIN,
        TEXT_WINPOPUP,
        TEXT_WINTEXT,
        TEXT_WINBET,
        TEXT_LOSEBET,
        TEXT_YOULOSE,
        TEXT_YOUWIN,
        TEXT_CREDITSTEXT,
        TEXT_QUADAREX
    }

    /// <summary>
    /// BG1 is 0 and BG is 2, so code relying on the default value gets BG1. The trailing semicolon
    /// after the closing brace is permitted and has no effect.
    /// </summary>
    public enum SOUND_CLIP
    {
        BG1,
        BUTTON_CLICK,
        BG,
        CARD_MOVE,
        CARD_SEEN,
        PUNCH,
        KICK,
        HARDPUNCH,
        BODYHIT,
        POPUPSOUND
    };


    /// <summary>
    /// Forty-three members numbered 0 to 42. BLOCK is 1 here but 5 in AKSHAYSTATES, so the same
    /// name does not imply the same number across these enums.
    /// </summary>
    public enum ENEMY_STATES
    {
        DEATH,
        BLOCK,
        HURTFROMKICK,
        HURTSTOMACH,
        ROUNDKICK,
        MOVELEFT,
        MOVERIGHT,
        FALLINGFRONT,
        SLIDING,
        IDLE,
        RUN,
        WALK,
        PUNCH_1,
        PUNCH_2,
        DOUBLE_PUNCH,
        KICK,
        JUMP_KICK,
        DEATH_FAR,
        DEATH_NEAR,
        HURT,
        HARD_HURT,
        HARD_HURT_KICK,
        HARD_HURT_PUNCH,
        JUMP,
        COMBO_GRAB_LEG_HURT,
        COMBO_2_HURT,
        COMBO_3_HURT,
        COMBO_3_KICK_HURT,
        COMBO_3_NO_KICK_HURT,
        COMBO_4_HURT,
        COMBO_4_KICK_HURT_1,
        COMBO_4_NO_KICK_HURT_1,
        COMBO_4_KICK_HURT_2,
        COMBO_4_NO_KICK_HURT_2,
        COMBO_5_HURT,
        COMBO_5_KICK_HURT,
        COMBO_5_NO_KICK_HURT,
        COMBO_6_HURT,
        FALL_BACK,
        GET_UP,
        SOMER_SAULT,
        ROUND_OFF_BACK,
        BLOCK_COMBO
    }

    /// <summary>
    /// OFF_TUTORIAL is 0, so a default TUTORIAL value means the tutorial is off.
    /// </summary>
    public enum TUTORIAL
    {
        OFF_TUTORIAL,
        PUNCH_BUTTON_TUTORIAL,
        KICK_BUTTON_TUTORIAL
    }

    /// <summary>
    /// Any parameterless void method can be assigned. Handlers can be combined with += and run in
    /// order of addition. Invoking a null variable of this type throws NullReferenceException, so
    /// callers must check for null or use ?.Invoke().
    /// </summary>
    public delegate void CurrentState();
}
