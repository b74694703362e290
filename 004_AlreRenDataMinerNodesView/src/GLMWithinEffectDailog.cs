namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMWithinEffectDailog editor (its XAML design is not in this assembly).
    /// </summary>
    public class GLMWithinEffectDailog : ViewModelDialog
    {
    }
}
