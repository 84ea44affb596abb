/*
 * Embedded COM interop enum of outline or link action kinds.
 */
using System.Runtime.InteropServices;

namespace NordaRio
{
  [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.ActionType")]
  public enum ActionType
  {
    NoActionType,
    GoToAction,
    URIAction,
  }
}
