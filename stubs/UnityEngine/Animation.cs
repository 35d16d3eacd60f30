namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's Animation: nothing is drawn, so it records the clip it
    /// plays.
    /// </summary>
    public class Animation : Component
    {
        /// <summary>
        /// The last clip played; Play() plays the default clip, named "default" here.
        /// </summary>
        public string played_clip;

        public void Play()
        {
            Play("default");
        }

        public void Play(string animation)
        {
            played_clip = animation;
        }
    }
}
