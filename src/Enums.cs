/// <summary>
/// Declares the shared enumerations and three spline callback delegates used across the game. Every
/// enum gives its members explicit integer values starting at zero. Code that stores these values
/// as integers, such as Unity serialized fields, therefore maps each number to a fixed member. New
/// members should be appended at the end, not inserted, so that existing stored numbers keep their
/// meaning.
/// </summary>
public enum ActionState
{
    OnEnable = 0,
    OnDisable = 1,
    OnTriggerEnter = 2,
    OnTriggerExit = 3,
    OnCollisionEnter = 4,
    OnCollisionExit = 5,
    ScriptCall = 6,
}

public enum ActionType
{
    GameEvents = 0,
    UnityEvents = 1,
}

public enum ButtonType
{
    EventGenerator = 0,
    TargetActiveDeactiveParent = 1,
    TargetActiveOnly = 2,
    ScriptActive = 3,
    ScriptDisable = 4,
    SetPlayerPrefence = 5,
    SetPlayerPrefenceInt = 6,
    OpenUrl = 7,
    ApplicationQuit = 8,
    LoadNextLevel = 9,
    LoadLevel = 10,
    LoadedLevel = 11,
    GamePaused = 12,
    Gameresumed = 13,
    FbLike = 14,
    StopMusic = 15,
    StartMusic = 16,
    PramoteGame = 17,
    OpenReview = 18,
    AceActionScriptCall = 19,
    AceTweenScriptCall = 20,
}

/// <summary>
/// After Linear, each curve family has four variants in the order In, Out, InOut, OutIn, so value =
/// 1 + 4 × family index + variant index. For example, EaseOutCubic is family 1 and variant 1, which
/// gives 1 + 4 + 1 = 6. EaseOutInBounce is family 9 and variant 3, which gives 40.
/// </summary>
public enum Ease
{
    Linear = 0,
    EaseInQuad = 1,
    EaseOutQuad = 2,
    EaseInOutQuad = 3,
    EaseOutInQuad = 4,
    EaseInCubic = 5,
    EaseOutCubic = 6,
    EaseInOutCubic = 7,
    EaseOutInCubic = 8,
    EaseInQuart = 9,
    EaseOutQuart = 10,
    EaseInOutQuart = 11,
    EaseOutInQuart = 12,
    EaseInQuint = 13,
    EaseOutQuint = 14,
    EaseInOutQuint = 15,
    EaseOutInQuint = 16,
    EaseInSine = 17,
    EaseOutSine = 18,
    EaseInOutSine = 19,
    EaseOutInSine = 20,
    EaseInExpo = 21,
    EaseOutExpo = 22,
    EaseInOutExpo = 23,
    EaseOutInExpo = 24,
    EaseInCirc = 25,
    EaseOutCirc = 26,
    EaseInOutCirc = 27,
    EaseOutInCirc = 28,
    EaseInElastic = 29,
    EaseOutElastic = 30,
    EaseInOutElastic = 31,
    EaseOutInElastic = 32,
    EaseInBack = 33,
    EaseOutBack = 34,
    EaseInOutBack = 35,
    EaseOutInBack = 36,
    EaseInBounce = 37,
    EaseOutBounce = 38,
    EaseInOutBounce = 39,
    EaseOutInBounce = 40,
}

public enum ExecuteAt
{
    Event = 0,
    EnterState = 1,
    ExitState = 2,
}

public enum FadeType
{
    FadeIn = 0,
    FadeOut = 1,
    Fade0To1to0 = 2,
}

public enum ItemId
{
    item1 = 0,
    item2 = 1,
    item3 = 2,
    item4 = 3,
}

/// <summary>
/// Callback signatures for a path follower: arrival and leaving each receive the node's index and
/// the SplineNode itself, and path end receives nothing.
/// </summary>
public delegate void OnNodeArrivalCallback(int idxArrival, SplineNode nodeArrival);

public delegate void OnNodeLeavingCallback(int idxLeaving, SplineNode nodeLeaving);

public delegate void OnPathEndCallback();

public enum OtherObject
{
    AnyOne = 0,
    SpecifiedName = 1,
    SpecifiedTag = 2,
}

/// <summary>
/// CarUserControl.FixedUpdate switches on this value. Alive runs the driving logic every step.
/// Succeeded and Dead each run once and then move to None. Idle does nothing, and None has no case,
/// so the switch skips it.
/// </summary>
public enum PlayerStates
{
    Idle = 0,
    Alive = 1,
    Dead = 2,
    Succeeded = 3,
    None = 4,
}

public enum ReferencePoint
{
    lastObjectPostion = 0,
    FromPlayer = 1,
    EndObjectPosition = 2,
}

public enum TargetFindMedhtod
{
    thisObject = 0,
    byCollision = 1,
    byTriggered = 2,
    byTag = 3,
    byName = 4,
}

public enum TaskType
{
    Activate = 0,
    Deactivate = 1,
    SendMessage = 2,
    BroadCastMessage = 3,
    AceActionScriptCall = 4,
    DestroyThisObject = 5,
    DestroyTarget = 6,
    PlaySingleShotSound = 7,
    PlayLoopSound = 8,
    StopLoopSound = 9,
    AddCoins = 10,
    AddScore = 11,
    SetPosition = 12,
    SetRotation = 13,
    SetScale = 14,
    SetTransfrom = 15,
    Translate = 16,
    Rotate = 17,
}

public enum TweenType
{
    TweenPosition = 0,
    TweenRotation = 1,
    TweenAlpha = 2,
}

public enum TweenerType
{
    Position = 0,
    Scale = 1,
    UIPosition = 2,
}

public enum eEndPointsMode
{
    AUTO = 0,
    AUTOCLOSED = 1,
    EXPLICIT = 2,
}

public enum eWrapMode
{
    ONCE = 0,
    LOOP = 1,
}

public enum levelType
{
    Buttonlayout = 0,
    slideLayout = 1,
}

public enum mmFunc
{
    order_n = 0,
    order_time = 1,
    query = 2,
    unsubscribe = 3,
}

public enum scorecardstates
{
    show_stars = 0,
    show_currency = 1,
    show_buttons = 2,
    None = 3,
}
