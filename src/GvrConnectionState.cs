using UnityEngine;

using Gvr.Internal;

/// Representation of Daydream controller connection states.
public enum GvrConnectionState : int {
  /// Controller service error.
  Error = -1,

  /// Controller is disconnected.
  Disconnected = 0,

  /// Controller is scanning for devices.
  Scanning = 1,

  /// Controller is connecting to a device.
  Connecting = 2,

  /// Controller is connected.
  Connected = 3
}
