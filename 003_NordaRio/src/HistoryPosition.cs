/*
 * Position in a history list: -1 first, 0 middle, 1 last or newly added.
 */
namespace NordaRio;

public enum HistoryPosition
{
    FirstPositon = -1,
    MiddlePositon = 0,
    LastPositionOrAdded = 1
}
