namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMBetweenEffectDailog editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK runs the GDM specifications' OkCommand.
    /// </summary>
    public class GLMBetweenEffectDailog : ViewModelDialog
    {
        public GLMBetweenEffectDailog()
            : base("Specifications.OkCommand")
        {
        }
    }
}
