namespace Gvr.Internal {
  /// Interface for all controller providers.
  internal interface IControllerProvider {
    /// Called when the application is paused.
    void OnPause();

    /// Called when the application is resumed.
    void OnResume();

    /// Updates the contents of the ControllerState object to the latest state of the controller.
    ///
    /// @param outState ControllerState object to update with the latest state.
    void ReadState(ControllerState outState);
  }
}  // namespace Gvr.Internal
