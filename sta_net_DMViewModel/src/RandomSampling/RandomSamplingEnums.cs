namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    // The random sampling node's own choices (RandomSampling.cs, VolumeCheckApproximate.cs), numbered as the in-database node's
    // InDBSamplingMethod and InDBRandomSamplingOption.

    public enum SamplingMethod
    {
        SimpleSampling = 1,
        StratifiedSampling = 2
    }

    public enum RandomSamplingOption
    {
        SimpleRandomSampling = 0,
        SystematicRandomSampling = 1
    }
}
