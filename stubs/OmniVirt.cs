// Stand-in for the OmniVirt VR ad SDK: it reaches no ad network. LoadAd fills the ad unless the host
// has no ad to fill; a shown ad ends, completed or failed, when the viewer (the host) says so.
using System;

namespace OmniVirt
{
    enum AdState { None, Ready, Failed, Showing, Completed }

    public class VRAd
    {
        internal static bool noFill;
        internal AdState state;

        public event Action AdStatusChanged;

        public VRAd(int adId) { }

        public void Unload() { SetState(AdState.None); }
        public void LoadAd() { SetState(noFill ? AdState.Failed : AdState.Ready); }
        public void Show(bool cardboard) { if (IsReady()) SetState(AdState.Showing); }
        internal void End(bool completed) { if (IsShowing()) SetState(completed ? AdState.Completed : AdState.Failed); }

        public bool IsReady() { return state == AdState.Ready; }
        public bool IsShowing() { return state == AdState.Showing; }
        public bool IsCompleted() { return state == AdState.Completed; }
        public bool IsFailed() { return state == AdState.Failed; }

        // Each change of status raises AdStatusChanged.
        void SetState(AdState next)
        {
            if (next == state) return;
            state = next;
            if (AdStatusChanged != null) AdStatusChanged();
        }
    }
}
