namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMBetweenEffectDailog editor (its XAML design is not in this assembly).
    /// </summary>
    public class GLMBetweenEffectDailog : ViewModelDialog
    {
    }
}
