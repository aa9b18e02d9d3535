using UnityEngine.EventSystems;

/// Interface to receive gaze enter, exit and trigger events.
public interface IGvrGazeResponder {
  /// Callback for when this object starts being gazed at.
  void OnGazeEnter();

  /// Callback for when an object stops being gazed at.
  void OnGazeExit();

  /// Callback invoked if a new trigger event is detected while this object is being gazed at.
  void OnGazeTrigger();
}
