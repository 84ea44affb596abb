/*
 * Lists link action kinds, with zero meaning no action is set.
 */
namespace NordaRio;

public enum ActionType
{
    NoActionType = 0,
    GoToAction = 1,
    URIAction = 2
}
