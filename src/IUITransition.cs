using System;
using UnityEngine;

/// Interface to access transition logic. This interface defines the methods needed to execute a UI
/// animation indepedently of the UI element the animation is supposed to work on.
///
/// Use this together with components like AlphaFade or TransformTransition to implement custom
/// animations and by passing different argument values these components can create completely
/// different effects.
///
/// In case you need more types of controllable UI animation add more derived types of this one for
/// specific purposes.
///
/// See also AlphaFade, TransformTransition, LerpFromTransition, UiTransitionFunction
public interface IUITransition {
    /// Defines how the tranistion is entered (ie: by Fading in).
    void TransitionIn(Transform toTransition, Action completeCallback, Action interruptCallback);
    /// Defines how the transition is exited (ie: by Fading out).
    void TransitionOut(Transform toTransition, Action completeCallback, Action interruptCallback);
}
