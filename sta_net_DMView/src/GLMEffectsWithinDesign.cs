namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMEffectsWithinDesign editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK runs the GLM specifications' SpecifyWithinEffectOkCommand.
    /// </summary>
    public class GLMEffectsWithinDesign : ViewModelDialog
    {
        public GLMEffectsWithinDesign()
            : base("Specifications.SpecifyWithinEffectOkCommand")
        {
        }
    }
}
