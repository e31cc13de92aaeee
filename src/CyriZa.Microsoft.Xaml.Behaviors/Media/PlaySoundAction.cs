namespace CyriZa.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// Sound-playing trigger action; the preloader creates one to load this assembly.
    /// </summary>
    public class PlaySoundAction
    {
        public PlaySoundAction() { }
    }
}
