namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLMCustomDesign editor (its XAML design is not in this assembly).
    /// </summary>
    public class GLMCustomDesign : ViewModelDialog
    {
    }
}
