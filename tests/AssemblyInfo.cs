using Xunit;

// The host loop, Time and the posted sounds are static, as in Unity: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
