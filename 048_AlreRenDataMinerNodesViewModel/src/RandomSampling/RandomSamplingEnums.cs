namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    // The random sampling node's own choices, which no file holds; written from their uses in
    // RandomSampling.cs and VolumeCheckApproximate.cs, numbered as the in-database node's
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
