namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMEffectsWithinDesign editor (its XAML design is not in this assembly).
    /// </summary>
    public class GLMEffectsWithinDesign : ViewModelDialog
    {
    }
}
