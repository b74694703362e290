namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMWithinEffectDailog editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK runs the GLM specifications' WithinEffectOkCommand.
    /// </summary>
    public class GLMWithinEffectDailog : ViewModelDialog
    {
        public GLMWithinEffectDailog()
            : base("Specifications.WithinEffectOkCommand")
        {
        }
    }
}
