using UnityEngine.EventSystems;

/// Handler for Unity UI events triggered by the pointer.
public interface IGvrPointerHoverHandler : IEventSystemHandler {
  /// Called when the pointer hovers over the object this handler is attached to.
  ///
  /// @param eventData Information about the current pointer state.
  void OnGvrPointerHover(PointerEventData eventData);
}
