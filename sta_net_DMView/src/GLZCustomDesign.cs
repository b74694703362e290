namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the GLZCustomDesign editor (its XAML design is not in this assembly).
    /// </summary>
    public class GLZCustomDesign : ViewModelDialog
    {
    }
}
