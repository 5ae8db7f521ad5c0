/// <summary>
/// What an app request asks for: send, ask for, turn, or undefined.
/// </summary>
public enum FBAppRequestActionType
{
    Send,
    AskFor,
    Turn,
    Undefined                       
}
